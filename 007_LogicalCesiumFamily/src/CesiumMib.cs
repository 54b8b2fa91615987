/*
 * Talks to a Cesium 3030 unit over a text command channel and keeps the last values read from it
 * in memory, for the view and the monitor. Each Retrieve or Send method builds a
 * semicolon-terminated command, logs it through LogRS, and sends it with comm.SendCmd. It then
 * checks the reply with Utilities.CheckAnswer, splits the reply into words and updates the cached
 * fields, calling SetUpdateView when a value changed. After sending, each path clears IsPolling
 * and reports the link state through SetLossOfCommunication. The user mode given to the
 * constructor decides whether the monitor, converters and value dictionaries exist, and several
 * methods return early in modes that lack them.
 */
using CYMETRA;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace LogicalCesiumFamily
{
    #region CesiumMib

    /// <summary>
    /// MIB for all kind of Cesium 3030
    /// </summary>
    public class CesiumMib : CommonMibV2, ICesiumMib
    {
        #region Private Members

        /// <summary>
        /// Last auxiliary output signal type, either read with AUX_OUTPUT or accepted by
        /// SendAuxOutput; a reply word that cannot be converted sets it to eSignalType.Na.
        /// </summary>
        private eSignalType AuxOutputSignal;

        /// <summary>
        /// DDS profile number from DDS_PROF; SendDdsProfile only writes values 1 to 8, while a read
        /// stores whatever integer the unit returns.
        /// </summary>
        private int DDSProfile;

        /// <summary>
        /// Accuracy decoded from the hexadecimal ACCURACY reply, or the value last accepted by
        /// SendAccuracy; a failed decode keeps the previous value.
        /// </summary>
        private double Accuracy;

        /// <summary>
        /// Operational state taken from the second word of the STATUS reply, Na when that word
        /// cannot be converted.
        /// </summary>
        private eOperationalState OperationalState;

        /// <summary>
        /// Cesium state taken from the third word of the STATUS reply, Na when that word cannot be
        /// converted.
        /// </summary>
        private eCesiumState CesiumState;

        /// <summary>
        /// Modulation mode taken from the fourth word of the STATUS reply, Na when that word cannot
        /// be converted.
        /// </summary>
        private eModulationMode ModulationMode;

        /// <summary>
        /// Physical ADC values keyed by monitor channel, created with fifteen entries at 0.0 only
        /// when the user mode is not standard, so it is null in standard mode. RetrieveAdc reads
        /// and writes it with the caller's type, so the keys added in the constructor decide which
        /// channels work.
        /// </summary>
        private Dictionary<eMonitorInfo, double> AdcValues;

        /// <summary>
        /// Physical values of the six DAC channels, each starting at 0.0; created only outside
        /// standard mode, so null in standard mode.
        /// </summary>
        private Dictionary<eMonitorInfo, double> DacValues;

        /// <summary>
        /// Frequency values, holding both the FREQ results and FreqNormalization, which RetrieveAdc
        /// reads as ADC parameter 21. Fifteen keys, created only outside standard mode.
        /// </summary>
        private Dictionary<eMonitorInfo, double> FreqValues;

        /// <summary>
        /// PID settings for the five loops. RetrievePid changes the existing PidValues objects
        /// field by field, while SendPid replaces a whole entry.
        /// </summary>
        private Dictionary<ePid, PidValues> PidConfig;

        //! Monitoring Class
        private Monitoring monitor;

        //! Constant prefs reader
        private ConstantPrefs constants;

        /// <summary>
        /// Converts DAC values between raw counts and physical values using the constant prefs;
        /// built only outside standard mode.
        /// </summary>
        private ConvertDac convDac;

        /// <summary>
        /// Converts raw ADC counts into physical values using the constant prefs; built only
        /// outside standard mode.
        /// </summary>
        private ConvertAdc convAdc;

        #endregion

        #region Constructor / Destructor
        /// <summary>
        /// constructor for CesiumMib
        /// </summary>
        /// <param name="model">model</param>
        /// <param name="comm">communication model</param>
        /// <param name="userMode">user mode</param>
        /// <param name="debugLog">debug logger</param>
        /// <param name="client">client object</param>
        public CesiumMib(IModel model, ICMCom comm, eUserMode userMode, IDebugLog debugLog, ICMClient client) : base(eProcessorType.ARM_LINUX, model, comm, userMode, debugLog, client)
        {
            // Stores this assembly's name, found through reflection, in the inherited AsmName.
            AsmName = Assembly.GetExecutingAssembly().GetName().Name;

            // The monitor exists only outside standard mode; LogRS, Disconnect and every
            // monitor.Store call test it for null first.
            if (userMode != eUserMode.StandardMode)
                monitor = new Monitoring(this, debugLog);
            else
                monitor = null;

            // The polling object gets this instance and is started later by StartPolling.
            this.polling = new Polling(this, debugLog);

            // When no constants file exists, defaults are saved first so that the ReadPrefs call
            // below has a file to load; if saving fails it is only logged and construction goes
            // on.
            if (!ConstantPrefs.IsPrefFileExists())
                if (!ConstantPrefs.SaveDefaultPrefs(debugLog))
                    AddDebugLog("Cannot save default constant file for CYMETRA .Net", Environment.StackTrace);

            // The constants must be read before the converters below are built, because both take
            // this instance.
            constants = new ConstantPrefs(debugLog);
            constants.ReadPrefs();

            // Outside standard mode this block creates the converters and all value caches. In
            // standard mode they stay null, so RetrieveAdc, RetrieveDac and RetrieveFrequency
            // return early there, and the PID, DAC-write and DDS methods require production mode.
            if (userMode != eUserMode.StandardMode)
            {
                convDac = new ConvertDac(constants);
                convAdc = new ConvertAdc(constants);

                // One key for each ADC channel that RetrieveAdc maps to a parameter number, except
                // FreqNormalization, which is kept in FreqValues.
                AdcValues = new Dictionary<eMonitorInfo, double>();
                
                AdcValues.Add(eMonitorInfo.AdcCField, 0.0);
                AdcValues.Add(eMonitorInfo.AdcClockTemp1, 0.0);
                AdcValues.Add(eMonitorInfo.AdcClockTemp2, 0.0);
                AdcValues.Add(eMonitorInfo.AdcClockTemp3, 0.0);
                AdcValues.Add(eMonitorInfo.AdcClockTemp4, 0.0);
                AdcValues.Add(eMonitorInfo.AdcDeflector, 0.0);
                AdcValues.Add(eMonitorInfo.AdcDroCtrlVoltage, 0.0);
                AdcValues.Add(eMonitorInfo.AdcHotWire, 0.0);
                AdcValues.Add(eMonitorInfo.AdcIonPump, 0.0);
                AdcValues.Add(eMonitorInfo.AdcOcxoHeater, 0.0);
                AdcValues.Add(eMonitorInfo.AdcOvenHeating, 0.0);
                AdcValues.Add(eMonitorInfo.AdcOvenTemp1, 0.0);
                AdcValues.Add(eMonitorInfo.AdcOvenTemp2, 0.0);
                AdcValues.Add(eMonitorInfo.AdcSpectrometer, 0.0);
                AdcValues.Add(eMonitorInfo.AdcVtuneOcxo, 0.0);

                // Six real DAC channels; the two unused DAC positions of the DAC reply get no key
                // here.
                DacValues = new Dictionary<eMonitorInfo, double>();

                DacValues.Add(eMonitorInfo.DacCField, 0.0);
                DacValues.Add(eMonitorInfo.DacMEHighVoltage, 0.0);
                DacValues.Add(eMonitorInfo.DacOvenTemp, 0.0);
                DacValues.Add(eMonitorInfo.DacOcxoCtrlVoltage, 0.0);
                DacValues.Add(eMonitorInfo.DacPreampOffset, 0.0);
                DacValues.Add(eMonitorInfo.DacSpectroVoltage, 0.0);

                // Holds the ten FREQ results and FreqNormalization, plus four more keys that no
                // method in this class writes.
                FreqValues = new Dictionary<eMonitorInfo, double>();

                FreqValues.Add(eMonitorInfo.FreqNormalization, 0.0);
                FreqValues.Add(eMonitorInfo.FreqRabiRamsey, 0.0);
                FreqValues.Add(eMonitorInfo.FreqRabiZeeman, 0.0);
                FreqValues.Add(eMonitorInfo.FreqRamsey, 0.0);
                FreqValues.Add(eMonitorInfo.FreqZeeman, 0.0);
                FreqValues.Add(eMonitorInfo.RabiRamseyHigh, 0.0);
                FreqValues.Add(eMonitorInfo.RabiRamseyLow, 0.0);
                FreqValues.Add(eMonitorInfo.RabiZeemanHigh, 0.0);
                FreqValues.Add(eMonitorInfo.RabiZeemanLow, 0.0);
                FreqValues.Add(eMonitorInfo.RamseyHigh, 0.0);
                FreqValues.Add(eMonitorInfo.RamseyLow, 0.0);
                FreqValues.Add(eMonitorInfo.RamseyPeak, 0.0);
                FreqValues.Add(eMonitorInfo.ZeemanHigh, 0.0);
                FreqValues.Add(eMonitorInfo.ZeemanLow, 0.0);
                FreqValues.Add(eMonitorInfo.Background, 0.0);

                // One PidValues per loop. RetrievePid goes through the indexer getter, so an ePid
                // outside these five raises KeyNotFoundException there.
                PidConfig = new Dictionary<ePid, PidValues>();

                PidConfig.Add(ePid.OcxoCoarseTuning, new PidValues());
                PidConfig.Add(ePid.CFieldCoarseTuning, new PidValues());
                PidConfig.Add(ePid.OcxoLocked, new PidValues());
                PidConfig.Add(ePid.CFieldLocked, new PidValues());
                PidConfig.Add(ePid.MELocked, new PidValues());
            }

            // Labels in the order of the eleven words of the INV reply; RetrieveInventory and
            // SendInventory use the same labels at the same indexes 0 to 10.
            List<string> inventoryList = new List<string>();

            inventoryList.Add("Equipment Type");
            inventoryList.Add("Part Number");
            inventoryList.Add("Serial Number");
            inventoryList.Add("Layout Version");
            inventoryList.Add("Firmware Part Number");
            inventoryList.Add("Firmware Version");
            inventoryList.Add("Test Date");
            inventoryList.Add("Oscillator Type");
            inventoryList.Add("FPGA Version");
            inventoryList.Add("Cesium Tube Type");
            inventoryList.Add("Cesium Tube Serial Number");

            Model.Inventory.SetListOfInfoName(inventoryList);
            // Matches the eleven labels registered just above.
            Model.Inventory.SetNbInfo(11);

            // Fills the inherited cmdDescription field with a new CmdDescription.
            this.cmdDescription = new CmdDescription();
        }

        /// <summary>
        /// Reinitializes the CesiumMib
        /// </summary>
        public override void Disconnect()
        {
            // The base disconnect runs first and then monitor logging stops; in standard mode
            // there is no monitor and only the base work happens.
            base.Disconnect();

            if (monitor != null)
                monitor.StopLogging();
        }

        /// <summary>
        /// Reads a constant prefs file and stores values in memory
        /// </summary>
        /// <param name="filePath">path of constant prefs file</param>
        /// <returns>result of operation</returns>
        public bool ReadConstantConfigFile(string filePath)
        {
            // Loads another prefs file into the same ConstantPrefs instance. That instance was
            // handed to both converters and is passed to each new ConvertAccuracy, and the return
            // value is whatever ReadPrefs reports.
            return constants.ReadPrefs(filePath);
        }
        #endregion

        #region Logging
        /// <summary>
        /// if monitoring class exists it logs the response of the serial port
        /// </summary>
        /// <param name="cmd">response</param>
        private void LogRS(string cmd)
        {
            // Traffic is logged only when a monitor exists and the mode is production; in other
            // non-standard modes the monitor exists but commands and replies are not logged.
            if (monitor != null)
                if (UserMode == eUserMode.ProductionMode)
                    monitor.LogRS232(cmd);
        }

        /// <summary>
        /// Accesses constants
        /// </summary>
        /// <returns>ConstantPrefs instance</returns>
        public ConstantPrefs GetConstants()
        {
            // Returns the shared instance itself, so changes made through it reach every converter
            // built from it.
            return constants;
        }
        #endregion

        #region ICesiumMib Members

        ///<inheritdoc/>
        public IMonitor Monitoring { get { return monitor; } }
        #endregion

        #region CommonMibV2 Access

        ///<inheritdoc/>
        public override string GetSupportedFamilyString()
        {
            // Fixed family name; the unit is not queried.
            return "Cesium";
        }

        ///<inheritdoc/>
        public override string GetDetectedFamilyString()
        {
            // Fixed model string; the unit is not queried.
            return "3030";
        }

        ///<inheritdoc/>
        public override void StartPolling(bool detectFunc, string NeName = "")
        {
            // Starts the poller with detectFunc and an empty name, then starts the model's time
            // with true.
            polling.Start(detectFunc, "");
            Model.Time.Start(true);
        }

        ///<inheritdoc/>
        public override CmdResult RetrieveAlarms()
        {
            // The result starts as Successful and is later replaced by CheckAnswer's result or set
            // to Timeout.
            CmdResult result = new CmdResult("Retrieve Alarms", eResult.Successful);

            string answer;
            // Commands end with a semicolon, while the name given to CheckAnswer leaves it out.
            string cmd = "ALARM;";
            // Logged before sending, so the traffic log shows the command even when no reply
            // comes.
            LogRS(cmd);
            //send command 
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                // IsPolling is passed to SendCmd and then cleared on every path, so a true value
                // affects only the next command this class sends.
                IsPolling = false;
                LogRS(answer);
                // Getting any reply means the link works, so loss of communication is cleared
                // before the reply is judged.
                SetLossOfCommunication(false);

                //check the syntax of the answer, do some extra controls and extract status
                result = Utilities.CheckAnswer(answer, "ALARM", result);

                if (result.ErrorCode != eResult.Successful)
                {
                    // After a syntax error the method waits 500 ms and flushes the port, so bytes
                    // still left from a garbled reply are thrown away before the next command.
                    if (result.ErrorCode == eResult.SyntaxError)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    // Command and raw answer are logged together so a rejected reply can be
                    // matched to its request.
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                    return result;
                }

                //parse the answer into a list of word
                string[] words;
                // ParseAnswer may leave words null; that case is tested below before any word is
                // read.
                Utilities.ParseAnswer(answer, out words);

                // The alarm history is kept for slots 0 to 13.
                int nbAlarm = 14;

                if (words != null)
                {
                    // A first word of "N" means no alarm is active, and all fourteen slots are
                    // cleared.
                    if (words[0] == "N") //NO Alarm
                    {
                        for (int i = 0; i < nbAlarm; i++)
                            Model.AlarmHistory.ClearAlarm(i);
                    }
                    else
                    {
                        List<int> nbAlarmActive = new List<int>();

                        // Each numeric word goes through ConvertAlarmId to a one-based alarm
                        // number and is stored as a zero-based slot; for example, a word that
                        // converts to 3 sets slot 2 and marks it active. Words that are not
                        // numbers are logged and skipped.
                        for (int cpt = 0; cpt < words.Length; cpt++)
                        {
                            int alarmNb;
                            if (MibConvert.ConvertToInt(words[cpt], out alarmNb))
                            {
                                alarmNb = ConvertAlarmId.ConvertAlarmNumber(alarmNb);
                                Model.AlarmHistory.SetAlarm(alarmNb - 1);
                                nbAlarmActive.Add(alarmNb - 1);
                            }
                            else
                                AddDebugLog(Utilities.Format("Cannot convert Alarm Number ({0})", words[cpt]), Environment.StackTrace);
                        }

                        // Every slot from 0 to 13 that this reply did not set is cleared, so those
                        // fourteen slots match the current reply. A converted number above 14 is
                        // set but lies outside this clearing loop.
                        for (int cpt = 0; cpt < nbAlarm; cpt++)
                        {
                            if (!nbAlarmActive.Contains(cpt))
                                Model.AlarmHistory.ClearAlarm(cpt);
                        }
                    }
                }
                else
                    AddDebugLog("Invalid parameter number in response", Environment.StackTrace);
            }
            else //communication timeout
            {
                // On timeout the alarm history is left as it was, and loss of communication is
                // raised.
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }
            return result;
        }

        ///<inheritdoc/>
        public CmdResult RetrieveRelay()
        {
            // Only sends RELAY and checks the reply; no relay state is parsed or stored, so the
            // result code is the only output.
            CmdResult result = new CmdResult("Retrieve Relay", eResult.Successful);

            string answer;
            string cmd = "RELAY;";
            LogRS(cmd);
            //send command 
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                LogRS(answer);
                SetLossOfCommunication(false);

                //check the syntax of the answer, do some extra controls and extract status
                result = Utilities.CheckAnswer(answer, "RELAY", result);

                if (result.ErrorCode != eResult.Successful)
                {
                    if (result.ErrorCode == eResult.SyntaxError)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                    return result;
                }
            }
            else //communication timeout
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }
            return result;
        }

        ///<inheritdoc/>
        public CmdResult RetrieveAdc(eMonitorInfo type, bool isPolling)
        {
            // In standard mode AdcValues and convAdc do not exist, so the method logs and returns
            // a Successful result without sending anything.
            CmdResult result = new CmdResult("Retrieve ADC", eResult.Successful);

            if (UserMode == eUserMode.StandardMode)
            {
                AddDebugLog("Invalid call in standard mode", Environment.StackTrace);
                result.ErrorCode = eResult.Successful;
                return result;
            }

            int Param;
            // Maps the channel to the number sent as ADC(n); for example AdcIonPump gives
            // "ADC(14);". Number 13 is not used, and FreqNormalization is read through ADC(21).
            // Any other type returns ParamNotValid before anything is sent.
            switch (type)
            {
                case eMonitorInfo.AdcOvenTemp1: Param = 5; break;
                case eMonitorInfo.AdcOvenTemp2: Param = 6; break;
                case eMonitorInfo.AdcOvenHeating: Param = 7; break;
                case eMonitorInfo.AdcCField: Param = 8; break;
                case eMonitorInfo.AdcHotWire: Param = 9; break;
                case eMonitorInfo.AdcSpectrometer: Param = 10; break;
                case eMonitorInfo.AdcDeflector: Param = 11; break;
                case eMonitorInfo.AdcVtuneOcxo: Param = 12; break;
                case eMonitorInfo.AdcIonPump: Param = 14; break;
                case eMonitorInfo.AdcDroCtrlVoltage: Param = 16; break;
                case eMonitorInfo.AdcOcxoHeater: Param = 15; break;
                case eMonitorInfo.AdcClockTemp1: Param = 17; break;
                case eMonitorInfo.AdcClockTemp2: Param = 18; break;
                case eMonitorInfo.AdcClockTemp3: Param = 19; break;
                case eMonitorInfo.AdcClockTemp4: Param = 20; break;
                case eMonitorInfo.FreqNormalization: Param = 21; break;
                default:
                    AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                    result.ErrorCode = eResult.ParamNotValid;
                    return result;
            }

            string answer;
            // The parameter is formatted with the invariant culture, so the command does not
            // depend on the machine's locale.
            string cmd = Utilities.Format("ADC({0});", Param.ToString(CultureInfo.InvariantCulture));
            LogRS(cmd);
            //send command 
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                LogRS(answer);
                SetLossOfCommunication(false);

                //check the syntax of the answer, do some extra controls and extract status
                result = Utilities.CheckAnswer(answer, Utilities.Format("ADC({0})", Param.ToString(CultureInfo.InvariantCulture)), result);

                if (result.ErrorCode != eResult.Successful)
                {
                    if (result.ErrorCode == eResult.SyntaxError)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                    return result;
                }

                //parse the answer into a list of word
                string[] words;
                Utilities.ParseAnswer(answer, out words);

                // Only the first word is used; any further words in the reply are ignored.
                if (words != null && words.Length >= 1)
                {
                    // Parameter 21 is stored as a double in FreqValues and skips the ADC
                    // converter.
                    if (Param == 21)
                    {
                        double value;
                        if (MibConvert.ConvertToDouble(words[0], out value))
                        {
                            // The view is refreshed only when the new value differs from the
                            // cached one.
                            if (value != FreqValues[eMonitorInfo.FreqNormalization])
                            {
                                FreqValues[eMonitorInfo.FreqNormalization] = value;
                                SetUpdateView();
                            }
                        }
                        else
                        {
                            // A word that cannot be converted resets the cached value to 0.0
                            // without refreshing the view.
                            FreqValues[eMonitorInfo.FreqNormalization] = 0.0;
                            AddDebugLog(Utilities.Format("Cannot convert Normalization ({0})", words[0]), Environment.StackTrace);
                        }

                        // The monitor gets the sample only when the caller passes isPolling true;
                        // it gets the value left by ConvertToDouble even when the conversion
                        // failed.
                        if (monitor != null & isPolling)
                        {
                            monitor.StoreFreqValue(eMonitorInfo.FreqNormalization, value);
                        }
                    }
                    else
                    {
                        // Starting at 0.0 means a reply that fails the integer parse still gives
                        // the monitor 0.0.
                        double AdcPhysValue = 0.0;
                        int AdcValue;

                        // The raw word must be an integer count, which convAdc then turns into a
                        // physical value for this channel.
                        if (MibConvert.ConvertToInt(words[0], out AdcValue))
                        {
                            if (convAdc.GetPhysicalValueFromAdc(type, AdcValue, out AdcPhysValue))
                            {
                                if (AdcValues[type] != AdcPhysValue)
                                {
                                    AdcValues[type] = AdcPhysValue;
                                    SetUpdateView();
                                }
                            }
                            else
                            {
                                // When the count cannot be converted to a physical value, the
                                // cache is reset to 0.0 without refreshing the view.
                                AdcValues[type] = 0.0;
                                AddDebugLog(Utilities.Format("Cannot convert ADC physical value ({0})", words[0]), Environment.StackTrace);
                            }
                        }
                        else
                        {
                            AdcValues[type] = 0.0;
                            AddDebugLog(Utilities.Format("Cannot convert ADC value ({0})", words[0]), Environment.StackTrace);
                        }

                        // Only polling calls pass the physical value to the monitor.
                        if (monitor != null & isPolling)
                        {
                            monitor.StoreAdcValue(type, AdcPhysValue);
                        }
                    }
                }
                else
                    AddDebugLog("Invalid number of parameter in response", Environment.StackTrace);
            }
            else //communication timeout
            {
                IsPolling = false;

                // On timeout the requested channel's cached value drops to 0.0 and the view is
                // refreshed, so it shows no stale reading.
                if (Param == 21)
                {
                    FreqValues[eMonitorInfo.FreqNormalization] = 0.0;
                    SetUpdateView();
                }
                else
                {
                    AdcValues[type] = 0.0;
                    SetUpdateView();
                }
                
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }

            return result;
        }

        ///<inheritdoc/>
        public CmdResult RetrieveDac()
        {
            // Like RetrieveAdc, this does nothing in standard mode and still reports Successful.
            CmdResult result = new CmdResult("Retrieve DAC", eResult.Successful);

            if (UserMode == eUserMode.StandardMode)
            {
                AddDebugLog("Invalid call in standard mode", Environment.StackTrace);
                result.ErrorCode = eResult.Successful;
                return result;
            }

            string answer;
            // A single DAC query returns all eight DAC positions at once.
            string cmd = "DAC;";
            LogRS(cmd);
            //send command 
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                LogRS(answer);
                SetLossOfCommunication(false);

                //check the syntax of the answer, do some extra controls and extract status
                result = Utilities.CheckAnswer(answer, "DAC", result);

                if (result.ErrorCode != eResult.Successful)
                {
                    if (result.ErrorCode == eResult.SyntaxError)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                    return result;
                }

                //parse the answer into a list of word
                string[] words;
                Utilities.ParseAnswer(answer, out words);

                // The reply must have at least eight words; positions 0 to 7 map to channels in
                // the loop below, and any further words are ignored.
                if (words != null && words.Length >= 8)
                {
                    // Collects changes from all channels so the view is refreshed only once, after
                    // the loop.
                    bool change = false;

                    // These two lists are filled in step, one entry per reported channel, and are
                    // handed to the monitor as parallel lists.
                    List<eMonitorInfo> type = new List<eMonitorInfo>();
                    List<double> physValue = new List<double>();

                    for (int cpt = 0; cpt < 8; cpt++)
                    {
                        // The initial value only satisfies definite assignment; the switch assigns
                        // param for every position from 0 to 7.
                        eMonitorInfo param = eMonitorInfo.DacNotUsed1;

                        // Positions 5 and 6 are the unused DAC slots; when their word parses, the
                        // value is thrown away and nothing is recorded for them.
                        switch (cpt)
                        {
                            case 0: param = eMonitorInfo.DacOcxoCtrlVoltage; break;
                            case 1: param = eMonitorInfo.DacPreampOffset; break;
                            case 2: param = eMonitorInfo.DacCField; break;
                            case 3: param = eMonitorInfo.DacSpectroVoltage; break;
                            case 4: param = eMonitorInfo.DacOvenTemp; break;
                            case 5: param = eMonitorInfo.DacNotUsed1; break;
                            case 6: param = eMonitorInfo.DacNotUsed2; break;
                            case 7: param = eMonitorInfo.DacMEHighVoltage; break;
                        }

                        int dacValue;
                        // Each word is a raw integer count; for real channels convDac turns it
                        // into a physical value.
                        if (MibConvert.ConvertToInt(words[cpt], out dacValue))
                        {
                            if (param != eMonitorInfo.DacNotUsed1 && param != eMonitorInfo.DacNotUsed2)
                            {
                                double DacPhysValue;
                                if (convDac.GetPhysicalValueFromDac(param, dacValue, out DacPhysValue))
                                {
                                    // A changed value updates the cache and sets the change flag,
                                    // and the entry is added to the monitor lists either way.
                                    if (DacValues[param] != DacPhysValue)
                                    {
                                        DacValues[param] = DacPhysValue;
                                        change = true;
                                    }

                                    type.Add(param);
                                    physValue.Add(DacPhysValue);
                                }
                                else
                                {
                                    // If conversion fails the channel still gets an entry of 0.0,
                                    // so the lists stay aligned, and the cache is reset to 0.0.
                                    type.Add(param);
                                    physValue.Add(0.0);
                                    DacValues[param] = 0.0;
                                    AddDebugLog(Utilities.Format("Cannot get Physical value for DAC ({0})", dacValue), Environment.StackTrace);
                                }
                            }
                        }
                        else
                        {
                            // If the word is not an integer the channel still gets an entry of 0.0
                            // in the lists and in DacValues, at whatever param this position maps
                            // to.
                            type.Add(param);
                            physValue.Add(0.0);
                            DacValues[param] = 0.0;
                            AddDebugLog(Utilities.Format("Cannot convert DAC value ({0})", words[cpt]), Environment.StackTrace);
                        }
                    }

                    // DAC values go to the monitor on every successful read, not only when
                    // polling, because this method has no isPolling argument.
                    if (monitor != null)
                    {
                        monitor.StoreDacValue(type, physValue);
                    }

                    if (change)
                        SetUpdateView();
                }
                else
                    AddDebugLog("Invalid number of parameter in response", Environment.StackTrace);
            }
            else //communication timeout
            {
                // On timeout the six real channels are zeroed without refreshing the view.
                IsPolling = false;
                DacValues[eMonitorInfo.DacOcxoCtrlVoltage] = 0.0;
                DacValues[eMonitorInfo.DacPreampOffset] = 0.0;
                DacValues[eMonitorInfo.DacCField] = 0.0;
                DacValues[eMonitorInfo.DacSpectroVoltage] = 0.0;
                DacValues[eMonitorInfo.DacOvenTemp] = 0.0;
                DacValues[eMonitorInfo.DacMEHighVoltage] = 0.0;

                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }

            return result;
        }

        ///<inheritdoc/>
        public CmdResult SendDac(eMonitorInfo type, double value)
        {
            CmdResult result = new CmdResult("Send Dac", eResult.Successful);

            // Only production mode writes DACs; other modes log and return Successful without
            // sending anything.
            if (UserMode != eUserMode.ProductionMode)
            {
                AddDebugLog("Invalid call in non production mode", Environment.StackTrace);
                result.ErrorCode = eResult.Successful;
                return result;
            }

            // Only the six real channels pass this switch; the unused slots and all non-DAC types
            // are rejected before any conversion.
            switch (type)
            {
                case eMonitorInfo.DacOcxoCtrlVoltage: break;
                case eMonitorInfo.DacPreampOffset: break;
                case eMonitorInfo.DacCField: break;
                case eMonitorInfo.DacSpectroVoltage: break;
                case eMonitorInfo.DacOvenTemp: break;
                case eMonitorInfo.DacMEHighVoltage: break;

                default:
                    AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                    result.ErrorCode = eResult.ParamNotValid;
                    return result;
            }

            eLimitExceeded limitExceed;
            int convertedValue;
            // convDac turns the physical value into a raw count; a false return rejects the value
            // as ParamNotValid and nothing is sent.
            if (!convDac.GetDacValueFromValue(type, value, out convertedValue, out limitExceed))
            {
                AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                result.ErrorCode = eResult.ParamNotValid;
                return result;
            }

            int DacIndex = 0;

            // The write index is one more than the channel's position in the DAC reply. DacCField
            // is word 2 when read but index 3 here, and DacMEHighVoltage is word 7 but index 8. A
            // value that converts to 1200 for DacCField is sent as "DAC(3)=1200;".
            switch (type)
            {
                case eMonitorInfo.DacOcxoCtrlVoltage: DacIndex = 1; break;
                case eMonitorInfo.DacPreampOffset: DacIndex = 2; break;
                case eMonitorInfo.DacCField: DacIndex = 3; break;
                case eMonitorInfo.DacSpectroVoltage: DacIndex = 4; break;
                case eMonitorInfo.DacOvenTemp: DacIndex = 5; break;
                case eMonitorInfo.DacMEHighVoltage: DacIndex = 8; break;
            }

            string answer;
            string cmd = Utilities.Format("DAC({0})={1};", DacIndex, convertedValue);
            LogRS(cmd);
            //send command 
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                LogRS(answer);
                SetLossOfCommunication(false);

                //check the syntax of the answer, do some extra controls and extract status
                result = Utilities.CheckAnswer(answer, StrMsg.Ok, result);

                // After an OK reply the cache keeps the requested physical value, not the raw
                // count and not a value read back from the unit.
                if (result.ErrorCode == eResult.Successful)
                {
                    if (DacValues[type] != value)
                    {
                        DacValues[type] = value;
                        SetUpdateView();
                    }
                }
                else
                {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                }
            }
            else //communication timeout
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }

            return result;
        }

        ///<inheritdoc/>
        public CmdResult RetrieveAuxOutput()
        {
            CmdResult result = new CmdResult("Retrieve Aux Output", eResult.Successful);

            string answer;
            string cmd = "AUX_OUTPUT;";
            LogRS(cmd);
            //send command 
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                LogRS(answer);
                SetLossOfCommunication(false);

                //check the syntax of the answer, do some extra controls and extract status
                result = Utilities.CheckAnswer(answer, "AUX_OUTPUT", result);

                if (result.ErrorCode != eResult.Successful)
                {
                    if (result.ErrorCode == eResult.SyntaxError)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                    return result;
                }

                //parse the answer into a list of word
                string[] words;
                Utilities.ParseAnswer(answer, out words);

                //verify parameter is the good one
                if (words != null && words.Length >= 1)
                {
                    // The first word is converted to eSignalType, with Na as the fallback; a word
                    // that is not recognised sets the cache to Na and refreshes the view if it was
                    // different.
                    eSignalType type = Utilities.ConvertWithDefault<eSignalType>(words[0], eSignalType.Na);
                    if(type != AuxOutputSignal)
                    {
                        AuxOutputSignal = type;
                        SetUpdateView();
                    }
                }
                else
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
            }
            else //communication timeout
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }

            return result;
        }

        ///<inheritdoc/>
        public CmdResult SendAuxOutput(eSignalType type)
        {
            CmdResult result = new CmdResult("Send Aux Output", eResult.Successful);

            // Na is the fallback used for unreadable replies and cannot be sent.
            if (type == eSignalType.Na)
            {
                AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                result.ErrorCode = eResult.ParamNotValid;
                return result;
            }

            string answer;
            // The number sent is the GetHashCode of the eSignalType value, formatted with the
            // invariant culture.
            string cmd = Utilities.Format("AUX_OUTPUT={0};", type.GetHashCode().ToString(CultureInfo.InvariantCulture));
            LogRS(cmd);
            //send command 
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                LogRS(answer);
                SetLossOfCommunication(false);

                //check the syntax of the answer, do some extra controls and extract status
                result = Utilities.CheckAnswer(answer, StrMsg.Ok, result);

                if (result.ErrorCode == eResult.Successful)
                {
                    // The cache is updated only after an OK reply, and this path does not call
                    // SetUpdateView.
                    AuxOutputSignal = type;
                }
                else
                {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                }
            }
            else //communication timeout
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }

            return result;
        }

        ///<inheritdoc/>
        public CmdResult RetrieveAccuracy()
        {
            CmdResult result = new CmdResult("Retrieve Accuracy", eResult.Successful);

            string answer;
            string cmd = "ACCURACY;";
            LogRS(cmd);
            //send command 
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                LogRS(answer);
                SetLossOfCommunication(false);

                //check the syntax of the answer, do some extra controls and extract status
                result = Utilities.CheckAnswer(answer, "ACCURACY", result);

                if (result.ErrorCode != eResult.Successful)
                {
                    if (result.ErrorCode == eResult.SyntaxError)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                    return result;
                }

                //parse the answer into a list of word
                string[] words;
                Utilities.ParseAnswer(answer, out words);

                //verify parameter is the good one
                if (words != null && words.Length >= 1)
                {
                    // A new ConvertAccuracy is built from the shared constants on each call, so it
                    // always uses the prefs most recently loaded.
                    ConvertAccuracy convAccuracy = new ConvertAccuracy(constants);

                    double acc;
                    // The reply is hexadecimal text. A failed conversion only logs and keeps the
                    // old Accuracy, and the result stays Successful.
                    if(convAccuracy.ConvertHexaToValue(words[0], out acc))
                    {
                        Accuracy = acc;
                    }
                    else
                        AddDebugLog(Utilities.Format("Cannot convert HEXA value ({0})", words[0]), Environment.StackTrace);
                }
                else
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
            }
            else //communication timeout
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }

            return result;
        }

        ///<inheritdoc/>
        public CmdResult SendAccuracy(double accuracy)
        {
            CmdResult result = new CmdResult("Send Accuracy", eResult.Successful);

            string hexaValue = string.Empty;
            // The only check on the value is whether ConvertValueToHexa accepts it; a false return
            // rejects it as ParamNotValid before anything is sent.
            ConvertAccuracy convAccuracy = new ConvertAccuracy(constants);

            if (!convAccuracy.ConvertValueToHexa(accuracy, out hexaValue))
            {
                AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                result.ErrorCode = eResult.ParamNotValid;
                return result;
            }

            string answer;
            string cmd = Utilities.Format("ACCURACY={0};", hexaValue);
            LogRS(cmd);

            //send command 
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                LogRS(answer);
                SetLossOfCommunication(false);

                //check the syntax of the answer, do some extra controls and extract status
                result = Utilities.CheckAnswer(answer, StrMsg.Ok, result);

                if (result.ErrorCode == eResult.Successful)
                {
                    // Accuracy is cached as soon as the unit answers OK. SET_CMD(5)=1 is then sent
                    // through the overload that takes no IsPolling argument, and its answer is not
                    // checked. Only a failed send turns the result into SyntaxError, and Accuracy
                    // keeps the new value in that case.
                    Accuracy = accuracy;
                    if (!comm.SendCmd("SET_CMD(5)=1;", out answer, true))
                    {
                        AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
                        result.ErrorCode = eResult.SyntaxError;
                        return result;
                    }
                }
                else
                {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                }
            }
            else //communication timeout
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }

            return result;
        }

        ///<inheritdoc/>
        public CmdResult SendStandby()
        {
            // Neither the command nor the answer passes through LogRS, and no cached state
            // changes; the result code is the only output.
            CmdResult result = new CmdResult("Standby", eResult.Successful);

            string answer;
            string cmd = "STANDBY=1;";

            //send command 
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                //check the syntax of the answer, do some extra controls and extract status
                result = Utilities.CheckAnswer(answer, StrMsg.Ok, result);

                if (result.ErrorCode != eResult.Successful)
                {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                }
            }
            else //communication timeout
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }
            return result;
        }

        ///<inheritdoc/>
        public CmdResult RetrieveDdsProfile()
        {
            CmdResult result = new CmdResult("Retrieve DDS Profile", eResult.Successful);

            // Runs only in production mode; other modes log and return Successful without sending
            // anything.
            if (UserMode != eUserMode.ProductionMode)
            {
                AddDebugLog("Invalid call in standard mode", Environment.StackTrace);
                result.ErrorCode = eResult.Successful;
                return result;
            }

            string answer;
            string cmd = "DDS_PROF;";
            LogRS(cmd);
            //send command 
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                LogRS(answer);
                SetLossOfCommunication(false);

                //check the syntax of the answer, do some extra controls and extract status
                result = Utilities.CheckAnswer(answer, "DDS_PROF", result);

                if (result.ErrorCode != eResult.Successful)
                {
                    if (result.ErrorCode == eResult.SyntaxError)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                    return result;
                }

                //parse the answer into a list of word
                string[] words;
                Utilities.ParseAnswer(answer, out words);

                //verify parameter is the good one
                if (words != null && words.Length >= 1)
                {
                    int profile;
                    // A non-integer word only logs and keeps the previous profile; the result
                    // stays Successful.
                    if (MibConvert.ConvertToInt(words[0], out profile))
                    {
                        if (profile != DDSProfile)
                        {
                            DDSProfile = profile;
                            SetUpdateView();
                        }
                    }
                    else
                        AddDebugLog(Utilities.Format("Cannot convert DDS profile ({0})", words[0]), Environment.StackTrace);
                }
                else
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
            }
            else //communication timeout
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }

            return result;
        }

        ///<inheritdoc/>
        public CmdResult SendDdsProfile(int profile)
        {
            CmdResult result = new CmdResult("Send DDS Profile", eResult.Successful);

            // Runs only in production mode; other modes log and return Successful without sending
            // anything.
            if (UserMode != eUserMode.ProductionMode)
            {
                AddDebugLog("Invalid call in standard mode", Environment.StackTrace);
                result.ErrorCode = eResult.Successful;
                return result;
            }

            // Accepts profiles 1 to 8 inclusive, so 0 or 9 returns ParamNotValid before anything
            // is sent.
            if (profile < 1 || profile > 8)
            {
                AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                result.ErrorCode = eResult.ParamNotValid;
                return result;
            }

            string answer;
            string cmd = Utilities.Format("DDS_PROF={0};", profile.ToString(CultureInfo.InvariantCulture));
            LogRS(cmd);
            //send command 
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                LogRS(answer);
                SetLossOfCommunication(false);

                //check the syntax of the answer, do some extra controls and extract status
                result = Utilities.CheckAnswer(answer, StrMsg.Ok, result);

                if (result.ErrorCode == eResult.Successful)
                {
                    // The cache is updated and the view refreshed only after an OK reply, and only
                    // when the profile actually changes.
                    if (profile != DDSProfile)
                    {
                        DDSProfile = profile;
                        SetUpdateView();
                    }
                }
                else
                {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                }
            }
            else //communication timeout
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }
            return result;
        }

        ///<inheritdoc/>
        public CmdResult RetrieveFrequency(eMonitorInfo index, bool isPolling)
        {
            CmdResult result = new CmdResult("Retrieve Frequency", eResult.Successful);

            // Rejected in standard mode, where FreqValues and the monitor do not exist, with a
            // Successful result.
            if (UserMode == eUserMode.StandardMode)
            {
                AddDebugLog("Invalid call in standard mode", Environment.StackTrace);
                result.ErrorCode = eResult.Successful;
                return result;
            }

            int Param;
            // Maps the requested value to the number sent as FREQ(n), from 1 to 10; other
            // FreqValues keys such as FreqRamsey cannot be requested here and return
            // ParamNotValid.
            switch (index)
            {
                case eMonitorInfo.RamseyPeak: Param = 1; break;
                case eMonitorInfo.RamseyLow: Param = 2; break;
                case eMonitorInfo.RamseyHigh: Param = 3; break;
                case eMonitorInfo.RabiRamseyLow: Param = 4; break;
                case eMonitorInfo.RabiRamseyHigh: Param = 5; break;
                case eMonitorInfo.Background: Param = 6; break;
                case eMonitorInfo.ZeemanLow: Param = 7; break;
                case eMonitorInfo.ZeemanHigh: Param = 8; break;
                case eMonitorInfo.RabiZeemanLow: Param = 9; break;
                case eMonitorInfo.RabiZeemanHigh: Param = 10; break;
                default:
                    AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                    result.ErrorCode = eResult.ParamNotValid;
                    return result;
            }

            string answer;
            string cmd = Utilities.Format("FREQ({0});", Param.ToString(CultureInfo.InvariantCulture));
            LogRS(cmd);
            //send command 
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                LogRS(answer);
                SetLossOfCommunication(false);

                //check the syntax of the answer, do some extra controls and extract status
                result = Utilities.CheckAnswer(answer, Utilities.Format("FREQ({0})", Param.ToString(CultureInfo.InvariantCulture)), result);

                if (result.ErrorCode != eResult.Successful)
                {
                    if (result.ErrorCode == eResult.SyntaxError)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                    return result;
                }

                //parse the answer into a list of word
                string[] words;
                Utilities.ParseAnswer(answer, out words);

                if (words != null && words.Length >= 1)
                {
                    // An optional 0x or 0X prefix is removed before the digits are read.
                    if (words[0].StartsWith("0x", StringComparison.Ordinal) ||
                        words[0].StartsWith("0X", StringComparison.Ordinal))
                    {
                        words[0] = words[0].Substring(2, words[0].Length - 2);
                    }

                    // Shorter words are padded with leading zeros to four hex digits; words of
                    // four or more digits are left as they are, and only their first four digits
                    // are used below.
                    switch (words[0].Length)
                    {
                        case 1: words[0] = "000" + words[0]; break;
                        case 2: words[0] = "00" + words[0]; break;
                        case 3: words[0] = "0" + words[0]; break;
                    }

                    // The first two hex digits form the high byte and the next two the low byte. A
                    // non-hex digit makes byte.Parse throw, and this method does not catch it.
                    byte DDS1 = byte.Parse(words[0].Substring(0, 2), NumberStyles.HexNumber);
                    byte DDS0 = byte.Parse(words[0].Substring(2, 2), NumberStyles.HexNumber);

                    // For example, a reply of "0x1A3" becomes "1A3", is padded to "01A3", and
                    // gives DDS1 = 1 and DDS0 = 163, so DDSValue = 1 * 256 + 163 = 419.
                    int DDSValue = (DDS1 * 256) + DDS0;

                    double FreqPhysValue;

                    // ConvertFreq is called as a static converter; on failure the cache is reset
                    // to 0.0 without refreshing the view.
                    if (ConvertFreq.GetPhysicalValueFromFreq(index, DDSValue, out FreqPhysValue))
                    {
                        if (FreqValues[index] != FreqPhysValue)
                        {
                            FreqValues[index] = FreqPhysValue;
                            SetUpdateView();
                        }
                    }
                    else
                    {
                        FreqValues[index] = 0.0;
                        AddDebugLog(Utilities.Format("Cannot convert frequency ({0})", DDSValue), Environment.StackTrace);
                    }

                    // The monitor gets the frequency only for polling calls.
                    if (monitor != null & isPolling)
                    {
                        monitor.StoreFreqValue(index, FreqPhysValue);
                    }
                }
                else
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
            }
            else //communication timeout
            {
                IsPolling = false;
                // On timeout the requested entry is zeroed without refreshing the view.
                FreqValues[index] = 0.0;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }

            return result;
        }

        ///<inheritdoc/>
        public override CmdResult RetrieveInventory()
        {
            CmdResult result = new CmdResult("Retrieve Inventory", eResult.Successful);

            string answer;
            string cmd = "INV;";
            LogRS(cmd);
            //send command 
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                LogRS(answer);
                SetLossOfCommunication(false);

                //check the syntax of the answer, do some extra controls and extract status
                result = Utilities.CheckAnswer(answer, "INV", result);

                if (result.ErrorCode != eResult.Successful)
                {
                    if (result.ErrorCode == eResult.SyntaxError)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                    return result;
                }

                //parse the answer into a list of word
                string[] words;
                Utilities.ParseAnswer(answer, out words);

                // The reply needs at least eleven words; word i goes to slot i under the same
                // label the constructor registered, and any further words are ignored. The count
                // is set to eleven again before the slots are written.
                if (words != null && words.Length >= 11)
                {
                    Model.Inventory.SetNbInfo(11);
                    
                    Model.Inventory.SetInfo(0, "Equipment Type", words[0]);
                    Model.Inventory.SetInfo(1, "Part Number", words[1]);
                    Model.Inventory.SetInfo(2, "Serial Number", words[2]);
                    Model.Inventory.SetInfo(3, "Layout Version", words[3]);
                    Model.Inventory.SetInfo(4, "Firmware Part Number", words[4]);
                    Model.Inventory.SetInfo(5, "Firmware Version", words[5]);
                    Model.Inventory.SetInfo(6, "Test Date", words[6]);
                    Model.Inventory.SetInfo(7, "Oscillator Type", words[7]);
                    Model.Inventory.SetInfo(8, "FPGA Version", words[8]);
                    Model.Inventory.SetInfo(9, "Cesium Tube Type", words[9]);
                    Model.Inventory.SetInfo(10, "Cesium Tube Serial Number", words[10]);
                }
                else
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
            }
            else //communication timeout
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }

            return result;
        }

        ///<inheritdoc/>
        public CmdResult SendInventory(eInventoryName name, string str)
        {
            CmdResult result = new CmdResult("Send Inventory", eResult.Successful);

            // Writing inventory is allowed only in production mode; other modes log and return
            // Successful without sending anything.
            if (UserMode != eUserMode.ProductionMode)
            {
                AddDebugLog("Invalid call in non production mode", Environment.StackTrace);
                result.ErrorCode = eResult.Successful;
                return result;
            }

            // Null is rejected first because the length checks below read str.Length.
            if (str == null)
            {
                AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                result.ErrorCode = eResult.ParamNotValid;
                return result;
            }

            string inv = string.Empty;

            // Each field maps to a one-letter selector from a to k for INV(x) and has its own
            // length limit. SerialNumber uses "c" and 1 to 5 characters, so "12345" is sent as
            // "INV(c)=12345;". ArticleNumber has no length check.
            switch (name)
            {
                case eInventoryName.Name:
                    inv = "a";
                    if (str.Length < 1 || str.Length > 10)
                        result.ErrorCode = eResult.ParamNotValid;
                    break;
                case eInventoryName.ArticleNumber:
                    inv = "b";
                    break;
                case eInventoryName.SerialNumber:
                    inv = "c";
                    if (str.Length < 1 || str.Length > 5)
                        result.ErrorCode = eResult.ParamNotValid;
                    break;
                case eInventoryName.LayoutVersion:
                    inv = "d";
                    if (str.Length < 1 || str.Length > 2)
                        result.ErrorCode = eResult.ParamNotValid;
                    break;
                case eInventoryName.FirmwareArticleNumber:
                    inv = "e";
                    if (str.Length < 1 || str.Length > 6)
                        result.ErrorCode = eResult.ParamNotValid;
                    break;
                case eInventoryName.FirmwareVersion:
                    inv = "f";
                    if (str.Length < 1 || str.Length > 6)
                        result.ErrorCode = eResult.ParamNotValid;
                    break;
                case eInventoryName.DateOfTest:
                    inv = "g";
                    if (str.Length < 1 || str.Length > 8)
                        result.ErrorCode = eResult.ParamNotValid;
                    break;
                case eInventoryName.OscillatorType:
                    inv = "h";
                    if (str.Length < 1 || str.Length > 10)
                        result.ErrorCode = eResult.ParamNotValid;
                    break;
                case eInventoryName.FPGAVersion:
                    inv = "i";
                    if (str.Length < 1 || str.Length > 3)
                        result.ErrorCode = eResult.ParamNotValid;
                    break;
                case eInventoryName.CesiumType:
                    inv = "j";
                    // The tube type must be exactly seven characters and equal one of five fixed
                    // codes; failing either check gives ParamNotValid.
                    if (str.Length != 7)
                        result.ErrorCode = eResult.ParamNotValid;
                    if (str != "A011194" && str != "A015096" && str != "A015356" && str != "A015754" && str != "A016282")
                        result.ErrorCode = eResult.ParamNotValid;
                    break;
                case eInventoryName.CesiumSerialNumber:
                    inv = "k";
                    if (str.Length < 1 || str.Length > 10)
                        result.ErrorCode = eResult.ParamNotValid;
                    break;
                // Any other inventory name gives ParamNotValid.
                default:
                    result.ErrorCode = eResult.ParamNotValid;
                    break;
            }

            // Any failed length or code check from the switch ends here, before anything is sent,
            // with ParamNotValid.
            if (str == null || result.ErrorCode != eResult.Successful)
            {
                AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                result.ErrorCode = eResult.ParamNotValid;
                return result;
            }

            string answer;
            string cmd = Utilities.Format("INV({0})={1};", inv, str);
            LogRS(cmd);
            //send command 
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                LogRS(answer);
                SetLossOfCommunication(false);

                //check the syntax of the answer, do some extra controls and extract status
                result = Utilities.CheckAnswer(answer, StrMsg.Ok, result);

                if (result.ErrorCode == eResult.Successful)
                {
                    // The slot index is the name's GetHashCode minus one, and the switch writes
                    // the value under that slot's label; an index outside 0 to 10 changes nothing
                    // in the model, even though the unit answered OK.
                    int nameIdx = name.GetHashCode() - 1;
                    switch (nameIdx)
                    {
                        case 0: Model.Inventory.SetInfo(nameIdx, "Equipment Type", str); break;
                        case 1: Model.Inventory.SetInfo(nameIdx, "Part Number", str); break;
                        case 2: Model.Inventory.SetInfo(nameIdx, "Serial Number", str); break;
                        case 3: Model.Inventory.SetInfo(nameIdx, "Layout Version", str); break;
                        case 4: Model.Inventory.SetInfo(nameIdx, "Firmware Part Number", str); break;
                        case 5: Model.Inventory.SetInfo(nameIdx, "Firmware Version", str); break;
                        case 6: Model.Inventory.SetInfo(nameIdx, "Test Date", str); break;
                        case 7: Model.Inventory.SetInfo(nameIdx, "Oscillator Type", str); break;
                        case 8: Model.Inventory.SetInfo(nameIdx, "FPGA Version", str); break;
                        case 9: Model.Inventory.SetInfo(nameIdx, "Cesium Tube Type", str); break;
                        case 10: Model.Inventory.SetInfo(nameIdx, "Cesium Tube Serial Number", str); break;
                    }
                }
                else
                {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                }
            }
            else //communication timeout
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }

            return result;
        }

        ///<inheritdoc/>
        public CmdResult SendName(string name)
        {
            CmdResult result = new CmdResult("Send Name", eResult.Successful);

            // The name must be 1 to 10 characters, the same limit SendInventory uses for the Name
            // field; null or a length outside that range is rejected before anything is sent.
            if (name == null || name.Length < 1 || name.Length > 10)
            {
                AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                result.ErrorCode = eResult.ParamNotValid;
                return result;
            }

            string answer;
            string cmd = Utilities.Format("NAME={0};", name);
            LogRS(cmd);
            //send command 
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                LogRS(answer);
                SetLossOfCommunication(false);

                //check the syntax of the answer, do some extra controls and extract status
                result = Utilities.CheckAnswer(answer, StrMsg.Ok, result);

                if (result.ErrorCode == eResult.Successful)
                {
                    IInventoryMib inventory = Model.Inventory;
                    if (inventory != null)
                    {
                        // After an OK reply the new name goes into element 0 of the list returned
                        // by GetListOfInfo, and only if that list exists and is not empty.
                        List<string> inventoryList = inventory.GetListOfInfo();
                        if (inventoryList != null && inventoryList.Count > 0)
                            inventoryList[0] = name;
                    }
                    else
                        AddDebugLog("IInventoryMib == null", Environment.StackTrace);
                }
                else
                {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                }
            }
            else //communication timeout
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }
            return result;
        }

        ///<inheritdoc/>
        public CmdResult RetrievePid(ePid type)
        {
            CmdResult result = new CmdResult("Retrieve PID", eResult.Successful);

            // Runs only in production mode, which also guarantees that PidConfig was created.
            if (UserMode != eUserMode.ProductionMode)
            {
                AddDebugLog("Invalid call in client mode", Environment.StackTrace);
                result.ErrorCode = eResult.Successful;
                return result;
            }

            string answer;
            // The loop number sent is the ePid's GetHashCode, and the reply is checked against the
            // same "PID(n)" text.
            string cmd = Utilities.Format("PID({0});", type.GetHashCode().ToString(CultureInfo.InvariantCulture));
            LogRS(cmd);
            //send command 
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                LogRS(answer);
                SetLossOfCommunication(false);

                //check the syntax of the answer, do some extra controls and extract status
                result = Utilities.CheckAnswer(answer, Utilities.Format("PID({0})", type.GetHashCode().ToString(CultureInfo.InvariantCulture)), result);

                if (result.ErrorCode != eResult.Successful)
                {
                    if (result.ErrorCode == eResult.SyntaxError)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                    return result;
                }

                //parse the answer into a list of word
                string[] words;
                Utilities.ParseAnswer(answer, out words);

                // Six words are expected: kp, ki and kd as doubles, then th, st and the set point
                // as integers. Each word is converted and stored on its own, so a bad word keeps
                // that field's old value while the others still update. The view is not refreshed.
                if (words != null && words.Length >= 6)
                {
                    double kp;
                    if (MibConvert.ConvertToDouble(words[0], out kp))
                    {
                        // The existing PidValues is changed in place; an ePid outside the five
                        // constructor keys makes the indexer throw KeyNotFoundException.
                        PidConfig[type].Kp = kp;
                    }
                    else
                        AddDebugLog(Utilities.Format("Cannot convert Kp ({0})", words[0]), Environment.StackTrace);

                    double ki;
                    if (MibConvert.ConvertToDouble(words[1], out ki))
                    {
                        PidConfig[type].Ki = ki;
                    }
                    else
                        AddDebugLog(Utilities.Format("Cannot convert Ki ({0})", words[1]), Environment.StackTrace);

                    double kd;
                    if (MibConvert.ConvertToDouble(words[2], out kd))
                    {
                        PidConfig[type].Kd = kd;
                    }
                    else
                        AddDebugLog(Utilities.Format("Cannot convert Kd ({0})", words[2]), Environment.StackTrace);

                    int th;
                    if (MibConvert.ConvertToInt(words[3], out th))
                    {
                        PidConfig[type].Th = th;
                    }
                    else
                        AddDebugLog(Utilities.Format("Cannot convert Th ({0})", words[3]), Environment.StackTrace);

                    int st;
                    if (MibConvert.ConvertToInt(words[4], out st))
                    {
                        PidConfig[type].St = st;
                    }
                    else
                        AddDebugLog(Utilities.Format("Cannot convert St ({0})", words[4]), Environment.StackTrace);

                    int setPoint;
                    if (MibConvert.ConvertToInt(words[5], out setPoint))
                    {
                        PidConfig[type].SetPoint = setPoint;
                    }
                    else
                        AddDebugLog(Utilities.Format("Cannot convert Set Point", words[5]), Environment.StackTrace);
                }
                else
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
            }
            else //communication timeout
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }
            return result;
        }

        ///<inheritdoc/>
        public CmdResult SendPid(ePid type, double kp, double ki, double kd, int th, int st, int setpoint)
        {
            CmdResult result = new CmdResult("Send PID", eResult.Successful);

            // Writing PID settings is allowed only in production mode; other modes log and return
            // Successful without sending anything.
            if (UserMode != eUserMode.ProductionMode)
            {
                AddDebugLog("Invalid call in non production mode", Environment.StackTrace);
                result.ErrorCode = eResult.Successful;
                return result;
            }

            // th, st and the set point must be between 0 and 65535; the three gains must be at
            // least zero and have no upper limit.
            if (th < 0 || th > 65535 || st < 0 || st > 65535 || kp < 0 || ki < 0 || kd < 0 || setpoint < 0 || setpoint > 65535)
            {
                AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                result.ErrorCode = eResult.ParamNotValid;
                return result;
            }

            string answer;
            // All numbers use the invariant culture, so decimals always use a point; kp 0.5, ki
            // 0.01, kd 0, th 100, st 10 and set point 32768 give
            // "PID(n)=0.5,0.01,0,100,10,32768;", where n is the ePid's GetHashCode.
            string cmd = Utilities.Format("PID({0})={1},{2},{3},{4},{5},{6};", type.GetHashCode().ToString(CultureInfo.InvariantCulture), kp.ToString(CultureInfo.InvariantCulture), ki.ToString(CultureInfo.InvariantCulture), kd.ToString(CultureInfo.InvariantCulture), th.ToString(CultureInfo.InvariantCulture), st.ToString(CultureInfo.InvariantCulture), setpoint.ToString(CultureInfo.InvariantCulture));
            LogRS(cmd);

            //send command 
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                LogRS(answer);
                SetLossOfCommunication(false);

                //check the syntax of the answer, do some extra controls and extract status
                result = Utilities.CheckAnswer(answer, StrMsg.Ok, result);

                if (result.ErrorCode == eResult.Successful)
                {
                    // The whole cache entry is replaced after an OK reply, and SET_CMD(5)=1
                    // follows just as in SendAccuracy; only a failed send of that second command
                    // turns the result into SyntaxError, and the new PID values stay cached.
                    PidConfig[type] = new PidValues(kp, ki, kd, th, st, setpoint);
                    if (!comm.SendCmd("SET_CMD(5)=1;", out answer, true))
                    {
                        AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
                        result.ErrorCode = eResult.SyntaxError;
                        return result;
                    }
                }
                else
                {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                }
            }
            else //communication timeout
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }

            return result;
        }

        ///<inheritdoc/>
        public override CmdResult RetrieveStatus()
        {
            CmdResult result = new CmdResult("Retrieve Status", eResult.Successful);

            string answer;
            string cmd = "STATUS;";
            LogRS(cmd);

            //send command 
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                LogRS(answer);
                SetLossOfCommunication(false);

                //check the syntax of the answer, do some extra controls and extract status
                result = Utilities.CheckAnswer(answer, "STATUS", result);

                if (result.ErrorCode != eResult.Successful)
                {
                    if (result.ErrorCode == eResult.SyntaxError)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                    return result;
                }


                //parse the answer into a list of word
                string[] words;
                Utilities.ParseAnswer(answer, out words);

                // At least four words are needed; each is converted with a fallback, Warning for
                // the LED and Na for the three states.
                if (words != null && words.Length >= 4)
                {
                    bool change = false;

                    eLedState ledState = Utilities.ConvertWithDefault<eLedState>(words[0], eLedState.Warning);
                    // The first word sets LED 0 of the model, and a true return from SetLedState
                    // counts as a change.
                    if (Model.SetLedState(0, ledState))
                        change = true;

                    eOperationalState oState = Utilities.ConvertWithDefault<eOperationalState>(words[1], eOperationalState.Na);
                    if (oState != OperationalState)
                    {
                        OperationalState = oState;
                        change = true;
                    }

                    eCesiumState cState = Utilities.ConvertWithDefault<eCesiumState>(words[2], eCesiumState.Na);
                    if (cState != CesiumState)
                    {
                        CesiumState = cState;
                        change = true;
                    }

                    eModulationMode modState = Utilities.ConvertWithDefault<eModulationMode>(words[3], eModulationMode.Na);
                    if (modState != ModulationMode)
                    {
                        ModulationMode = modState;
                        change = true;
                    }

                    // All four fields share one change flag, so the view is refreshed at most once
                    // per status read.
                    if (change)
                        SetUpdateView();
                }
                else
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
            }
            else //communication timeout
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }
            return result;
        }

        ///<inheritdoc/>
        public override CmdResult Restart(bool cold)
        {
            CmdResult result;

            // A cold restart sends "RESTART(C);" and a warm restart sends "RESTART(W);", and the
            // result name says which one was used.
            if (cold == true)
                result = new CmdResult("Cold Restart (factory settings)", eResult.Successful);
            else
                result = new CmdResult("Warm Restart", eResult.Successful);

            string answer;
            string cmd;

            if (cold == true)
                cmd = "RESTART(C);";
            else
                cmd = "RESTART(W);";

            //send command 
            if (comm.SendCmd(cmd, out answer, false, IsPolling))
            {
                // SendCmd gets false where the other commands pass true, and the reply is not
                // checked; a true return only clears loss of communication.
                SetLossOfCommunication(false);
                //restart, do not check answer
            }
            else //communication timeout
            {
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }

            // IsPolling is cleared after both branches, once the restart command has been sent or
            // has timed out.
            IsPolling = false;
            return result;
        }

        ///<inheritdoc/>
        public CmdResult QuickRestart()
        {
            // BOOT_SPEED=1 must succeed first; if it fails through its parameter check, the reply
            // or a timeout, that result is returned and the restart is not sent.
            CmdResult result = SendBootSpeed(1);
            if (result.HasError())
                return result;

            // A new result object replaces the boot speed result, so the caller sees only how the
            // restart command went.
            result = new CmdResult("Quick Restart", eResult.Successful);

            string answer;
            string cmd = "RESTART(W);";

            //send command 
            if (comm.SendCmd(cmd, out answer, false, IsPolling))
            {
                SetLossOfCommunication(false);
                //restart, do not check answer
            }
            else //communication timeout
            {
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }

            IsPolling = false;
            return result;
        }

        /// <summary>
        /// Changes the startup speed
        /// </summary>
        /// <param name="number">boot speed, only 1 is accepted</param>
        /// <returns>result of operation</returns>
        private CmdResult SendBootSpeed(int number)
        {
            CmdResult result = new CmdResult("Send Boot Speed", eResult.Successful);

            // Only the value 1 is accepted; anything else returns ParamNotValid before anything is
            // sent.
            if (number != 1)
            {
                AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                result.ErrorCode = eResult.ParamNotValid;
                return result;
            }

            string answer;
            string cmd = Utilities.Format("BOOT_SPEED={0};", number);
            LogRS(cmd);

            //send command 
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                LogRS(answer);
                SetLossOfCommunication(false);

                //check the syntax of the answer, do some extra controls and extract status
                result = Utilities.CheckAnswer(answer, StrMsg.Ok, result);

                if (result.ErrorCode != eResult.Successful)
                {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                }
            }
            else //communication timeout
            {
                // On timeout loss of communication is raised; IsPolling is cleared below on both
                // paths.
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }

            IsPolling = false;
            return result;
        }
        #endregion

        #region Access

        /// <summary>
        /// Returns the live dictionary itself, so callers see later updates and their own changes
        /// reach the cache; it is null in standard mode.
        /// </summary>
        public Dictionary<eMonitorInfo, double> GetMibAdc()
        {
            return AdcValues;
        }

        /// <summary>
        /// Returns the live DAC dictionary itself, which is null in standard mode.
        /// </summary>
        public Dictionary<eMonitorInfo, double> GetMibDac()
        {
            return DacValues;
        }

        /// <summary>
        /// Throws KeyNotFoundException for an ePid outside the five keys, and needs a non-standard
        /// mode because PidConfig exists only there.
        /// </summary>
        public PidValues GetMibPid(ePid pid)
        {
            return PidConfig[pid];
        }

        /// <summary>
        /// Gives the cached signal type without querying the unit.
        /// </summary>
        public eSignalType GetMibAuxOutput()
        {
            return AuxOutputSignal;
        }

        /// <summary>
        /// Gives the cached accuracy; RetrieveAccuracy or SendAccuracy must run first for it to
        /// reflect the unit.
        /// </summary>
        public double GetMibAccuracy()
        {
            return Accuracy;
        }

        /// <summary>
        /// Gives the cached profile, which stays 0 until a read or write succeeds.
        /// </summary>
        public int GetMibDdsProfile()
        {
            return DDSProfile;
        }

        /// <summary>
        /// The index must be one of the fifteen FreqValues keys, or the indexer throws
        /// KeyNotFoundException; FreqValues is null in standard mode.
        /// </summary>
        public double GetMibFrequency(eMonitorInfo index)
        {
            return FreqValues[index];
        }

        /// <summary>
        /// Gives the state from the last STATUS reply.
        /// </summary>
        public eOperationalState GetMibOperationalState()
        {
            return OperationalState;
        }

        /// <summary>
        /// Gives the cesium state from the last STATUS reply.
        /// </summary>
        public eCesiumState GetMibCesiumState()
        {
            return CesiumState;
        }

        /// <summary>
        /// Gives the modulation mode from the last STATUS reply.
        /// </summary>
        public eModulationMode GetMibModulationMode()
        {
            return ModulationMode;
        }

        #endregion

        /// <summary>
        /// Explicit interface implementation that lets ICesiumMib callers trigger the inherited
        /// SetUpdateView.
        /// </summary>
        void ICesiumMib.SetUpdateView()
        {
            SetUpdateView();
        }

    }

    #endregion
}
