using CYMETRA;

namespace Logical3300Family
{
    /// <summary>
    /// The C-Field scan read by ScanReader.
    /// </summary>
    public class ChartScanCFieldForm : ChartScanForm
    {
        public ChartScanCFieldForm(ICMClientBase parent, ITorvalix33xxMib mib, IDebugLog debugLog, string elementName)
            : base(mib, elementName, eScanType.CField, "C-Field Scan", "Current [nA]", "C-Field")
        {
        }
    }
}
