/*
 * Holds the cached device state for a family of optical clocks so the user interface can read and
 * update it without talking to the hardware. METU keeps per-output squelch, type and state for
 * four outputs, and Model33xx owns one METU along with the other sub-unit objects, power and
 * battery state, scan data and the alarm table. Each setter returns true only when the stored
 * value actually changed, which lets callers act only on real transitions. The Model33xx
 * constructor builds the alarm definitions first, hands them to the alarm event object, and then
 * wires up the info objects through the base class.
 */
using System;
using System.Collections.Generic;
using CYMETRA;

namespace Logical3300Family
{
    /// <summary>
    /// Caches settings for four outputs, all addressed by a 1-based output number (1 to 4) that
    /// maps to array index output - 1.
    /// </summary>
    public class METU
    {
        /// <summary>
        /// The three arrays are parallel and always four long, so entry i of each describes the
        /// same output.
        /// </summary>
        private eOnOff[] outputSq;
        private eOutType[] outputType;
        private eOutState[] outputState;

        /// <summary>
        /// Every output starts as Unknown or Na, so a first Set call with any real value reports a
        /// change.
        /// </summary>
        public METU()
        {
            outputSq = new eOnOff[4];
            outputType = new eOutType[4];
            outputState = new eOutState[4];

            for (int i = 0; i < 4; i++)
            {
                outputSq[i] = eOnOff.Unknown;
                outputType[i] = eOutType.Na;
                outputState[i] = eOutState.Na;
            }
        }

        /// <summary>
        /// Output 0 or 5 falls outside the array and throws IndexOutOfRangeException, as do all the
        /// accessors in this class.
        /// </summary>
        public eOnOff GetSquelch(int output)
        {
            return outputSq[output - 1];
        }

        /// <summary>
        /// Returns false and leaves the array untouched when the value is already stored; for
        /// example, setting output 2 to On twice returns true and then false.
        /// </summary>
        public bool SetSquelch(int output, eOnOff sq)
        {
            if (outputSq[output - 1] == sq)
                return false;

            outputSq[output - 1] = sq;

            return true;
        }

        public eOutType GetOutputType(int output)
        {
            return outputType[output - 1];
        }

        public bool SetOutputType(int output, eOutType type)
        {
            if (outputType[output - 1] == type)
                return false;

            outputType[output - 1] = type;

            return true;
        }

        public eOutState GetOutputState(int output)
        {
            return outputState[output - 1];
        }


        /// <summary>
        /// Squelch is synced from the state before the comparison, so it is updated even when the
        /// state itself is unchanged; the result reports only the state change, not whether squelch
        /// changed.
        /// </summary>
        public bool SetOutputState(int output, eOutState state)
        {
            SetOutputSquelch(output, state);

            if (outputState[output - 1] == state)
                return false;

            outputState[output - 1] = state;

            return true;
        }

        /// <summary>
        /// The bool returned by SetSquelch is dropped here, so callers of SetOutputState never
        /// learn whether the squelch flag changed.
        /// </summary>
        private void SetOutputSquelch(int output, eOutState state)
        {
            // Squelched maps to squelch On and every other state maps to Off, so a Na state also
            // sets Off.
            bool isSquelched = state == eOutState.Squelched ? true : false;
            if (isSquelched)
            {
                SetSquelch(output, eOnOff.On);
            }
            else
            {
                SetSquelch(output, eOnOff.Off);
            }
        }
    }

    /// <summary>
    /// Root object of the cached device model; it holds the sub-unit objects created once in the
    /// constructor and scalar state that changes only through the change-detecting setters below.
    /// </summary>
    public class Model33xx : Model, IModel
    {
        private Security secu;
        private TCPSettings tcp;
        private PPS pps;
        private METU metu;
        private TELU telu;
        private SNMP snmp;
        private LCD lcd;
        private TimeInfo timeInfo;
        private string release;
        private string build;
        private ScanData scanOCXO;
        private ScanData scanCField;
        private ScanData scanRFPower;
        private ScanData scanRF;
        private ScanData scanStrayLight;
        private eBuzzer buzzer;
        private eClockState clockState;
        private eOnOff standby;
        /// <summary>
        /// Two power supplies, read and written with a 1-based number (1 or 2).
        /// </summary>
        private ePSUState[] psuState;
        private eOnOff[] psuAdmState;
        private eBatteryState battState;
        /// <summary>
        /// Not assigned in the constructor, so it starts at the enum's zero value until
        /// SetPowerSource is called.
        /// </summary>
        private ePowerSource powerSource;
        private MonitoringInfos monitoring;
        private MonitoringRecord monRecord;
        /// <summary>
        /// The same list instance is passed to alarmEventSlogan, so the two stay linked until the
        /// Alarmdefinition setter replaces it.
        /// </summary>
        private List<AlarmInfo> alarmInfo;
        private SYSLOG syslog;
        private Accuracy accuracy;

