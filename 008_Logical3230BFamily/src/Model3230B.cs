/*
 * Holds the cesium clock's device state on top of the shared base model. The constructor names the
 * alarm slots, registers only the I/O, time-increment and expansion parts with the base, sets
 * every local state to a not-available value, creates the monitoring object once the model is
 * complete, and then installs the alarm texts. Each Get/Set pair wraps one private field, and the
 * PSU pairs take a 1-based PSU number. VBatt and IBatt are plain properties with no change
 * tracking.
 */
using CYMETRA;

namespace Logical3230BFamily
{
    /// <summary>
    /// Device state of the cesium clocks 3030B/3230B/3235B and 5585: the shared model plus the
    /// battery, power source, boot state, buzzer and PSU values the cesium mib polls. Each Set
    /// returns true only when the value changed, so the mib refreshes the view only then.
    /// </summary>
    public class Model3230B : Model, IModel
    {
        /// <summary>
        /// Created last in the constructor and passed this model, so it only ever sees a fully
        /// initialised instance.
        /// </summary>
        MonitoringInfos monitoring;
        IPPSInfos pps;

        eBatteryState batteryState;
        ePowerSource powerSource;
        eBootState bootState;
        eBuzzer buzzer;
        /// <summary>
        /// Both PSU arrays hold exactly two entries: PSU n lives at index n-1.
        /// </summary>
        eInputOpState[] psuState;
        eAdmState[] psuAdmState;

        public Model3230B(ICMCom comm, IDebugLog debugLog)
            : base(debugLog)
        {
            // The 40 alarm slots of ALARM; and ALARM_MASK; (texts of AlarmMaskDetails).
            string[] ListAlmSlogan = new string[40];
            // Every slot first gets a generic "ALARM i" text, so slots without a named alarm still
            // read sensibly; for example slot 25 shows "ALARM 25", while slot 29 is overwritten
            // below with "CLOCK IN STANDBY".
            for (int i = 0; i < ListAlmSlogan.Length; i++)
                ListAlmSlogan[i] = "ALARM " + i;
            ListAlmSlogan[0] = "CLOCK IN WARMUP";
            ListAlmSlogan[1] = "OCXO FAILURE";
            ListAlmSlogan[2] = "PUMP FAILURE";
            ListAlmSlogan[3] = "OVEN FAILURE";
            ListAlmSlogan[4] = "HOT WIRE FAILURE";
            ListAlmSlogan[5] = "DIGITAL POT FAILURE";
            ListAlmSlogan[6] = "POWER ON BATTERY";
            ListAlmSlogan[7] = "BATTERY FAILED";
            ListAlmSlogan[8] = "BATTERY IN CHARGE";
            ListAlmSlogan[9] = "LOSS OF PPS ON INPUT 1";
            ListAlmSlogan[10] = "LOSS OF PPS ON INPUT 2";
            ListAlmSlogan[11] = "EXPANSION 1 OUTPUT 1 SHORTED";
            ListAlmSlogan[12] = "EXPANSION 1 OUTPUT 2 SHORTED";
            ListAlmSlogan[13] = "EXPANSION 1 OUTPUT 3 SHORTED";
            ListAlmSlogan[14] = "EXPANSION 1 OUTPUT 4 SHORTED";
            ListAlmSlogan[15] = "EXPANSION 2 OUTPUT 1 SHORTED";
            ListAlmSlogan[16] = "EXPANSION 2 OUTPUT 2 SHORTED";
            ListAlmSlogan[17] = "EXPANSION 2 OUTPUT 3 SHORTED";
            ListAlmSlogan[18] = "EXPANSION 2 OUTPUT 4 SHORTED";
            ListAlmSlogan[19] = "LOSS OF ATOMIC SIGNAL";
            ListAlmSlogan[20] = "OCXO DELOCK";
            ListAlmSlogan[21] = "C-FIELD DELOCK";
            ListAlmSlogan[22] = "RF POWER DELOCK";
            ListAlmSlogan[29] = "CLOCK IN STANDBY";
            ListAlmSlogan[36] = "FLASH MEMORY CORRUPTED";
            ListAlmSlogan[37] = "SINGLE POWER";

            ITimeIncrement timeIncrement = new TimeIncrement(debugLog);
            // Two PPS inputs, six outputs (output 6 is the DDS output).
            IInputOutputInfos inputOutputInfos = new InputOutputInfos(2, 6, debugLog);

            // Each null is cast so the call resolves to the typed overload; GPS, retiming,
            // network, ATDC, OCX and NTP parts stay null for this family.
            SetAttributes((IGpsInfos)null,
                        (IRetimingInfos)null,
                        (INetworkInfos)null,
                        (IAtdcInfos)null,
                        (IOcxInfos)null,
                        inputOutputInfos,
                        timeIncrement,
                        new ExpansionInfos(),
                        (INTPInfos)null);

            // The PPS infos are kept in this class rather than passed to the base, and are exposed
            // through the PPS property.
            pps = new PPSInfos(debugLog);

            // Starting from Na means the first Set with any real reading reports a change, so the
            // first poll always counts as new data.
            batteryState = eBatteryState.Na;
            powerSource = ePowerSource.Na;
            bootState = eBootState.Na;
            buzzer = eBuzzer.Na;
            psuState = new eInputOpState[] { eInputOpState.Unavailable, eInputOpState.Unavailable };
            psuAdmState = new eAdmState[] { eAdmState.NA, eAdmState.NA };
            // Stays empty, and readings stay flagged unavailable, until the mib stores polled
            // values.
            StateMachine = string.Empty;
            ControlVoltageAvailable = false;

            // Built after SetAttributes, like Model4300: it takes this model and hooks the comm
            // spontaneous event straight away.
            monitoring = new MonitoringInfos(comm, this, debugLog);

            // The slogan table is assigned before ResetAlarmDefaults runs, once every other
            // attribute is in place.
            alarmEventSlogan = new AlarmEventSlogan(ListAlmSlogan);
            ResetAlarmDefaults();
        }

