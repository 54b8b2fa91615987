// WinForms and GDI+ under Mono are not safe to start from several threads at once (fontconfig
// asserts), so the test classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
