using CYMETRA;

namespace LogicalCesiumFamily
{
    /// <summary>
    /// Chart "ADC Oven Temperature": Oven Temp 1, Oven Temp 2.
    /// </summary>
    public class ChartAdc1 : MonitorChart
    {
        public ChartAdc1(ICesiumMib mib, IDebugLog debugLog)
            : base(mib, debugLog, eChartSource.Adc, "ADC Oven Temperature", "Temperature [°C]",
                new eMonitorInfo[] { eMonitorInfo.AdcOvenTemp1, eMonitorInfo.AdcOvenTemp2 },
                new string[] { "Oven Temp 1", "Oven Temp 2" })
        {
        }
    }
}
