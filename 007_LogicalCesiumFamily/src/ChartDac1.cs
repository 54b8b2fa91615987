using CYMETRA;

namespace LogicalCesiumFamily
{
    /// <summary>
    /// Chart "DAC Preamp + OCXO Ctrl Voltage": Preamp Offset, OCXO Ctrl Voltage.
    /// </summary>
    public class ChartDac1 : MonitorChart
    {
        public ChartDac1(ICesiumMib mib, IDebugLog debugLog)
            : base(mib, debugLog, eChartSource.Dac, "DAC Preamp + OCXO Ctrl Voltage", "Voltage [V]",
                new eMonitorInfo[] { eMonitorInfo.DacPreampOffset, eMonitorInfo.DacOcxoCtrlVoltage },
                new string[] { "Preamp Offset", "OCXO Ctrl Voltage" })
        {
        }
    }
}
