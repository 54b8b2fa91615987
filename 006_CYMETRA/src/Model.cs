/*
 * Central state for the device view. It keeps injected providers for GPS, RTU, network, ATDC, OCX,
 * I/O, time, expansion and NTP data, plus its own alarm masks, LED states, inventory and alarm
 * history. The constructor builds the alarm slogan list and one mask entry per slogan.
 * SetAttributes must then supply the providers, because their properties return null until it
 * runs. ModelV2 swaps in a longer slogan list and a different set of supported GPS values, and
 * MonoUtil reports whether the process runs on Mono.
 */
using System;
using System.Collections.Generic;

namespace CYMETRA
{
    public class Model : IModel
    {
        //general providers
        private IGpsInfos gpsInfos;
        private IRetimingInfos rtuInfos;
        private INetworkInfos networkInfos;
        private IAtdcInfos atdcInfos;
        private IOcxInfos ocxInfos;
        private IInputOutputInfos inoutInfos;
        /// <summary>
        /// Maps each slogan index to its mask state; ResetAlarmDefaults keeps the keys running from
        /// 0 to the slogan count minus one.
        /// </summary>
        protected Dictionary<int, eOnOff> alarmMask;
        protected ITimeIncrement timeIncrement;
        protected AlarmEventSlogan alarmEventSlogan;
        private IExpansionInfos expansionInfos;
        private INTPInfos ntpInfos;
        private eLedState[] ledState;
        private IInventoryMib inventory;
        private IAlarmHistory alarmHistory;
        protected bool monitoringEnabled;

        public Model(IDebugLog debugLog)
        {
            // Three LED slots, each starting as Na until SetLedState changes it.
            ledState = new eLedState[3];
            for (int k = 0; k < ledState.Length; k++)
                ledState[k] = eLedState.Na;

            string[] AlarmEventString = new string[] {"START UP OR WARM UP",
			"HOLDOVER MODE",
			"TRACKED FAST MODE",
			"OUTPUT SIGNAL FAULT",
			"OUTPUT SQUELCHED",
			"GPS POWER ON FAILURE"};
            alarmEventSlogan = new AlarmEventSlogan(AlarmEventString);
            // Must follow the slogan assignment, since the mask size is taken from the slogan
            // list.
            ResetAlarmDefaults();
            inventory = new InventoryMib();
            // The history receives this model while it is still being constructed, before
            // SetAttributes has supplied any provider.
            alarmHistory = new AlarmHistory(this, debugLog);
            monitoringEnabled = false;
        }
        protected void ResetAlarmDefaults()
        {
            int stringCount = alarmEventSlogan.ListOfAlarmSlogan.Count;
            // A new dictionary replaces the old one, so a subclass with a different slogan count,
            // like ModelV2 going from 6 to 11, ends up with exactly its own keys.
            alarmMask = new Dictionary<int, eOnOff>();
            for (int k = 0; k < stringCount; k++)
            {
                alarmMask.Add(k, eOnOff.NA);
            }
        }

        public void SetAttributes(IGpsInfos gpsInfos, IRetimingInfos rtuInfos,
            INetworkInfos networkInfos, IAtdcInfos atdcInfos, IOcxInfos ocxInfos,
            IInputOutputInfos inoutInfos,
            ITimeIncrement timeIncrement, IExpansionInfos expansionInfos, INTPInfos ntpInfos)
        {
            this.gpsInfos = gpsInfos;
            this.rtuInfos = rtuInfos;
            this.networkInfos = networkInfos;
            this.atdcInfos = atdcInfos;
            this.ocxInfos = ocxInfos;
            this.inoutInfos = inoutInfos;
            this.timeIncrement = timeIncrement;
            this.expansionInfos = expansionInfos;
            this.ntpInfos = ntpInfos;
        }

        /// <summary>
        /// Reports which GPS values this model type supports; the base model reports all except PPS
        /// correction.
        /// </summary>
        public virtual void GetGPSSupportedFunc(out bool PPSUserOffset, out bool PPSCableDelay, out bool PPSCorrection,
                    out bool NbVisSat, out bool NbTraSat, out bool UTCOffset,
                    out bool Position, out bool Satellites)
        {
            PPSUserOffset = true;
            PPSCableDelay = true;
            PPSCorrection = false;
            NbVisSat = true;
            NbTraSat = true;
            UTCOffset = true;
            Position = true;
            Satellites = true;
        }        

