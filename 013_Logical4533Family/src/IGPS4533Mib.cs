using CYMETRA;

namespace Logical4533Family
{
    /// <summary>
    /// The 4533 mib as its plug-in, form, windows and polling see it: every command they call is
    /// one of ICommonMib's, which GPS4533Mib implements.
    /// </summary>
    public interface IGPS4533Mib : ICommonMib
    {
    }
}
