/*
 * Exposes a read-only list of command strings.
 */
using System.Collections.ObjectModel;

namespace CYMETRA
{
    public interface ICmdDescription
    {
        ReadOnlyCollection<string> CmdList { get; }
    }
}
