using CYMETRA;

namespace Logical4500Family
{
    /// <summary>
    /// Mib of the 4500 family (GPS4500Mib, and GPS4500NoGPSMib for the "AUX_INPUT" variant), as
    /// the forms of this plug-in reach it.
    /// </summary>
    public interface IGPS4500Mib : ICommonMib
    {
    }
}