        /// <summary>
        /// Order matters: the alarm list must exist and be filled before ResetAlarmInfo reads it,
        /// and the info objects must exist before SetAttributes receives them.
        /// </summary>
        public Model33xx(ICMCom comm, IDebugLog debugLog)
            : base(debugLog)
        {
            monitoring = new MonitoringInfos(this, debugLog);
            monRecord = new MonitoringRecord();

            alarmEventSlogan = new AlarmEventSlogan(null);

            alarmInfo = new List<AlarmInfo>();

            SetDefaultAlarmsDefinition();

            alarmEventSlogan.ResetAlarmInfo(alarmInfo);

            secu = new Security();
            tcp = new TCPSettings();
            pps = new PPS();
            metu = new METU();
            telu = new TELU();
            lcd = new LCD();
            timeInfo = new TimeInfo(this);
            snmp = new SNMP();
            syslog = new SYSLOG();
            accuracy = new Accuracy();
            scanOCXO = new ScanData();
            scanCField = new ScanData();
            scanRFPower = new ScanData();
            scanRF = new ScanData();
            scanStrayLight = new ScanData();

            buzzer = eBuzzer.Na;
            clockState = eClockState.Na;
            standby = eOnOff.Unknown;
            // The battery starts as NoBattery rather than Na, unlike the other states set here.
            battState = eBatteryState.NoBattery;
            psuState = new ePSUState[2];
            psuState[0] = ePSUState.Na;
            psuState[1] = ePSUState.Na;
            psuAdmState = new eOnOff[2];
            psuAdmState[0] = eOnOff.Unknown;
            psuAdmState[1] = eOnOff.Unknown;

            // The single TimeIncrement instance goes both into GpsInfos and into SetAttributes, so
            // both work on the same time source.
            ITimeIncrement timeIncr = new TimeIncrement(debugLog);
            IGpsInfos gpsInfos = new GpsInfos(timeIncr);
            IRetimingInfos reti = new RetimingInfos(debugLog);
            INetworkInfos ni = new NetworkInfos();
            IAtdcInfos ai = new AtdcInfos();
            IOcxInfos oi = new OcxInfos();
            IInputOutputInfos ioi = new InputOutputInfos(1, 4, debugLog);
            IExpansionInfos expansionInfos = new ExpansionInfos();

            SetAttributes(gpsInfos, reti, ni, ai, oi, ioi, timeIncr, expansionInfos, null);

            // Empty rather than null, so Release and Build can be read as strings before the
            // device reports them.
            release = string.Empty;
            build = string.Empty;
        }

        public string Release { get => release; set => release = value; }

        public string Build { get => build; set => build = value; }

        /// <summary>
        /// The scan properties have getters only; callers can change the ScanData contents but
        /// cannot swap the instances.
        /// </summary>
        public ScanData ScanOCXO { get => scanOCXO; }

        public ScanData ScanCField { get => scanCField; }

        public ScanData ScanRFPower { get => scanRFPower; }

        public ScanData ScanRF { get => scanRF; }

        public ScanData ScanStrayLight { get => scanStrayLight; }

        public MonitoringRecord MonRecord { get => monRecord; }
        public MonitoringInfos Monitoring { get => monitoring; }
        public TimeInfo SysTimeInfo { get => timeInfo; }

        public LCD Lcd { get => lcd; }

        public Security Secu { get => secu; }

        public TCPSettings Tcp { get => tcp; }

        public PPS Pps { get => pps; }

        public METU Metu { get => metu; }

        public TELU Telu { get => telu; }

        public SNMP Snmp { get => snmp; }

        public SYSLOG SysLog { get => syslog; }

        public Accuracy Accuracy { get => accuracy; }

        public eBuzzer GetBuzzer()
        {
            return buzzer;
        }

        /// <summary>
        /// Same pattern as every setter in this class: returns false with no write when the value
        /// is unchanged, true after storing a new one.
        /// </summary>
        public bool SetBuzzer(eBuzzer state)
        {
            if (buzzer == state)
                return false;

            buzzer = state;

            return true;
        }

        public eClockState GetClockState()
        {
            return clockState;
        }

        public bool SetClockState(eClockState state)
        {
            if (clockState == state)
                return false;

            clockState = state;

            return true;
        }

        public eOnOff GetStandby()
        {
            return standby;
        }

        public bool SetStandby(eOnOff enable)
        {
            if (standby == enable)
                return false;

            standby = enable;

            return true;
        }

        /// <summary>
        /// num must be 1 or 2; any other value throws IndexOutOfRangeException.
        /// </summary>
        public ePSUState GetPSUState(int num)
        {
            return psuState[num - 1];
        }

