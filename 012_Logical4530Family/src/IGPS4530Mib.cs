using CYMETRA;

namespace Logical4530Family
{
    /// <summary>
    /// The 4530 mib as its plug-in, form, windows and polling see it: every command they call is
    /// one of ICommonMib's, which GPS4530Mib implements.
    /// </summary>
    public interface IGPS4530Mib : ICommonMib
    {
    }
}
