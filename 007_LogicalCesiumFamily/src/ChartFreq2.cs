/*
 * Sets up a five-line chart that follows frequency values, with one line per difference channel in
 * arbitrary units.
 */
using CYMETRA;

namespace LogicalCesiumFamily
{
    /// <summary>
    /// Chart "Frequency Differences": Normalization, Rabi Ramsey, Ramsey, Rabi Zeeman, Zeeman.
    /// </summary>
    public class ChartFreq2 : MonitorChart
    {
        /// <summary>
        /// The title array must be at least as long as the channel array, because title i names
        /// channel i's line.
        /// </summary>
        public ChartFreq2(ICesiumMib mib, IDebugLog debugLog)
            : base(mib, debugLog, eChartSource.Freq, "Frequency Differences", "A.U.",
                new eMonitorInfo[] { eMonitorInfo.FreqNormalization, eMonitorInfo.FreqRabiRamsey, eMonitorInfo.FreqRamsey, eMonitorInfo.FreqRabiZeeman, eMonitorInfo.FreqZeeman },
                new string[] { "Normalization", "Rabi Ramsey", "Ramsey", "Rabi Zeeman", "Zeeman" })
        {
        }
    }
}