        public bool SetPSUState(int num, ePSUState state)
        {
            if (psuState[num - 1] == state)
                return false;

            psuState[num - 1] = state;

            return true;
        }

        public eOnOff GetPSUAdmState(int num)
        {
            return psuAdmState[num - 1];
        }

        public bool SetPSUAdmState(int num, eOnOff state)
        {
            if (psuAdmState[num - 1] == state)
                return false;

            psuAdmState[num - 1] = state;

            return true;
        }

        public eBatteryState GetBatteryState()
        {
            return battState;
        }

        public bool SetBatteryState(eBatteryState state)
        {
            if (battState == state)
                return false;

            battState = state;

            return true;
        }

        public ePowerSource GetPowerSource()
        {
            return powerSource;
        }

        public bool SetPowerSource(ePowerSource source)
        {
            if (powerSource == source)
                return false;

            powerSource = source;

            return true;
        }

        /// <summary>
        /// The getter returns the live list, so items added through it are not pushed to
        /// alarmEventSlogan; only assigning a new list through the setter re-links it and calls
        /// ResetAlarmDefaults.
        /// </summary>
        public List<AlarmInfo> Alarmdefinition
        {
            get
            {
                return alarmInfo;
            }

            set
            {
                alarmInfo = value;

                alarmEventSlogan.ResetAlarmInfo(alarmInfo);

                ResetAlarmDefaults();
            }
        }

