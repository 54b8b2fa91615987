using CYMETRA;

namespace LogicalCesiumFamily
{
    /// <summary>
    /// Chart "ADC Oven Heating + OCXO Heater": Oven Heating, OCXO Heater.
    /// </summary>
    public class ChartAdc3 : MonitorChart
    {
        public ChartAdc3(ICesiumMib mib, IDebugLog debugLog)
            : base(mib, debugLog, eChartSource.Adc, "ADC Oven Heating + OCXO Heater", "Current [mA]",
                new eMonitorInfo[] { eMonitorInfo.AdcOvenHeating, eMonitorInfo.AdcOcxoHeater },
                new string[] { "Oven Heating", "OCXO Heater" })
        {
        }
    }
}