        public AlarmEventSlogan GetAlarmEventSlogan()
        { return alarmEventSlogan; }
        public IInventoryMib Inventory { get { return inventory; } }
        public IAlarmHistory AlarmHistory { get { return alarmHistory; } }
        public ITimeIncrement Time { get { return timeIncrement; } }
        public IGpsInfos GPS { get { return gpsInfos; } }
        public IRetimingInfos RTU { get { return rtuInfos; } }
        public INetworkInfos Network { get { return networkInfos; } }
        public IAtdcInfos ATDC { get { return atdcInfos; } }
        public IOcxInfos OCX { get { return ocxInfos; } }
        public IInputOutputInfos InOut { get { return inoutInfos; } }
        public IExpansionInfos Expansion { get { return expansionInfos; } }
        public INTPInfos NTP { get { return ntpInfos; } }
        /// <summary>
        /// Unknown indexes read as NA instead of throwing, and SetAlarmMask leaves them alone and
        /// returns false.
        /// </summary>
        public eOnOff GetAlarmMask(int index)
        {
            if (alarmMask.ContainsKey(index))
            {
                return alarmMask[index];
            }
            else
                return eOnOff.NA;
        }
        public bool SetAlarmMask(int index, eOnOff state)
        {
            if (alarmMask.ContainsKey(index))
            {
                alarmMask[index] = state;
                return true;
            }
            else
                return false;
        }
        public eLedState GetLedState(int index)
        {
            if (index < 0 || index >= ledState.Length)
                return eLedState.Na;
            return ledState[index];
        }
        /// <summary>
        /// Returns true only when the state actually changes, so setting the same state twice gives
        /// true and then false; an out-of-range index returns false.
        /// </summary>
        public bool SetLedState(int index, eLedState state)
        {
            if (index < 0 || index >= ledState.Length)
                return false;
            if (ledState[index] != state)
            {
                ledState[index] = state;
                return true;
            }
            return false;
        }

        public bool MonitoringEnabled
        {
            get { return monitoringEnabled; }
            set { monitoringEnabled = value; }
        }

    }

    public class ModelV2 : Model
    {
        public ModelV2(IDebugLog debugLog)
            : base(debugLog)
        {
            // Runs after the base constructor has built the six-entry list; this eleven-entry list
            // replaces it, and ResetAlarmDefaults rebuilds the mask to match.
            string[] AlarmEventString = new string[] {"START UP OR WARM UP", 
			"HOLDOVER MODE",
			"TRACKED FAST MODE", 
			"OUTPUT SIGNAL FAULT",
			"OUTPUT SQUELCHED", 
			"GPS TIMING ERROR",
			"GPS FAILURE",
			"GPS ANTENNA FAULT" , 
			"TRACKED INITIAL", 
			"OPERATING TEMPERATURE OUT OF LIMIT",
			"AUXILIARY INPUT FAILURE"};

            alarmEventSlogan = new AlarmEventSlogan(AlarmEventString);
            ResetAlarmDefaults();
        }

        /// <summary>
        /// The reverse profile: PPS correction is supported here, while user offset, cable delay
        /// and the satellite counts are not.
        /// </summary>
        public override void GetGPSSupportedFunc(out bool PPSUserOffset, out bool PPSCableDelay, out bool PPSCorrection,
                    out bool NbVisSat, out bool NbTraSat, out bool UTCOffset,
                    out bool Position, out bool Satellites)
        {
            PPSUserOffset = false;
            PPSCableDelay = false;
            PPSCorrection = true;
            NbVisSat = false;
            NbTraSat = false;
            UTCOffset = true;
            Position = true;
            Satellites = true;
        }        
    }

    public sealed class MonoUtil
    {
        private MonoUtil()
        {
        }

        /// <summary>
        /// Detects Mono by whether its Mono.Runtime type can be resolved.
        /// </summary>
        public static bool IsRunningMono()
        {
            return (Type.GetType("Mono.Runtime") != null);
        }
    }


}
