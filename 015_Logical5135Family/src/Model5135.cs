/*
 * Builds the model for 5135 clocks. It hands the alarm labels to an AlarmEventSlogan and resets
 * the alarm defaults. It then creates the GPS, retiming, network, ATDC, OCX, input/output and
 * time-increment info objects and registers them with the base Model through SetAttributes.
 */
using CYMETRA;

namespace Logical5135Family
{
    /// <summary>
    /// Specific model for TORVALIX&RFD5135 Clocks.
    /// </summary>
    public class Model5135 : Model, IModel
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Model5135(IDebugLog debugLog) : base(debugLog)
        {
            //Alarms
            string[] AlarmEnumStrings = { "START UP OR WARM UP", "HOLDOVER MODE", "TRACKED FAST MODE", "OCXO FAILURE", "OOL ON INPUT", 
                "LOS ON INPUT", "AIS ON INPUT", "LFA ON INPUT", "ER ON INPUT", "OUTPUT SQUELCHED", "EXTERNAL AMPLIFIER FAILURE" };
            string[] EventEnumStrings = { "LOSS OF COMMUNICATION" };
            // The eleven labels match, in order, the eleven eAlarmKey5135 members before Na, so
            // the fourth key, OUTPUT_SIGNAL_FAULT_KEY, gets the label OCXO FAILURE.
            this.alarmEventSlogan = new AlarmEventSlogan(AlarmEnumStrings);
            ResetAlarmDefaults();

            //Update specific components 
            ITimeIncrement TimeIncrement = new CYMETRA.TimeIncrement(debugLog);
            // GpsInfos is given the same TimeIncrement instance that SetAttributes also receives.
            IGpsInfos GpsInfos = new CYMETRA.GpsInfos(TimeIncrement);
            IRetimingInfos RetimingInfos = new CYMETRA.RetimingInfos(debugLog);
            INetworkInfos NetworkInfos = new CYMETRA.NetworkInfos();
            IAtdcInfos AtdcInfos = new CYMETRA.AtdcInfos();
            IOcxInfos OcxInfos = new CYMETRA.OcxInfos();
            IInputOutputInfos InputOutputInfos = new CYMETRA.InputOutputInfos(2, 8, debugLog);

            base.SetAttributes(GpsInfos, RetimingInfos, NetworkInfos, AtdcInfos, OcxInfos, InputOutputInfos, TimeIncrement, null, null);

            this.ResetAlarmDefaults();
        }
    }
}
