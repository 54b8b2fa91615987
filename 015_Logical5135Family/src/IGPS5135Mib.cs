using CYMETRA;

namespace Logical5135Family
{
    /// <summary>
    /// The 5135 mib as its plug-in, form, windows and polling see it: every command they call is
    /// one of ICommonMib's, which GPS5135Mib implements.
    /// </summary>
    public interface IGPS5135Mib : ICommonMib
    {
    }
}