        /// <summary>
        /// List position is not the alarm id: the ids skip some numbers (6, 14, 22 and 25 to 63),
        /// so from id 7 onward the index is lower than the id, for example index 6 holds id 7.
        /// Lookups must therefore match on the id, not on the index.
        /// </summary>
        private void SetDefaultAlarmsDefinition()
        {
            // These informational implies clock is in alarm and should be indicated as alarm to the user
            alarmInfo.Add(new AlarmInfo(0, Severity.ALARM,
                "FPGA_BOOT_FAILED", "FPGA Boot Failed", true, false, false));

            alarmInfo.Add(new AlarmInfo(1, Severity.ALARM,
                "CLOCK_IN_WARMUP", "Clock in Warmup", true, false, false));

            alarmInfo.Add(new AlarmInfo(2, Severity.INDETERMINATE,
                "CBU_INTERNAL_COMM_FAILURE", "CBU Internal Communication Failure", true, true, false));

            alarmInfo.Add(new AlarmInfo(3, Severity.ALARM,
                "PUMP_FAILURE", "Pump Failure", true, false, false));

            alarmInfo.Add(new AlarmInfo(4, Severity.ALARM,
                "OVEN_FAILURE", "Oven Failure", true, false, false));

            alarmInfo.Add(new AlarmInfo(5, Severity.WARNING,
                "POWER_ON_BATTERY", "Power on Battery", true, true, false));

            alarmInfo.Add(new AlarmInfo(7, Severity.INDETERMINATE,
                "BATTERY_IN_CHARGE", "Battery in Charge", true, true, false));

            alarmInfo.Add(new AlarmInfo(8, Severity.INDETERMINATE,
                "LOSS_OF_PPS_INPUT", "Loss of PPS Input", true, true, false));

            alarmInfo.Add(new AlarmInfo(9, Severity.ALARM,
                "LOSS_OF_ATOMIC_SIGNAL", "Loss of Atomic Signal", true, false, false));

            alarmInfo.Add(new AlarmInfo(10, Severity.ALARM,
                "OCXO_UNLOCK", "OCXO Unlock", true, false, false));

            alarmInfo.Add(new AlarmInfo(11, Severity.ALARM,
                "CFIELD_UNLOCK", "C-Field Unlock", true, false, false));

            alarmInfo.Add(new AlarmInfo(12, Severity.ALARM,
                "RF_POWER_UNLOCK", "RF Power Unlock", true, false, false));

            alarmInfo.Add(new AlarmInfo(13, Severity.WARNING,
                "OPTICAL_POWER_UNLOCK", "Optical Power Unlock", true, false, false));

            alarmInfo.Add(new AlarmInfo(15, Severity.INDETERMINATE,
                "CLOCK_IN_STANDBY", "Clock in Standby", true, true, false));

            alarmInfo.Add(new AlarmInfo(16, Severity.INDETERMINATE,
                "SINGLE_POWER_1", "Single Power 1", true, true, false));

            alarmInfo.Add(new AlarmInfo(17, Severity.INDETERMINATE,
                "ACCURACY_CHANGED", "Accuracy Changed", true, true, false));

            alarmInfo.Add(new AlarmInfo(18, Severity.ALARM,
                "ATOMIC_SIGNAL_SATURATION", "Atomic Signal Saturation", true, false, false));

            alarmInfo.Add(new AlarmInfo(19, Severity.ALARM,
                "LASER_LOCK_FAILED", "Laser Lock Failed", true, false, false));

            alarmInfo.Add(new AlarmInfo(20, Severity.ALARM,
                "CRC_FLASH_ERROR", "CRC Flash Error", true, false, false));

            alarmInfo.Add(new AlarmInfo(21, Severity.INDETERMINATE,
                "LASER_SWAP", "Laser Swap", true, true, false));

            alarmInfo.Add(new AlarmInfo(23, Severity.INDETERMINATE,
                "SINGLE_POWER_2", "Single Power 2", true, true, false));

            alarmInfo.Add(new AlarmInfo(24, Severity.INDETERMINATE,
                "LASER_UNLOCK", "Laser Unlock", true, true, false));

            // From id 64 onward the first boolean argument is false, where all earlier entries
            // pass true.
            alarmInfo.Add(new AlarmInfo(64, Severity.INDETERMINATE,
                "TCP_LINK_DOWN", "TCP Link Down", false, true, false));

            alarmInfo.Add(new AlarmInfo(65, Severity.INDETERMINATE,
                "BATT_CARD_EXTRACTED", "Battery Card Extracted", false, true, false));

            alarmInfo.Add(new AlarmInfo(66, Severity.INDETERMINATE,
                "METU_CARD_EXTRACTED", "METU Card Extracted", false, true, false));

            alarmInfo.Add(new AlarmInfo(67, Severity.INDETERMINATE,
                "PPS_CARD_EXTRACTED", "PPS Card Extracted", false, true, false));

            alarmInfo.Add(new AlarmInfo(68, Severity.INDETERMINATE,
                "PSU1_CARD_EXTRACTED", "PSU 1 Card Extracted", false, true, false));

            alarmInfo.Add(new AlarmInfo(69, Severity.INDETERMINATE,
                "PSU2_CARD_EXTRACTED", "PSU 2 Card Extracted", false, true, false));

            // The only entry from id 64 on that has ALARM severity and a false second boolean.
            alarmInfo.Add(new AlarmInfo(70, Severity.ALARM,
                "CBU_CARD_FAILURE", "CBU Card Failure", false, false, false));

            alarmInfo.Add(new AlarmInfo(71, Severity.INDETERMINATE,
                "RTC_NOT_SYNCHRONIZED", "RTC Not Synchronized", false, true, false));

            alarmInfo.Add(new AlarmInfo(72, Severity.WARNING,
                "TELU_PLL_ALARM", "Telu PLL Alarm", false, true, false));

            alarmInfo.Add(new AlarmInfo(73, Severity.WARNING,
                "TELU_TEMP_ALARM", "Telu Temp Alarm", false, true, false));

            alarmInfo.Add(new AlarmInfo(74, Severity.WARNING,
                "TELU_NOT_RECOGNIZED", "Telu Not Recognized", false, true, false));

            alarmInfo.Add(new AlarmInfo(75, Severity.WARNING,
                "TELU_BOOT_ERROR", "Telu Boot Error", false, true, false));

            alarmInfo.Add(new AlarmInfo(76, Severity.INDETERMINATE,
                "TELU_CARD_EXTRACTED", "Telu Card Extracted", false, true, false));

            alarmInfo.Add(new AlarmInfo(77, Severity.WARNING,
                "MNGU_TYPE_MISMATCH", "MNGU Type Mismatch", false, true, false));

            alarmInfo.Add(new AlarmInfo(78, Severity.WARNING,
                "METU_NOT_RECOGNIZED", "METU Not Recognized", false, true, false));

            alarmInfo.Add(new AlarmInfo(79, Severity.INDETERMINATE,
                "MNGU_INTERNAL_COMM_FAILURE_I", "MNGU Internal Communication Failure I", false, true, false));

            alarmInfo.Add(new AlarmInfo(80, Severity.INDETERMINATE,
                "MNGU_INTERNAL_COMM_FAILURE_II", "MNGU Internal Communication Failure II", false, true, false));

            alarmInfo.Add(new AlarmInfo(81, Severity.INDETERMINATE,
                "MNGU_INTERNAL_COMM_FAILURE_III", "MNGU Internal Communication Failure III", false, true, false));

            alarmInfo.Add(new AlarmInfo(82, Severity.WARNING,
                "TELU_CONFIGURATION_FAILURE", "Telu Configuration Failure", false, true, false));

            alarmInfo.Add(new AlarmInfo(83, Severity.WARNING,
                "MNGU_FLASH_ERROR", "MNGU Flash Error", false, true, false));

            // Last entry: the table holds 43 definitions in total, with ids 0 to 24 and 64 to 84.
            alarmInfo.Add(new AlarmInfo(84, Severity.INDETERMINATE,
                "DST_COMPLETING_IN_24_HOURS", "DST Completing in 24 hours", false, true, false));
        }
    }
}
