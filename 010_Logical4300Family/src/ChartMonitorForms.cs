/*
 * Nine subclasses of ChartMonitorForm, one per monitored value of the 4300: each one only calls
 * the base constructor, passing the parent client, the mib and the debug log through unchanged and
 * adding one eMonitorInfo value and two display strings. No class adds a field, method or override
 * of its own, so a new graph needs only one more class of the same shape with its own eMonitorInfo
 * value.
 */
using CYMETRA;

namespace Logical4300Family
{
    // The graphs of the 4300 window, one monitoring value each (see ChartMonitorForm).

    public class ChartIOcxoForm : ChartMonitorForm
    {
        public ChartIOcxoForm(ICMClientBase parent, IHoldover4300Mib mib, IDebugLog debugLog)
            : base(parent, mib, debugLog, eMonitorInfo.IOcxoReal, "I OCXO", "I OCXO") { }
    }

    public class ChartStatusPIForm : ChartMonitorForm
    {
        public ChartStatusPIForm(ICMClientBase parent, IHoldover4300Mib mib, IDebugLog debugLog)
            : base(parent, mib, debugLog, eMonitorInfo.PIStatus, "PI Status", "PI Status") { }
    }

    public class ChartPPSPhaseForm : ChartMonitorForm
    {
        /// <summary>
        /// Here the two strings differ, PPS Phase and Phase [ns]; they also differ in ChartYPIForm,
        /// ChartATDCForm and ChartAdevForm, while the other five classes pass the same text twice.
        /// </summary>
        public ChartPPSPhaseForm(ICMClientBase parent, IHoldover4300Mib mib, IDebugLog debugLog)
            : base(parent, mib, debugLog, eMonitorInfo.PPSPhase, "PPS Phase", "Phase [ns]") { }
    }

    public class ChartYPIForm : ChartMonitorForm
    {
        public ChartYPIForm(ICMClientBase parent, IHoldover4300Mib mib, IDebugLog debugLog)
            : base(parent, mib, debugLog, eMonitorInfo.YPI, "DAC", "YPI") { }
    }

    public class ChartATDCForm : ChartMonitorForm
    {
        public ChartATDCForm(ICMClientBase parent, IHoldover4300Mib mib, IDebugLog debugLog)
            : base(parent, mib, debugLog, eMonitorInfo.ATDCOffset, "ATDC", "TDC Offset") { }
    }

    public class ChartAlarmsForm : ChartMonitorForm
    {
        public ChartAlarmsForm(ICMClientBase parent, IHoldover4300Mib mib, IDebugLog debugLog)
            : base(parent, mib, debugLog, eMonitorInfo.Alarms, "Alarms", "Alarms") { }
    }

    public class ChartDSPFlagForm : ChartMonitorForm
    {
        public ChartDSPFlagForm(ICMClientBase parent, IHoldover4300Mib mib, IDebugLog debugLog)
            : base(parent, mib, debugLog, eMonitorInfo.DSPFlag, "DSP Flag", "DSP Flag") { }
    }

    public class ChartFlagsForm : ChartMonitorForm
    {
        public ChartFlagsForm(ICMClientBase parent, IHoldover4300Mib mib, IDebugLog debugLog)
            : base(parent, mib, debugLog, eMonitorInfo.Flags, "Flags", "Flags") { }
    }

    public class ChartAdevForm : ChartMonitorForm
    {
        public ChartAdevForm(ICMClientBase parent, IHoldover4300Mib mib, IDebugLog debugLog)
            : base(parent, mib, debugLog, eMonitorInfo.AdevIOcxo, "ADEV", "ADEV I OCXO") { }
    }
}
