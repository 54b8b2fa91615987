using CYMETRA;

namespace Logical3300Family
{
    /// <summary>
    /// The RF power scan read by ScanReader.
    /// </summary>
    public class ChartScanRFPowerForm : ChartScanForm
    {
        public ChartScanRFPowerForm(ICMClientBase parent, ITorvalix33xxMib mib, IDebugLog debugLog, string elementName)
            : base(mib, elementName, eScanType.RFPower, "RF Power Scan", "Current [nA]", "RF Power")
        {
        }
    }
}