        public MonitoringInfos Monitoring
        {
            get { return monitoring; }
        }

        public IPPSInfos PPS
        {
            get { return pps; }
        }

        /// <summary>
        /// State machine text of STATE_MACHINE; ("LOCKED" ...).
        /// </summary>
        public string StateMachine { get; set; }

        /// <summary>
        /// Battery voltage and current readings (BATTERY_INFO;) are available.
        /// </summary>
        public bool ControlVoltageAvailable { get; set; }

        public double VBatt { get; set; }

        public double IBatt { get; set; }

        public eBatteryState GetBatteryState()
        {
            return batteryState;
        }

        public bool SetBatteryState(eBatteryState state)
        {
            // The enum comparison decides the result: setting Charging twice returns true on the
            // first call and false on the second.
            if (batteryState != state)
            {
                batteryState = state;
                return true;
            }
            return false;
        }

        public ePowerSource GetPowerSource()
        {
            return powerSource;
        }

        public bool SetPowerSource(ePowerSource source)
        {
            if (powerSource != source)
            {
                powerSource = source;
                return true;
            }
            return false;
        }

        public eBootState GetBootState()
        {
            return bootState;
        }

        public bool SetBootState(eBootState state)
        {
            if (bootState != state)
            {
                bootState = state;
                return true;
            }
            return false;
        }

        public eBuzzer GetBuzzer()
        {
            return buzzer;
        }

        public bool SetBuzzer(eBuzzer state)
        {
            if (buzzer != state)
            {
                buzzer = state;
                return true;
            }
            return false;
        }

        /// <summary>
        /// PSU numbers are 1 and 2.
        /// </summary>
        public eInputOpState GetPSUState(int number)
        {
            // No range check is made: number 1 reads index 0 and number 2 reads index 1, while 0
            // or 3 throws IndexOutOfRangeException.
            return psuState[number - 1];
        }

        public bool SetPSUState(int number, eInputOpState state)
        {
            // Uses the same 1-based indexing as GetPSUState and therefore has the same valid
            // range, 1 to 2.
            if (psuState[number - 1] != state)
            {
                psuState[number - 1] = state;
                return true;
            }
            return false;
        }

        public eAdmState GetPSUAdmState(int number)
        {
            return psuAdmState[number - 1];
        }

        public bool SetPSUAdmState(int number, eAdmState state)
        {
            // Tracks the administrative state separately from the operational one, so a change in
            // either reports its own result.
            if (psuAdmState[number - 1] != state)
            {
                psuAdmState[number - 1] = state;
                return true;
            }
            return false;
        }
    }
}
