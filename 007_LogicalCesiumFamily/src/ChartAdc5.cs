/*
 * Sets up a chart that follows ADC values from the data queue and plots one line, the ion pump
 * current in microamperes, against time.
 */
using CYMETRA;

namespace LogicalCesiumFamily
{
    /// <summary>
    /// Chart "ADC Ion Pump": Ion Pump.
    /// </summary>
    public class ChartAdc5 : MonitorChart
    {
        public ChartAdc5(ICesiumMib mib, IDebugLog debugLog)
            : base(mib, debugLog, eChartSource.Adc, "ADC Ion Pump", "Current [micro A]",
                new eMonitorInfo[] { eMonitorInfo.AdcIonPump },
                new string[] { "Ion Pump" })
        {
        }
    }
}
