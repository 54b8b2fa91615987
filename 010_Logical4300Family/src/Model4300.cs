/*
 * Builds the 4300 data model: creates the info objects, hands them to the base class through
 * SetAttributes, then attaches a MonitoringInfos bound to the communication link and this model,
 * and finally installs the major alarm slogans and resets alarm defaults.
 */
using CYMETRA;

namespace Logical4300Family
{
    public class Model4300 : ModelV2, IModel
    {
        MonitoringInfos monitoring;

        public Model4300(ICMCom comm, IDebugLog debugLog)
            :base(debugLog)
        {
            ///////////////////////// Set Alarms Slogans /////////////////
            string[] ListAlmMajSlogan = {
                        "WARMUP",
                        "HOLDOVER",
                        "SQUELCHED",
                        "TRACKED FAST",
                        "OCXO FAILURE",
                        "FLASH ERROR",
                        "LOSS OF TOD"
                };

            // Çreation of the Structure with the specific plugin.
            ITimeIncrement timeIncrement = new TimeIncrement(debugLog);
            // GpsInfos receives the same timeIncrement instance that SetAttributes gets below, so
            // both refer to one object.
            IGpsInfos       gpsInfos = new GpsInfos(timeIncrement);
            IRetimingInfos  retimingInfos = new RetimingInfos(debugLog);
            INetworkInfos   networkInfos = new NetworkInfos();
            IAtdcInfos atdcInfos = new AtdcInfos();
            IOcxInfos       ocxInfos = new OcxInfos();
            IInputOutputInfos inputOutputInfos = new InputOutputInfos(2, 4, debugLog);

            SetAttributes(gpsInfos, 
                        retimingInfos, 
                        networkInfos, 
                        atdcInfos,
                        ocxInfos, 
                        inputOutputInfos, 
                        timeIncrement, 
                        null,
                        null);

            // The MonitoringInfos constructor subscribes to comm.SpontaneousReceived and sets this
            // model's MonitoringEnabled to false, so monitoring starts disabled.
            monitoring    = new MonitoringInfos(comm, this, debugLog);

            alarmEventSlogan = new AlarmEventSlogan(ListAlmMajSlogan);
            ResetAlarmDefaults();

        }

        public MonitoringInfos Monitoring
        {
            get { return monitoring; }
        }
  

    }
}
