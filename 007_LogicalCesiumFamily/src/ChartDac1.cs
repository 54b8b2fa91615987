using CYMETRA;

namespace LogicalCesiumFamily
{
    /// <summary>
    /// Chart "DAC Preamp + OCXO Ctrl Voltage + C-Field": Preamp Offset, OCXO Ctrl Voltage, C Field.
    /// </summary>
    public class ChartDac1 : MonitorChart
    {
        public ChartDac1(ICesiumMib mib, IDebugLog debugLog)
            : base(mib, debugLog, eChartSource.Dac, "DAC Preamp + OCXO Ctrl Voltage + C-Field", "Voltage [V]",
                new eMonitorInfo[] { eMonitorInfo.DacPreampOffset, eMonitorInfo.DacOcxoCtrlVoltage, eMonitorInfo.DacCField },
                new string[] { "Preamp Offset", "OCXO Ctrl Voltage", "C Field" })
        {
        }
    }
}
