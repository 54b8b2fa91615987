using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.IO.Ports;
using System.Threading;
using CYMETRA;

namespace Logical3230BFamily
{
    /// <summary>
    /// Extends CommonMibV2 with one method per device command; comm, Model, IsPolling, polling and
    /// the logging and loss-of-communication helpers used throughout are inherited, since none of
    /// them is declared here, so changes to their behaviour in the base class affect every method
    /// below.
    /// </summary>
    public class Cesium3230BMib : CommonMibV2, ICesium3230BMib
    {
        /// <summary>
        /// Last accuracy value read with ACCURACY or accepted by SendAccuracy; it stays 0 until one
        /// of those succeeds. Although typed double, it only ever receives whole numbers, because
        /// both writers assign from an int.
        /// </summary>
        private double Accuracy;
        /// <summary>
        /// Last factory accuracy read with ACCURACY_FACTORY or accepted by SendAccuracyFactory;
        /// like Accuracy it starts at 0 and only ever holds whole numbers taken from an int.
        /// </summary>
        private double AccuracyFactory;

        /// <summary>
        /// Registers processor type CESIUM with the base class, records this assembly's name,
        /// creates the Polling object that StartPolling later starts, declares the 14 inventory
        /// labels and switches the comm object into binary spontaneous mode. No device command is
        /// sent here, so the object can be built before the port is open.
        /// </summary>
        public Cesium3230BMib(IModel model,
                               ICMCom comm,
                               eUserMode userMode,
                               IDebugLog debugLog)
            : base(eProcessorType.CESIUM, model, comm, userMode, debugLog, null)
        {
            AsmName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;

            polling = new Polling(this, debugLog);

            // The order of these labels is the slot order used by RetrieveInventory and
            // SendInventory: slot 0 is Equipment Type and slot 13 is PSU Firmware Version.
            // SetNbInfo(14) reserves exactly these slots, so adding a label needs the count
            // changed too.
            List<string> listOfInfoName = new List<string>();
            listOfInfoName.Add("Equipment Type");
            listOfInfoName.Add("Part Number");
            listOfInfoName.Add("Serial Number");
            listOfInfoName.Add("Layout Version");
            listOfInfoName.Add("Firmware Part Number");
            listOfInfoName.Add("Firmware Version");
            listOfInfoName.Add("Test Date");
            listOfInfoName.Add("Oscillator Type");
            listOfInfoName.Add("FPGA Version");
            listOfInfoName.Add("Cesium Tube Type");
            listOfInfoName.Add("Cesium Tube Serial Number");
            listOfInfoName.Add("FPGA Expansion Version");
            listOfInfoName.Add("PSU Layout Version");
            listOfInfoName.Add("PSU Firmware Version");
            this.Model.Inventory.SetListOfInfoName(listOfInfoName);
            this.Model.Inventory.SetNbInfo(14);

            cmdDescription = new CmdDescription();

            // Enables binary spontaneous reception on the shared comm object with a frame size of
            // 155; the size is assigned first so it is already in place when the flag turns the
            // mode on.
            comm.BinarySpontaneousSize = 155;
            comm.BinarySpontaneous = true;
        }

        #region Utils

        protected void LogRS(string cmd)
        {
        }

        #endregion

        #region ICommonMibV2

        /// <summary>
        /// Returns the family name this driver handles, whatever device is attached;
        /// GetDetectedFamilyString reports what the attached device says it is.
        /// </summary>
        public override string GetSupportedFamilyString()
        {
            return "Cesium";
        }

        /// <summary>
        /// Asks the base class for the detected family and turns the four known models into their
        /// short labels; any other family yields an empty string, and the text returned alongside
        /// the family is ignored.
        /// </summary>
        public override string GetDetectedFamilyString()
        {
            string str;
            eModuleFamily family;
            this.GetMibFamily(out family, out str);

            switch (family)
            {
                case eModuleFamily.MI_3230B:
                    {
                        return "3230B";
                    }

                case eModuleFamily.MI_3235B:
                    {
                        return "3235B";
                    }
                case eModuleFamily.MI_3030B:
                    {
                        return "3030B";
                    }
                case eModuleFamily.MI_5585B:
                    {
                        return "5585B";
                    }
            }

            return string.Empty;
        }

        /// <summary>
        /// Start polling
        /// </summary>
        /// <param name="detectFunc"></param>
        public override void StartPolling(bool detectFunc, string NeName="")
        {
            // Only a variable-rate link is renegotiated. The device is told first, at the current
            // rate, to move to 57600 baud, 8 data bits, no parity, 2 stop bits; only after it
            // answers OK is the local port closed and reopened with the same settings. Changing
            // the local port first would leave the two ends at different rates before the command
            // could be understood.
            if (!this.comm.FixedBaudRate)
            {
                //disbale polling on serial port
                IsPolling = true;

                // If the device rejects or misses the port command, the local port keeps its old
                // rate and only a debug line is written; polling is still started below.
                if (SendPortConfiguration(57600, 8, Parity.None, 2).ErrorCode == eResult.VALID)
                {
                    comm.CloseConnection();
                    // The existing ComPort is passed back in, so only the line settings change,
                    // not the port itself.
                    comm.SetComPort(comm.ComPort, 57600, 8, Parity.None, StopBits.Two);

                    // A failed reopen is logged but not returned to the caller; polling and the
                    // model clock still start below.
                    if (!comm.OpenConnection())
                    {
                        AddDebugLog("Error cannot open com port after baud rate switch", Environment.StackTrace);
                    }
                }
                else
                {
                    AddDebugLog("Error when switching to new baud rate", Environment.StackTrace);
                }
            }

            // Runs on every path, whether the rate switch was skipped, succeeded or failed;
            // detectFunc is handed to the poller unchanged and NeName is not used here.
            polling.Start(detectFunc);
            Model.Time.Start(true);
        }

        /// <summary>
        /// Turns off monitoring on the device and then moves the device back to 9600 baud, 8 data
        /// bits, no parity, 1 stop bit, which is the rate Restart and SendStandby reopen the local
        /// port with.
        /// </summary>
        public override void Disconnect()
        {
            //disbale polling on serial port
            IsPolling = true;

            // SendMonitoring(false, ...) also stops local monitoring in the model before it sends;
            // the period of 1 and the empty path only matter on the enable path of that method.
            CmdResult cmdRes = SendMonitoring(false, 1, string.Empty);

            // A rejected monitoring command is logged but does not stop the method; the baud rate
            // is still restored below.
            if (cmdRes.ErrorCode != eResult.VALID)
            {
                AddDebugLog("Error when disabling monitoring on Cesium Clock", Environment.StackTrace);
            }
            // Only NO_COMM skips the rate change, since a device that gave no answer to the
            // monitoring command is not sent a further command here; a rejected reply still counts
            // as a live link.
            if (cmdRes.ErrorCode != eResult.NO_COMM)
            {
                if (!this.comm.FixedBaudRate)
                {
                    //disbale polling on serial port
                    IsPolling = true;

                    // Only the device side is reconfigured; the local port is left at its current
                    // settings, so any later use of the open port must set the local rate to
                    // match.
                    if (SendPortConfiguration(9600, 8, Parity.None, 1).ErrorCode != eResult.VALID)
                    {
                        AddDebugLog("Error when reconfiguring RS port to 9600 bauds", Environment.StackTrace);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the cached field without talking to the device; call RetrieveAccuracy or
        /// SendAccuracy first to make it current.
        /// </summary>
        public double GetMibAccuracy()
        {
            return this.Accuracy;
        }

        /// <summary>
        /// Returns the cached factory value without talking to the device; RetrieveAccuracyFactory
        /// or SendAccuracyFactory make it current.
        /// </summary>
        public double GetMibAccuracyFactory()
        {
            return this.AccuracyFactory;
        }

        /// <summary>
        /// Reads the list of active alarm ids and mirrors it into AlarmHistory for ids 0 to 39,
        /// setting the listed ones and clearing the rest.
        /// </summary>
        public override CmdResult RetrieveAlarms()
        {
            // The result starts as VALID and is replaced by CheckAnswer's result or set to
            // NO_COMM; it stays VALID when the reply passes the check but its fields cannot be
            // used, as in the null branch below.
            CmdResult cmdResult = new CmdResult("Retrieve Alarms", eResult.VALID);
            string str;

            string cmd = "ALARM;";

            LogRS(cmd);

            // With the link offline and no event yet in the history log, ALARM0; asks for a single
            // alarm only; once an event is logged, or whenever the link is online, the full ALARM;
            // request is sent.
            if (comm.IsOffline() && Model.AlarmHistory.NbAlarmEventInLog == 0)
            {
                // no need to read all the alarm if we are offline.
                // we still need to retrieve at least 1 alarm to get the eff temp in the device
                cmd = "ALARM0;";
            }

            // SendCmd returns false when no reply arrives and true with the reply in str
            // otherwise; the reply still has to pass CheckAnswer. IsPolling is passed in and then
            // cleared on both branches, so a true value set by StartPolling or Disconnect applies
            // to exactly one exchange.
            if (comm.SendCmd(cmd, out str, true, IsPolling))
            {
                IsPolling = false;

                LogRS(str);

                // Any reply, even one CheckAnswer later rejects, counts as proof that the link is
                // alive and clears the loss-of-communication state.
                SetLossOfCommunication(false);

                // CheckAnswer compares the reply with the expected echo "ALARM" and returns the
                // result to use from here on; any code other than VALID ends the method in the
                // block below after logging both command and reply.
                cmdResult = Utilities.CheckAnswer(str, "ALARM", cmdResult);

                // Check answer
                if (cmdResult.ErrorCode != eResult.VALID)
                {
                    // On a syntax error the method waits 500 ms and flushes the port so that any
                    // remaining bytes of the bad reply are discarded and not read as the answer to
                    // the next command.
                    if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }

                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str), Environment.StackTrace);
                    return cmdResult;
                }

                // Parse answer
                string[] data;
                // ParseAnswer's return value is ignored here; the null test on data below is the
                // only guard against an unparsable reply.
                Utilities.ParseAnswer(str, out data);

                if (data != null)
                {
                    // Alarm ids are handled in the range 0 to 39; the clearing loops only visit
                    // that range, so an id of 40 or more reported by the device is set in the
                    // history but never cleared by this method.
                    int size = 40;

                    // A first field of "N" means no alarm is active and every id in range is
                    // cleared. Example: fields ["N"] clear ids 0 to 39, while fields ["3","17"]
                    // set ids 3 and 17 and clear the other 38.
                    if (data[0] == "N")
                    {
                        for (int j = 0; j < size; ++j)
                            this.Model.AlarmHistory.ClearAlarm(j);
                    }
                    else
                    {
                        // idactive records which ids were reported so the second loop can clear
                        // every other id; a field that does not convert to an integer is logged
                        // and skipped, so it neither sets nor keeps any alarm.
                        List<int> idactive = new List<int>();

                        for (int i = 0; i < data.Length; i++)
                        {
                            int val = 0;
                            if (MibConvert.ConvertToInt(data[i], out val))
                            {
                                this.Model.AlarmHistory.SetAlarm(val);
                                idactive.Add(val);
                            }
                            else
                            {
                                AddDebugLog(Utilities.Format("Cannot convert Alarm Number ({0})", data[i]), Environment.StackTrace);
                            }
                        }

                        // Clearing runs after all sets, so a duplicate id in the reply only sets
                        // the same alarm twice and still keeps it active.
                        for (int i = 0; i < size; ++i)
                            if (!idactive.Contains(i))
                                this.Model.AlarmHistory.ClearAlarm(i);
                    }
                }
                else
                {
                    // A reply that parses to null leaves the alarm history untouched and the
                    // method still returns VALID; only the debug log records it.
                    AddDebugLog("Invalid parameter number in response", Environment.StackTrace);
                }
            }
            else
            {
                // No reply: IsPolling is cleared here as well, the model is marked as having lost
                // communication and NO_COMM is returned with the alarm history left as it was.
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        /// <summary>
        /// Reads the inventory record and writes slots 0 to 13 of Model.Inventory, using the labels
        /// declared in the constructor.
        /// </summary>
        public override CmdResult RetrieveInventory()
        {
            CmdResult cmdResult = new CmdResult("Retrieve Inventory", eResult.VALID);
            string str;

            string cmd = "INV;";

            LogRS(cmd);

            if (comm.SendCmd(cmd, out str, true, IsPolling))
            {
                IsPolling = false;

                LogRS(str);

                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(str, "INV", cmdResult);

                // Check answer
                if (cmdResult.ErrorCode != eResult.VALID)
                {
                    if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }

                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str), Environment.StackTrace);
                    return cmdResult;
                }

                // Parse answer
                string[] data;
                Utilities.ParseAnswer(str, out data);

                // At least 11 fields are needed for slots 0 to 10; the last three fields are
                // optional and a missing one is written as "-" instead of failing. Example: a
                // 12-field reply fills slots 0 to 11 and writes "-" to slots 12 and 13.
                if (data != null && data.Length >= 11)
                {
                    // Re-sets the slot count to 14 before writing indexes 0 to 13, matching the
                    // count declared in the constructor.
                    Model.Inventory.SetNbInfo(14);
                    Model.Inventory.SetInfo(0, "Equipment Type", data[0]);
                    Model.Inventory.SetInfo(1, "Part Number", data[1]);
                    Model.Inventory.SetInfo(2, "Serial Number", data[2]);
                    Model.Inventory.SetInfo(3, "Layout Version", data[3]);
                    Model.Inventory.SetInfo(4, "Firmware Part Number", data[4]);
                    Model.Inventory.SetInfo(5, "Firmware Version", data[5]);
                    Model.Inventory.SetInfo(6, "Test Date", data[6]);
                    Model.Inventory.SetInfo(7, "Oscillator Type", data[7]);
                    Model.Inventory.SetInfo(8, "FPGA Version", data[8]);
                    Model.Inventory.SetInfo(9, "Cesium Tube Type", data[9]);
                    Model.Inventory.SetInfo(10, "Cesium Tube Serial Number", data[10]);

                    // Set FPGA Expansion Version
                    if (data.Length >= 12)
                        Model.Inventory.SetInfo(11, "FPGA Expansion Version", data[11]);
                    else
                        Model.Inventory.SetInfo(11, "FPGA Expansion Version", "-");

                    // Only the exact string "3" is rewritten, and the change is made in the parsed
                    // array before storing, so slot 12 never receives "3".
                    if (data.Length >= 13)
                    {
                        if (data[12] == "3")
                        {
                            //change PSU layout version to a number higher than 3 
                            //3 = undefined layout version
                            //4 = layout version desirable
                            data[12] = "4";
                        }
                        Model.Inventory.SetInfo(12, "PSU Layout Version", data[12]);
                    }
                    else
                        Model.Inventory.SetInfo(12, "PSU Layout Version", "-");

                    if (data.Length >= 14)
                        Model.Inventory.SetInfo(13, "PSU Firmware Version", data[13]);
                    else
                        Model.Inventory.SetInfo(13, "PSU Firmware Version", "-");

                }
                else
                {
                    // With fewer than 11 fields nothing is written, the previous inventory stays
                    // in place and the result remains VALID; only the debug log shows the problem.
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        /// <summary>
        /// Writes one inventory field to the device with INV(n)=value; and, once the device answers
        /// OK, into the matching Model.Inventory slot; the call is only acted on in production user
        /// mode.
        /// </summary>
        public CmdResult SendInventory(eInventoryName name, string str)
        {
            CmdResult cmdResult = new CmdResult("Send Inventory", eResult.VALID);

            // Outside production mode nothing is sent and the model is untouched, yet the returned
            // code is VALID; only the debug log records the refusal.
            if (UserMode != eUserMode.USERMODE_PRODUCTION)
            {
                AddDebugLog("Invalid call in non production mode", Environment.StackTrace);
                cmdResult.ErrorCode = eResult.VALID;
                return cmdResult;
            }

            // A null value is refused before the switch, because most cases below read str.Length.
            if (str == null)
            {
                AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.BAD_PARAM;
                return cmdResult;
            }

            string name_str = string.Empty;

            // Each name picks the field index used in the command and a permitted length. Example:
            // SerialNumber with "12345" gives name_str "2" and passes the 1 to 5 check, while
            // "123456" sets BAD_PARAM. A failing check does not leave the switch early; the
            // combined test after it returns before anything is sent.
            switch (name)
            {
                case eInventoryName.Name:
                    name_str = "0";
                    if (str.Length < 1 || str.Length > 10)
                        cmdResult.ErrorCode = eResult.BAD_PARAM;
                    break;

                // ArticleNumber has no length check, so any non-null value, including an empty
                // string, is sent as given.
                case eInventoryName.ArticleNumber:
                    name_str = "1";
                    break;

                case eInventoryName.SerialNumber:
                    name_str = "2";
                    if (str.Length < 1 || str.Length > 5)
                        cmdResult.ErrorCode = eResult.BAD_PARAM;
                    break;

                case eInventoryName.LayoutVersion:
                    name_str = "3";
                    if (str.Length < 1 || str.Length > 2)
                        cmdResult.ErrorCode = eResult.BAD_PARAM;
                    break;

                case eInventoryName.FirmwareArticleNumber:
                    name_str = "4";
                    if (str.Length < 1 || str.Length > 7)
                        cmdResult.ErrorCode = eResult.BAD_PARAM;
                    break;

                case eInventoryName.FirmwareVersion:
                    name_str = "5";
                    if (str.Length < 1 || str.Length > 6)
                        cmdResult.ErrorCode = eResult.BAD_PARAM;
                    break;

                case eInventoryName.DateOfTest:
                    name_str = "6";
                    if (str.Length < 1 || str.Length > 10)
                        cmdResult.ErrorCode = eResult.BAD_PARAM;
                    break;

                case eInventoryName.OscillatorType:
                    name_str = "7";
                    if (str.Length < 1 || str.Length > 10)
                        cmdResult.ErrorCode = eResult.BAD_PARAM;
                    break;

                case eInventoryName.FPGAVersion:
                    name_str = "8";
                    if (str.Length < 1 || str.Length > 4)
                        cmdResult.ErrorCode = eResult.BAD_PARAM;
                    break;

                // The tube type must be one of five fixed seven-character codes; both the length
                // test and the list test give BAD_PARAM on failure, and either one alone is enough
                // to refuse the value.
                case eInventoryName.CesiumType:
                    name_str = "9";

                    if (str.Length != 7)
                        cmdResult.ErrorCode = eResult.BAD_PARAM;

                    if (str != "A011194" && str != "A015096" && str != "A015356" && str != "A015754" && str != "A016282")
                        cmdResult.ErrorCode = eResult.BAD_PARAM;

                    break;

                case eInventoryName.CesiumSerialNumber:
                    name_str = "10";

                    if (str.Length < 1 || str.Length > 10)
                        cmdResult.ErrorCode = eResult.BAD_PARAM;
                    break;

                // Any name not listed above is refused, so only these 11 fields can be written;
                // slots 11 to 13 (FPGA expansion and PSU data) are read-only through this class.
                default:
                    cmdResult.ErrorCode = eResult.BAD_PARAM;
                    break;
            }

            // The null part of this test cannot be true here because null was refused earlier; the
            // test acts on the code left by the switch.
            if (str == null || cmdResult.ErrorCode != eResult.VALID)
            {
                AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.BAD_PARAM;
                return cmdResult;
            }

            string str_answer;
            // Example: SerialNumber with "12345" produces "INV(2)=12345;".
            string cmd = Utilities.Format("INV({0})={1};", name_str, str);

            LogRS(cmd);

            if (comm.SendCmd(cmd, out str_answer, true, IsPolling))
            {
                IsPolling = false;

                LogRS(str_answer);

                SetLossOfCommunication(false);

                // Write commands expect the StrMsg.Ok reply rather than an echo of the command
                // name, unlike the queries.
                cmdResult = Utilities.CheckAnswer(str_answer, StrMsg.Ok, cmdResult);

                // Check answer
                if (cmdResult.ErrorCode == eResult.VALID)
                {
                    // The model slot is chosen from name.GetHashCode() minus one and labelled to
                    // match the constructor's list; a result outside 0 to 10 updates nothing,
                    // though the device has already accepted the value.
                    switch (name.GetHashCode() - 1)
                    {
                        case 0:
                            Model.Inventory.SetInfo(name.GetHashCode() - 1, "Equipment Type", str);
                            break;
                        case 1:
                            Model.Inventory.SetInfo(name.GetHashCode() - 1, "Part Number", str);
                            break;
                        case 2:
                            Model.Inventory.SetInfo(name.GetHashCode() - 1, "Serial Number", str);
                            break;
                        case 3:
                            Model.Inventory.SetInfo(name.GetHashCode() - 1, "Layout Version", str);
                            break;
                        case 4:
                            Model.Inventory.SetInfo(name.GetHashCode() - 1, "Firmware Part Number", str);
                            break;
                        case 5:
                            Model.Inventory.SetInfo(name.GetHashCode() - 1, "Firmware Version", str);
                            break;
                        case 6:
                            Model.Inventory.SetInfo(name.GetHashCode() - 1, "Test Date", str);
                            break;
                        case 7:
                            Model.Inventory.SetInfo(name.GetHashCode() - 1, "Oscillator Type", str);
                            break;
                        case 8:
                            Model.Inventory.SetInfo(name.GetHashCode() - 1, "FPGA Version", str);
                            break;
                        case 9:
                            Model.Inventory.SetInfo(name.GetHashCode() - 1, "Cesium Tube Type", str);
                            break;
                        case 10:
                            Model.Inventory.SetInfo(name.GetHashCode() - 1, "Cesium Tube Serial Number", str);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // If the device rejects the value the model keeps its previous inventory
                    // entry, and the rejected exchange is logged.
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str_answer), Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        /// <summary>
        /// Reads six status fields: three LED states, the states of inputs 1 and 2, and the boot
        /// state, and refreshes the view once if any of them changed.
        /// </summary>
        public override CmdResult RetrieveStatus()
        {
            CmdResult cmdResult = new CmdResult("Retrieve Status", eResult.VALID);
            string str;

            string cmd = "STATUS;";

            LogRS(cmd);

            if (comm.SendCmd(cmd, out str, true, IsPolling))
            {
                IsPolling = false;

                LogRS(str);

                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(str, "STATUS", cmdResult);

                // Check answer
                if (cmdResult.ErrorCode != eResult.VALID)
                {
                    if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }

                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str), Environment.StackTrace);
                    return cmdResult;
                }

                // Parse answer
                string[] data;
                Utilities.ParseAnswer(str, out data);

                // Six fields are required because indexes 0 to 5 are read below without further
                // checks.
                if (data != null && data.Length >= 6)
                {
                    bool hasData = false;
                    int i = 0;
                    eLedState ledstate;
                    eInputOpState inputstate;

                    i = 0;
                    // ConvertWithDefault turns the text into an eLedState and falls back to
                    // LED_INVALID when it cannot, so an unreadable LED field still overwrites the
                    // stored state.
                    ledstate = Utilities.ConvertWithDefault<eLedState>(data[i], eLedState.LED_INVALID);
                    if (Model.SetLedState(0, ledstate))
                        hasData = true;

                    i = 1;
                    ledstate = Utilities.ConvertWithDefault<eLedState>(data[i], eLedState.LED_INVALID);
                    if (Model.SetLedState(1, ledstate))
                        hasData = true;

                    i = 2;
                    ledstate = Utilities.ConvertWithDefault<eLedState>(data[i], eLedState.LED_INVALID);
                    if (Model.SetLedState(2, ledstate))
                        hasData = true;

                    // Input fields map OK, DIS and AL to AVAILABLE, DISABLED and ALARM, and
                    // anything else to UNKNOWN. data[3] goes to input 1 and data[4] to input 2, so
                    // inputs are numbered from 1 while the LEDs above are numbered from 0.
                    if (data[3] == "OK")
                    {
                        inputstate = eInputOpState.AVAILABLE;
                    }
                    else if (data[3] == "DIS")
                    {
                        inputstate = eInputOpState.DISABLED;
                    }
                    else if (data[3] == "AL")
                    {
                        inputstate = eInputOpState.ALARM;
                    }
                    else
                    {
                        inputstate = eInputOpState.UNKNOWN;
                    }
                    if (Model.InOut.SetInputOpState(1, inputstate))
                        hasData = true;

                    if (data[4] == "OK")
                    {
                        inputstate = eInputOpState.AVAILABLE;
                    }
                    else if (data[4] == "DIS")
                    {
                        inputstate = eInputOpState.DISABLED;
                    }
                    else if (data[4] == "AL")
                    {
                        inputstate = eInputOpState.ALARM;
                    }
                    else
                    {
                        inputstate = eInputOpState.UNKNOWN;
                    }
                    if (Model.InOut.SetInputOpState(2, inputstate))
                        hasData = true;

                    // Precondition: Model must be a Model3230B; the as cast yields null otherwise
                    // and the next call throws NullReferenceException. The same cast is used by
                    // every method below that reaches boot, battery, PSU, PPS, buzzer, frequency
                    // or monitoring state.
                    Model3230B model3230B = Model as Model3230B;
                    switch (data[5])
                    {
                        case "WARMUP":
                            if (model3230B.SetBootState(eBootState.Warmup))
                                hasData = true;
                            break;

                        case "LOCKED":
                            if (model3230B.SetBootState(eBootState.Locked))
                                hasData = true;
                            break;

                        case "STANDBY":
                            if (model3230B.SetBootState(eBootState.StandBy))
                                hasData = true;
                            break;

                        default:
                            // An unrecognised boot state is stored as StandBy, the same as an
                            // explicit STANDBY, so the two cannot be told apart in the model.
                            if (model3230B.SetBootState(eBootState.StandBy))
                                hasData = true;
                            break;
                    }

                    // hasData records whether any setter returned true, so the view is refreshed
                    // once for the whole reply rather than once per field, and not at all when
                    // nothing changed.
                    if (hasData)
                        SetUpdateView();
                }
                else
                {
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        /// <summary>
        /// Reads the state-machine text and stores its first field in the model's StateMachine
        /// property; the expected echo is "STATE", not the full command name.
        /// </summary>
        public CmdResult RetrieveStateMachine()
        {
            CmdResult cmdResult = new CmdResult("Retrieve State Machine", eResult.VALID);
            string str;

            string cmd = "STATE_MACHINE;";

            LogRS(cmd);

            if (comm.SendCmd(cmd, out str, true, IsPolling))
            {
                IsPolling = false;

                LogRS(str);

                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(str, "STATE", cmdResult);

                // Check answer
                if (cmdResult.ErrorCode != eResult.VALID)
                {
                    if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }

                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str), Environment.StackTrace);
                    return cmdResult;
                }

                // Parse answer
                string[] data;
                Utilities.ParseAnswer(str, out data);

                // Two fields are required although only the first is stored.
                if (data != null && data.Length >= 2)
                {
                    Model3230B model3230B = Model as Model3230B;
                    // The view is refreshed only when the new text differs from the stored one,
                    // the same change-only rule the setter-based methods follow.
                    if (model3230B.StateMachine != data[0])
                    {
                        model3230B.StateMachine = data[0];
                        SetUpdateView();
                    }
                }
                else
                {
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        /// <summary>
        /// Sends RESTART(C); for a cold restart with factory settings or RESTART(W); for a warm
        /// one, and on success rebuilds the link at 9600 baud and restarts polling; the result name
        /// tells the two cases apart in logs.
        /// </summary>
        public override CmdResult Restart(bool cold)
        {
            CmdResult cmdResult;
            if (cold)
                cmdResult = new CmdResult("Cold Restart (factory settings)", eResult.VALID);
            else
                cmdResult = new CmdResult("Warm Restart", eResult.VALID);

            string cmd;
            if (cold)
                cmd = "RESTART(C);";
            else
                cmd = "RESTART(W);";


            string str;

            // The third SendCmd argument is false here, unlike in the queries, and str is never
            // read afterwards; the command counts as accepted as soon as SendCmd returns true,
            // with no CheckAnswer step.
            if (comm.SendCmd(cmd, out str, false, IsPolling))
            {
                IsPolling = false;

                SetLossOfCommunication(false);
                // Order matters: polling stops before the port closes so no poll runs on a closed
                // port, the 3 second pause lets the device restart before the port is reopened,
                // and the port comes back at 9600 baud, 8 data bits, no parity before polling
                // starts again.
                StopPolling();
                comm.CloseConnection();
                Thread.Sleep(3000); // Wait 3 seconds before reopening the communication
                comm.SetComPort(comm.ComPort, 9600, 8, Parity.None);
                comm.OpenConnection();
                (this as CommonMib).StartPolling(false);
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        #endregion

        /// <summary>
        /// Sends STANDBY; and on success rebuilds the link exactly as Restart does: stop polling,
        /// close, wait 3 seconds, reopen at 9600 baud and restart polling; no reply text is
        /// checked.
        /// </summary>
        public CmdResult SendStandby()
        {
            CmdResult cmdResult = new CmdResult("Send Standby", eResult.VALID);

            string cmd = "STANDBY;";

            string str;

            if (comm.SendCmd(cmd, out str, false, IsPolling))
            {
                IsPolling = false;

                SetLossOfCommunication(false);
                StopPolling();
                comm.CloseConnection();
                Thread.Sleep(3000); // Wait 3 seconds before reopening the communication
                comm.SetComPort(comm.ComPort, 9600, 8, Parity.None);
                comm.OpenConnection();
                (this as CommonMib).StartPolling(false);
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        #region Output Management

        /// <summary>
        /// Reads the signal type of one output and stores it in Model.Expansion for that card and
        /// output.
        /// </summary>
        public CmdResult RetrieveExpansionOutputType(int card, int output)
        {
            CmdResult cmdResult = new CmdResult("Retrieve Output Type", eResult.VALID);
            string str;

            string cmd = string.Format("OUTPUT_TYPE({0},{1});", card, output);

            LogRS(cmd);

            if (comm.SendCmd(cmd, out str, true, IsPolling))
            {
                IsPolling = false;

                LogRS(str);

                SetLossOfCommunication(false);

                // The expected echo is the command without its trailing semicolon; for card 1,
                // output 2 that is "OUTPUT_TYPE(1,2)".
                cmdResult = Utilities.CheckAnswer(str, cmd.Substring(0, cmd.Length - 1), cmdResult);

                // Check answer
                if (cmdResult.ErrorCode != eResult.VALID)
                {
                    if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }

                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str), Environment.StackTrace);
                    return cmdResult;
                }

                // Parse answer
                string[] data;
                Utilities.ParseAnswer(str, out data);

                if (data != null && data.Length >= 1)
                {
                    eOutputType type;

                    // Recognised type strings are E1, T1, 2048KHZ, PPS and 10MHZ; any other text
                    // is stored as UNDEF rather than rejected.
                    if (data[0] == "E1")
                    {
                        type = eOutputType.E1;
                    }
                    else if (data[0] == "T1")
                    {
                        type = eOutputType.T1;
                    }
                    else if (data[0] == "2048KHZ")
                    {
                        type = eOutputType.KHZ2048;
                    }
                    else if (data[0] == "PPS")
                    {
                        type = eOutputType.PPS;
                    }
                    else if (data[0] == "10MHZ")
                    {
                        type = eOutputType.MHZ10;
                    }
                    else
                    {
                        type = eOutputType.UNDEF;
                    }

                    // The type is stored in Model.Expansion for every card number, including 0;
                    // the squelch methods, by contrast, send card 0 to Model.InOut.
                    if (Model.Expansion.SetOutputType(card, output, type))
                        SetUpdateView();
                }
                else
                {
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        /// <summary>
        /// Maps the enum back to the device strings and writes it; UNDEF or any other value returns
        /// BAD_PARAM without sending and without a debug log entry.
        /// </summary>
        public CmdResult SendExpansionOutputType(int card, int output, eOutputType type)
        {
            CmdResult cmdResult = new CmdResult("Send Output Type", eResult.VALID);
            string str_answer;

            string str_type = string.Empty;

            switch (type)
            {
                case eOutputType.E1:
                    str_type = "E1";
                    break;
                case eOutputType.KHZ2048:
                    str_type = "2048KHZ";
                    break;
                case eOutputType.MHZ10:
                    str_type = "10MHZ";
                    break;
                case eOutputType.PPS:
                    str_type = "PPS";
                    break;
                case eOutputType.T1:
                    str_type = "T1";
                    break;
                default:
                    cmdResult.ErrorCode = eResult.BAD_PARAM;
                    return cmdResult;
            }

            // Example: card 1, output 3, KHZ2048 produces "OUTPUT_TYPE(1,3)=2048KHZ;".
            string cmd = Utilities.Format("OUTPUT_TYPE({0},{1})={2};", card, output, str_type);

            LogRS(cmd);
            if (comm.SendCmd(cmd, out str_answer, true, IsPolling))
            {
                IsPolling = false;

                LogRS(str_answer);

                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(str_answer, StrMsg.Ok, cmdResult);

                // Check answer
                if (cmdResult.ErrorCode == eResult.VALID)
                {
                    // The expansion model is updated only after the device answers OK, so a
                    // refused type leaves the stored type unchanged.
                    if (Model.Expansion.SetOutputType(card, output, type))
                        SetUpdateView();
                }
                else
                {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str_answer), Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        /// <summary>
        /// Set type of an output id
        /// </summary>
        /// <param name="output"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public override CmdResult SendOutputType(int output, eFreqType type)
        {
            // Sets the type of an output on the base unit: it uses the same OUTPUT_TYPE command
            // with card fixed at 0, takes a frequency list of its own, and on OK stores the type
            // in Model.InOut instead of Model.Expansion.
            CmdResult cmdResult = new CmdResult("Send Output Type", eResult.VALID);
            string str_answer;

            string str_type = string.Empty;

            // Five frequencies are accepted and any other eFreqType returns BAD_PARAM before
            // anything is sent. Example: output 2 with FREQ_5MHZ produces
            // "OUTPUT_TYPE(0,2)=5MHZ;".
            switch (type)
            {
                case eFreqType.FREQ_1PPS:
                    str_type = "1PPS";
                    break;
                case eFreqType.FREQ_100KHZ:
                    str_type = "100KHZ";
                    break;
                case eFreqType.FREQ_1MHZ:
                    str_type = "1MHZ";
                    break;
                case eFreqType.FREQ_5MHZ:
                    str_type = "5MHZ";
                    break;
                case eFreqType.FREQ_10MHZ:
                    str_type = "10MHZ";
                    break;
                default:
                    cmdResult.ErrorCode = eResult.BAD_PARAM;
                    return cmdResult;
            }

            string cmd = Utilities.Format("OUTPUT_TYPE({0},{1})={2};", 0, output, str_type);

            LogRS(cmd);
            if (comm.SendCmd(cmd, out str_answer, true, IsPolling))
            {
                IsPolling = false;

                LogRS(str_answer);

                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(str_answer, StrMsg.Ok, cmdResult);

                // Check answer
                if (cmdResult.ErrorCode == eResult.VALID)
                {
                    if (Model.InOut.SetOutputType(output, type))
                        SetUpdateView();
                }
                else
                {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str_answer), Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        /// <summary>
        /// Reads whether one output is squelched and stores the result in the base-unit or
        /// expansion model depending on the card number.
        /// </summary>
        public CmdResult RetrieveOutputSquelch(int card, int output)
        {
            CmdResult cmdResult = new CmdResult("Retrieve Output Squelch", eResult.VALID);
            string str;

            string cmd = string.Format("OUTPUT_SQ({0},{1});", card, output);

            LogRS(cmd);

            if (comm.SendCmd(cmd, out str, true, IsPolling))
            {
                IsPolling = false;

                LogRS(str);

                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(str, cmd.Substring(0, cmd.Length - 1), cmdResult);

                // Check answer
                if (cmdResult.ErrorCode != eResult.VALID)
                {
                    if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }

                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str), Environment.StackTrace);
                    return cmdResult;
                }

                // Parse answer
                string[] data;
                Utilities.ParseAnswer(str, out data);

                if (data != null && data.Length >= 1)
                {
                    eOnOff squelch;

                    // ON and OFF map directly; any other text is stored as UNDEF rather than
                    // rejected, and still overwrites the previous value.
                    if (data[0] == "ON")
                    {
                        squelch = eOnOff.ON;
                    }
                    else if (data[0] == "OFF")
                    {
                        squelch = eOnOff.OFF;
                    }
                    else
                    {
                        squelch = eOnOff.UNDEF;
                    }


                    // Card 0 is the base unit and goes to Model.InOut, where the output index
                    // alone identifies the output; every other card number goes to Model.Expansion
                    // with both card and output.
                    if (card == 0)
                    {
                        if (Model.InOut.SetOutputSquelch(output, squelch))
                            SetUpdateView();
                    }
                    else
                    {
                        if (Model.Expansion.SetOutputSquelch(card, output, squelch))
                            SetUpdateView();
                    }
                }
                else
                {
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        /// <summary>
        /// Every value other than ON, including UNDEF, is sent as OFF, but on success the model
        /// receives the caller's value unchanged, so an UNDEF request is stored as UNDEF.
        /// </summary>
        public CmdResult SendOutputSquelch(int card, int output, eOnOff squelch)
        {
            CmdResult cmdResult = new CmdResult("Send Output Squelch", eResult.VALID);
            string str_answer;

            string cmd;
            if (squelch == eOnOff.ON)
            {
                cmd = Utilities.Format("OUTPUT_SQ({0},{1})=ON;", card, output);
            }
            else
            {
                cmd = Utilities.Format("OUTPUT_SQ({0},{1})=OFF;", card, output);
            }

            LogRS(cmd);

            if (comm.SendCmd(cmd, out str_answer, true, IsPolling))
            {
                IsPolling = false;

                LogRS(str_answer);

                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(str_answer, StrMsg.Ok, cmdResult);

                // Check answer
                if (cmdResult.ErrorCode == eResult.VALID)
                {
                    // Same routing as RetrieveOutputSquelch: card 0 updates Model.InOut, any other
                    // card updates Model.Expansion.
                    if (card == 0)
                    {
                        if (Model.InOut.SetOutputSquelch(output, squelch))
                            SetUpdateView();
                    }
                    else
                    {
                        if (Model.Expansion.SetOutputSquelch(card, output, squelch))
                            SetUpdateView();
                    }
                }
                else
                {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str_answer), Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        /// <summary>
        /// Reads the ten E1 settings of one expansion output, in the order coding, CRC, framing,
        /// AIS, Sa4 to Sa8 and idle code, and copies each into Model.Expansion.
        /// </summary>
        public CmdResult RetrieveOutputE1(int card, int output)
        {
            CmdResult cmdResult = new CmdResult("Retrieve Output E1", eResult.VALID);
            string str;

            string cmd = string.Format("OUTPUT_E1({0},{1});", card, output);

            LogRS(cmd);

            if (comm.SendCmd(cmd, out str, true, IsPolling))
            {
                IsPolling = false;

                LogRS(str);

                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(str, cmd.Substring(0, cmd.Length - 1), cmdResult);

                // Check answer
                if (cmdResult.ErrorCode != eResult.VALID)
                {
                    if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }

                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str), Environment.StackTrace);
                    return cmdResult;
                }

                // Parse answer
                string[] data;
                Utilities.ParseAnswer(str, out data);

                if (data != null && data.Length >= 1)
                {
                    bool hasData = false;
                    eCode code;
                    eOnOff crc;
                    eFrame frame;
                    eOnOff ais;
                    eSaBit sa41;
                    eSaBit sa51;
                    eSaBit sa61;
                    eSaBit sa71;
                    eSaBit sa81;
                    int idleCode;

                    // Set AMI/HDB3 Coding
                    if (data[0] == "AMI")
                    {
                        code = eCode.AMI;
                    }
                    else if (data[0] == "HDB3")
                    {
                        code = eCode.HDB3;
                    }
                    else
                    {
                        code = eCode.UNDEF;
                    }
                    // Each setter is called even for UNDEF, so unrecognised text replaces the
                    // stored setting; hasData only tracks whether any setter reported a change.
                    if (Model.Expansion.SetCode(card, output, code))
                        hasData = true;

                    // Set CRC Checking
                    if (data[1] == "CRC_ON")
                    {
                        crc = eOnOff.ON;
                    }
                    else if (data[1] == "CRC_OFF")
                    {
                        crc = eOnOff.OFF;
                    }
                    else
                    {
                        crc = eOnOff.UNDEF;
                    }
                    if (Model.Expansion.SetCrc(card, output, crc))
                        hasData = true;

                    // Set Frame Type
                    if (data[2] == "CAS")
                    {
                        frame = eFrame.CAS;
                    }
                    else if (data[2] == "CCS")
                    {
                        frame = eFrame.CCS;
                    }
                    else
                    {
                        frame = eFrame.UNDEF;
                    }
                    if (Model.Expansion.SetFrame(card, output, frame))
                        hasData = true;

                    // Set AIS On/Off
                    if (data[3] == "AIS_ON")
                    {
                        ais = eOnOff.ON;
                    }
                    else if (data[3] == "AIS_OFF")
                    {
                        ais = eOnOff.OFF;
                    }
                    else
                    {
                        ais = eOnOff.UNDEF;
                    }
                    if (Model.Expansion.SetAis(card, output, ais))
                        hasData = true;

                    // Set Sa4
                    if (data[4] == "SSM")
                    {
                        sa41 = eSaBit.SSM;
                    }
                    else if (data[4] == "ON")
                    {
                        sa41 = eSaBit.ON;
                    }
                    else if (data[4] == "OFF")
                    {
                        sa41 = eSaBit.OFF;
                    }
                    else
                    {
                        sa41 = eSaBit.UNDEF;
                    }
                    // Sa4 to Sa8 are read from fields 4 to 8 in that order; each accepts SSM, ON
                    // or OFF and stores UNDEF for anything else.
                    if (Model.Expansion.SetSa4(card, output, sa41))
                        hasData = true;

                    // Set Sa5
                    if (data[5] == "SSM")
                    {
                        sa51 = eSaBit.SSM;
                    }
                    else if (data[5] == "ON")
                    {
                        sa51 = eSaBit.ON;
                    }
                    else if (data[5] == "OFF")
                    {
                        sa51 = eSaBit.OFF;
                    }
                    else
                    {
                        sa51 = eSaBit.UNDEF;
                    }
                    if (Model.Expansion.SetSa5(card, output, sa51))
                        hasData = true;

                    // Set Sa6
                    if (data[6] == "SSM")
                    {
                        sa61 = eSaBit.SSM;
                    }
                    else if (data[6] == "ON")
                    {
                        sa61 = eSaBit.ON;
                    }
                    else if (data[6] == "OFF")
                    {
                        sa61 = eSaBit.OFF;
                    }
                    else
                    {
                        sa61 = eSaBit.UNDEF;
                    }
                    if (Model.Expansion.SetSa6(card, output, sa61))
                        hasData = true;

                    // Set Sa7
                    if (data[7] == "SSM")
                    {
                        sa71 = eSaBit.SSM;
                    }
                    else if (data[7] == "ON")
                    {
                        sa71 = eSaBit.ON;
                    }
                    else if (data[7] == "OFF")
                    {
                        sa71 = eSaBit.OFF;
                    }
                    else
                    {
                        sa71 = eSaBit.UNDEF;
                    }
                    if (Model.Expansion.SetSa7(card, output, sa71))
                        hasData = true;

                    // Set Sa8
                    if (data[8] == "SSM")
                    {
                        sa81 = eSaBit.SSM;
                    }
                    else if (data[8] == "ON")
                    {
                        sa81 = eSaBit.ON;
                    }
                    else if (data[8] == "OFF")
                    {
                        sa81 = eSaBit.OFF;
                    }
                    else
                    {
                        sa81 = eSaBit.UNDEF;
                    }
                    if (Model.Expansion.SetSa8(card, output, sa81))
                        hasData = true;

                    // Set Idle Code
                    if (MibConvert.ConvertToInt(data[9], out idleCode))
                    {
                        // The idle code is the only numeric field; when it fails to convert the
                        // stored idle code is left as it was instead of being reset.
                        if (Model.Expansion.SetIdleCode(card, output, idleCode))
                            hasData = true;
                    }

                    if (hasData)
                        SetUpdateView();
                }
                else
                {
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        /// <summary>
        /// Builds the full E1 setting list in one command. Each choice sends the named option and
        /// uses the other for every remaining value, so UNDEF goes out as HDB3, CRC_OFF, CCS,
        /// AIS_OFF or OFF. Example: card 1, output 2, AMI, CRC on, CAS, AIS off, Sa4 SSM, Sa5 to
        /// Sa8 OFF, idle 85 gives "OUTPUT_E1(1,2)=AMI,CRC_ON,CAS,AIS_OFF,SSM,OFF,OFF,OFF,OFF,85;".
        /// </summary>
        public CmdResult SendOutputE1(int card, int output, eCode code, eOnOff crc, eFrame frame, eOnOff ais, eSaBit sa4, eSaBit sa5, eSaBit sa6, eSaBit sa7, eSaBit sa8, int idleCode)
        {
            CmdResult cmdResult = new CmdResult("Send Output E1", eResult.VALID);
            string str_answer;

            StringBuilder sb = new StringBuilder();
            sb.Append(string.Format("OUTPUT_E1({0},{1})=", card, output));

            if (code == eCode.AMI)
            {
                sb.Append("AMI,");
            }
            else
            {
                sb.Append("HDB3,");
            }

            if (crc == eOnOff.ON)
            {
                sb.Append("CRC_ON,");
            }
            else
            {
                sb.Append("CRC_OFF,");
            }

            if (frame == eFrame.CAS)
            {
                sb.Append("CAS,");
            }
            else
            {
                sb.Append("CCS,");
            }

            if (ais == eOnOff.ON)
            {
                sb.Append("AIS_ON,");
            }
            else
            {
                sb.Append("AIS_OFF,");
            }

            if (sa4 == eSaBit.SSM)
            {
                sb.Append("SSM,");
            }
            else if (sa4 == eSaBit.ON)
            {
                sb.Append("ON,");
            }
            else
            {
                sb.Append("OFF,");
            }

            if (sa5 == eSaBit.SSM)
            {
                sb.Append("SSM,");
            }
            else if (sa5 == eSaBit.ON)
            {
                sb.Append("ON,");
            }
            else
            {
                sb.Append("OFF,");
            }

            if (sa6 == eSaBit.SSM)
            {
                sb.Append("SSM,");
            }
            else if (sa6 == eSaBit.ON)
            {
                sb.Append("ON,");
            }
            else
            {
                sb.Append("OFF,");
            }

            if (sa7 == eSaBit.SSM)
            {
                sb.Append("SSM,");
            }
            else if (sa7 == eSaBit.ON)
            {
                sb.Append("ON,");
            }
            else
            {
                sb.Append("OFF,");
            }

            if (sa8 == eSaBit.SSM)
            {
                sb.Append("SSM,");
            }
            else if (sa8 == eSaBit.ON)
            {
                sb.Append("ON,");
            }
            else
            {
                sb.Append("OFF,");
            }

            // The idle code is written as a plain decimal and closes the command, so it carries
            // the terminating semicolon.
            sb.Append(string.Format("{0};", idleCode));

            string cmd = sb.ToString();

            LogRS(cmd);

            if (comm.SendCmd(cmd, out str_answer, true, IsPolling))
            {
                IsPolling = false;

                LogRS(str_answer);

                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(str_answer, StrMsg.Ok, cmdResult);

                // Check answer
                if (cmdResult.ErrorCode == eResult.VALID)
                {
                    // On OK the model receives the caller's arguments, not the strings actually
                    // sent, so an UNDEF argument is stored as UNDEF even though the device
                    // received the fallback option.
                    bool hasData = false;
                    if (Model.Expansion.SetCode(card, output, code))
                        hasData = true;
                    if (Model.Expansion.SetCrc(card, output, crc))
                        hasData = true;
                    if (Model.Expansion.SetFrame(card, output, frame))
                        hasData = true;
                    if (Model.Expansion.SetAis(card, output, ais))
                        hasData = true;
                    if (Model.Expansion.SetSa4(card, output, sa4))
                        hasData = true;
                    if (Model.Expansion.SetSa5(card, output, sa5))
                        hasData = true;
                    if (Model.Expansion.SetSa6(card, output, sa6))
                        hasData = true;
                    if (Model.Expansion.SetSa7(card, output, sa7))
                        hasData = true;
                    if (Model.Expansion.SetSa8(card, output, sa8))
                        hasData = true;
                    if (Model.Expansion.SetIdleCode(card, output, idleCode))
                        hasData = true;

                    if (hasData)
                        SetUpdateView();
                }
                else
                {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str_answer), Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        /// <summary>
        /// Reads the four T1 settings of one expansion output: coding (AMI or B8ZS), framing (ESF
        /// or D4), AIS and idle code, and stores each in Model.Expansion.
        /// </summary>
        public CmdResult RetrieveOutputT1(int card, int output)
        {
            CmdResult cmdResult = new CmdResult("Retrieve Output T1", eResult.VALID);
            string str;

            string cmd = string.Format("OUTPUT_T1({0},{1});", card, output);

            LogRS(cmd);

            if (comm.SendCmd(cmd, out str, true, IsPolling))
            {
                IsPolling = false;

                LogRS(str);

                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(str, cmd.Substring(0, cmd.Length - 1), cmdResult);

                // Check answer
                if (cmdResult.ErrorCode != eResult.VALID)
                {
                    if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }

                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str), Environment.StackTrace);
                    return cmdResult;
                }

                // Parse answer
                string[] data;
                Utilities.ParseAnswer(str, out data);

                // Four fields are required because indexes 0 to 3 are read below.
                if (data != null && data.Length >= 4)
                {
                    bool hasData = false;
                    eCode code;
                    eFrame frame;
                    eOnOff ais;
                    int idlecode;

                    // Set AMI/HDB3 Coding
                    if (data[0] == "AMI")
                    {
                        code = eCode.AMI;
                    }
                    else if (data[0] == "B8ZS")
                    {
                        code = eCode.B8ZS;
                    }
                    else
                    {
                        code = eCode.UNDEF;
                    }
                    // As with E1, unrecognised coding, framing or AIS text is stored as UNDEF,
                    // while an unconvertible idle code leaves the stored idle code unchanged.
                    if (Model.Expansion.SetCode(card, output, code))
                        hasData = true;

                    // Set Frame Type
                    if (data[1] == "ESF")
                    {
                        frame = eFrame.ESF;
                    }
                    else if (data[1] == "D4")
                    {
                        frame = eFrame.D4;
                    }
                    else
                    {
                        frame = eFrame.UNDEF;
                    }
                    if (Model.Expansion.SetFrame(card, output, frame))
                        hasData = true;

                    // Set AIS On/Off
                    if (data[2] == "AIS_ON")
                    {
                        ais = eOnOff.ON;
                    }
                    else if (data[2] == "AIS_OFF")
                    {
                        ais = eOnOff.OFF;
                    }
                    else
                    {
                        ais = eOnOff.UNDEF;
                    }
                    if (Model.Expansion.SetAis(card, output, ais))
                        hasData = true;

                    // Set Idle Code
                    if (MibConvert.ConvertToInt(data[3], out idlecode))
                    {
                        if (Model.Expansion.SetIdleCode(card, output, idlecode))
                            hasData = true;
                    }

                    if (hasData)
                        SetUpdateView();
                }
                else
                {
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        /// <summary>
        /// Builds the T1 setting list; fallbacks are B8ZS, D4 and AIS_OFF for any value not
        /// explicitly matched. Example: card 2, output 1, AMI, ESF, AIS on, idle 0 gives
        /// "OUTPUT_T1(2,1)=AMI,ESF,AIS_ON,0;". On OK the model receives the caller's arguments.
        /// </summary>
        public CmdResult SendOutputT1(int card, int output, eCode code, eFrame frame, eOnOff ais, int idleCode)
        {
            CmdResult cmdResult = new CmdResult("Send Output T1", eResult.VALID);
            string str_answer;

            StringBuilder sb = new StringBuilder();
            sb.Append(string.Format("OUTPUT_T1({0},{1})=", card, output));

            if (code == eCode.AMI)
            {
                sb.Append("AMI,");
            }
            else
            {
                sb.Append("B8ZS,");
            }

            if (frame == eFrame.ESF)
            {
                sb.Append("ESF,");
            }
            else
            {
                sb.Append("D4,");
            }

            if (ais == eOnOff.ON)
            {
                sb.Append("AIS_ON,");
            }
            else
            {
                sb.Append("AIS_OFF,");
            }

            sb.Append(string.Format("{0};", idleCode));

            string cmd = sb.ToString();

            LogRS(cmd);

            if (comm.SendCmd(cmd, out str_answer, true, IsPolling))
            {
                IsPolling = false;

                LogRS(str_answer);

                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(str_answer, StrMsg.Ok, cmdResult);

                // Check answer
                if (cmdResult.ErrorCode == eResult.VALID)
                {
                    bool hasData = false;
                    if (Model.Expansion.SetCode(card, output, code))
                        hasData = true;
                    if (Model.Expansion.SetFrame(card, output, frame))
                        hasData = true;
                    if (Model.Expansion.SetAis(card, output, ais))
                        hasData = true;
                    if (Model.Expansion.SetIdleCode(card, output, idleCode))
                        hasData = true;

                    if (hasData)
                        SetUpdateView();
                }
                else
                {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str_answer), Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        /// <summary>
        /// Reads the SSM mode and, when the mode is on, the quality level, and stores both in
        /// Model.Expansion.
        /// </summary>
        public CmdResult RetrieveSSMMode()
        {
            CmdResult cmdResult = new CmdResult("Retrieve SSM Mode", eResult.VALID);
            string str;

            string cmd = "SSM_MODE;";

            LogRS(cmd);

            if (comm.SendCmd(cmd, out str, true, IsPolling))
            {
                IsPolling = false;

                LogRS(str);

                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(str, "SSM_MODE", cmdResult);

                // Check answer
                if (cmdResult.ErrorCode != eResult.VALID)
                {
                    if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }

                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str), Environment.StackTrace);
                    return cmdResult;
                }

                // Parse answer
                string[] data;
                Utilities.ParseAnswer(str, out data);

                if (data != null && data.Length >= 1)
                {
                    eSSMMode mode;
                    eQuality quality;

                    bool hasData = false;
                    if (data[0] == "ON")
                    {
                        mode = eSSMMode.ON;
                    }
                    else if (data[0] == "OFF")
                    {
                        mode = eSSMMode.OFF;
                    }
                    else
                    {
                        mode = eSSMMode.UNDEF;
                    }

                    if (Model.Expansion.SetSSMMode(mode))
                        hasData = true;

                    // When the mode is OFF or UNDEF the quality is forced to DNU without looking
                    // at data[1]; when ON, PRC and DNU map directly and anything else becomes UNK.
                    if (mode == eSSMMode.ON)
                    {
                        if (data[1] == "PRC")
                        {
                            quality = eQuality.PRC;
                        }
                        else if (data[1] == "DNU")
                        {
                            quality = eQuality.DNU;
                        }
                        else
                        {
                            quality = eQuality.UNK;
                        }
                    }
                    else
                    {
                        quality = eQuality.DNU;
                    }

                    if (Model.Expansion.SetSSMQuality(quality))
                        hasData = true;

                    if (hasData)
                        SetUpdateView();
                }
                else
                {
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        /// <summary>
        /// Anything other than ON is sent as OFF; on OK only the mode is stored, and the stored
        /// quality stays until the next RetrieveSSMMode.
        /// </summary>
        public CmdResult SendSSMMode(eSSMMode mode)
        {
            CmdResult cmdResult = new CmdResult("Send SSM Mode", eResult.VALID);
            string str_answer;

            string cmd;
            if (mode == eSSMMode.ON)
            {
                cmd = "SSM_MODE=ON;";
            }
            else
            {
                cmd = "SSM_MODE=OFF;";
            }

            LogRS(cmd);

            if (comm.SendCmd(cmd, out str_answer, true, IsPolling))
            {
                IsPolling = false;

                LogRS(str_answer);

                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(str_answer, StrMsg.Ok, cmdResult);

                // Check answer
                if (cmdResult.ErrorCode == eResult.VALID)
                {
                    if (Model.Expansion.SetSSMMode(mode))
                        SetUpdateView();
                }
                else
                {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str_answer), Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        /// <summary>
        /// Retrive DDS Frequency.
        /// </summary>
        /// <returns></returns>
        public CmdResult RetrieveExpansionOutputFrequency(int card)
        {
            // Reads an expansion card's 48-bit tuning word as twelve hexadecimal digits and
            // converts it into a frequency stored for that card in Model.Expansion.
            CmdResult cmdResult = new CmdResult("Retrieve Expansion Output Frequency", eResult.VALID);
            string str;

            string cmd = string.Format("EXP_FREQ({0});", card);

            LogRS(cmd);

            if (comm.SendCmd(cmd, out str, true, IsPolling))
            {
                IsPolling = false;

                LogRS(str);

                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(str, string.Format("EXP_FREQ({0})", card), cmdResult);

                // Check answer
                if (cmdResult.ErrorCode != eResult.VALID)
                {
                    if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }

                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str), Environment.StackTrace);
                    return cmdResult;
                }

                // Parse answer
                string[] data;
                Utilities.ParseAnswer(str, out data);

                if (data != null && data.Length >= 1)
                {
                    int i;
                    int idx = 0;
                    // The first field is read as six bytes, most significant first: byte i is
                    // multiplied by 2 to the power 40 minus 8i and added to val. The field needs
                    // at least 12 hex digits; a shorter one makes Substring throw
                    // ArgumentOutOfRangeException and non-hex text makes byte.Parse throw
                    // FormatException.
                    int shift = 40;
                    long val = 0;
                    byte[] buf = new byte[6];
                    for (i = 0; i < 6; ++i)
                    {
                        long mask = (long)Math.Pow(2d, shift);
                        buf[i] = byte.Parse(data[0].Substring(idx, 2), NumberStyles.HexNumber);
                        val += buf[i] * mask;
                        idx += 2;
                        shift -= 8;
                    }
                    // Frequency is 320 000 000 times val divided by 2 to the 48. Example:
                    // "080000000000" gives val = 8 times 2^40 = 2^43, so the result is 320 000 000
                    // / 32 = 10 000 000 exactly.
                    double freq = 320000000.0 * ((double)val / Math.Pow(2d, 48));

                    // round the frequency with 6 decimals
                    freq = Math.Round(freq, 6);

                    // The rounded frequency is stored per card; the view refreshes only when the
                    // setter reports a change.
                    if ((Model as Model3230B).Expansion.SetDDSFrequency(card, freq))
                        SetUpdateView();
                }
                else
                {
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        /// <summary>
        /// Retrieve Output frequency
        /// </summary>
        /// <returns></returns>
        public CmdResult RetrieveOutputFrequency()
        {
            // Reads the base unit's output frequency with the same six-byte decode as
            // RetrieveExpansionOutputFrequency and stores it as output 6 of Model.InOut.
            CmdResult cmdResult = new CmdResult("Retrieve Output Frequency", eResult.VALID);
            string str;

            string cmd = "OUTPUT_FREQ;";

            LogRS(cmd);

            if (comm.SendCmd(cmd, out str, true, IsPolling))
            {
                IsPolling = false;

                LogRS(str);

                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(str, "OUTPUT_FREQ", cmdResult);

                // Check answer
                if (cmdResult.ErrorCode != eResult.VALID)
                {
                    if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }

                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str), Environment.StackTrace);
                    return cmdResult;
                }

                // Parse answer
                string[] data;
                Utilities.ParseAnswer(str, out data);

                if (data != null && data.Length >= 1)
                {
                    int i;
                    int idx = 0;
                    int shift = 40;
                    long val = 0;
                    byte[] buf = new byte[6];
                    for (i = 0; i < 6; ++i)
                    {
                        // Math.Pow is given int arguments here; they convert to double, so the
                        // mask values are the same as in the expansion method.
                        long mask = (long)Math.Pow(2, shift);
                        buf[i] = byte.Parse(data[0].Substring(idx, 2), NumberStyles.HexNumber);
                        val += buf[i] * mask;
                        idx += 2;
                        shift -= 8;
                    }
                    double freq = 320000000.0 * ((double)val / Math.Pow(2, 48));

                    // round the frequency with 6 decimals
                    freq = Math.Round(freq, 6);

                    // Membership 6 is output frequency
                    if ((Model as Model3230B).InOut.SetOutputFrequency(6, freq))
                        SetUpdateView();
                }
                else
                {
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        /// <summary>
        /// Send DDS Frequency
        /// </summary>
        /// <param name="freq"></param>
        /// <returns></returns>
        public CmdResult SendExpansionOutputFrequency(int card, double freq)
        {
            // Inverse of the decode: the tuning word is 2^48 times freq / 320 000 000, first
            // rounded to one decimal and then rounded half-up to a whole number. Example: 10 000
            // 000 Hz gives exactly 2^43 = 8 796 093 022 208, sent as "080000000000"; a raw value
            // of 12.46 becomes 12.5 and then 13.
            CmdResult cmdResult = new CmdResult("Send Expansion Output Frequency", eResult.VALID);
            string str;

            double dval = Math.Round(Math.Pow(2d, 48) * (freq / 320000000.0), 1);

            long val = (long)dval;
            // The cast truncates, so adding one when the remaining fraction is at least 0.5 rounds
            // halves upward, unlike Math.Round's default of rounding halves to even.
            if (dval - val >= 0.5)
                ++val;

            // Twelve zero-padded upper-case hex digits match the six-byte field the decode reads;
            // a frequency of 320 MHz or more needs more than 48 bits and produces more than twelve
            // digits.
            string hexstr = string.Format("{0:x12}", val).ToUpper();

            string cmd = string.Format("EXP_FREQ({0})={1};", card, hexstr);

            LogRS(cmd);

            if (comm.SendCmd(cmd, out str, true, IsPolling))
            {
                IsPolling = false;

                LogRS(str);

                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(str, StrMsg.Ok, cmdResult);

                // Check answer
                if (cmdResult.ErrorCode == eResult.VALID)
                {
                    // The model stores the requested frequency, not the quantised value the device
                    // will use, so a later read can differ in the last of its six decimals because
                    // one step of the word is about 0.0000011 Hz.
                    if ((Model as Model3230B).Expansion.SetDDSFrequency(card, freq))
                        SetUpdateView();
                }
                else
                {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str), Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        /// <summary>
        /// Set DDS Frequency
        /// </summary>
        /// <param name="freq"></param>
        /// <returns></returns>
        public CmdResult SendOutputFrequency(double freq)
        {
            // Base-unit version of SendExpansionOutputFrequency: same word calculation and
            // rounding, sent as OUTPUT_FREQ=word; and stored on OK as output 6 of Model.InOut.
            CmdResult cmdResult = new CmdResult("Send Output Frequency", eResult.VALID);
            string str;

            double dval = Math.Round(Math.Pow(2d, 48) * (freq / 320000000.0), 1);

            long val = (long)dval;
            if (dval - val >= 0.5)
                ++val;

            string hexstr = string.Format("{0:x12}", val).ToUpper();

            string cmd = string.Format("OUTPUT_FREQ={0};", hexstr);

            LogRS(cmd);

            if (comm.SendCmd(cmd, out str, true, IsPolling))
            {
                IsPolling = false;

                LogRS(str);

                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(str, StrMsg.Ok, cmdResult);

                // Check answer
                if (cmdResult.ErrorCode == eResult.VALID)
                {
                    // Membership 6 is output frequency
                    if ((Model as Model3230B).InOut.SetOutputFrequency(6, freq))
                        SetUpdateView();
                }
                else
                {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str), Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }
        #endregion

        #region Battery Management

        /// <summary>
        /// Check state of each expansion slots (Available, Alarm, Unknown)
        /// </summary>
        /// <returns></returns>
        public CmdResult RetrieveExpansionStatus()
        {
            // Reads the state of the two expansion slots and records, for each, whether a card is
            // present and what state it reports.
            CmdResult cmdResult = new CmdResult("Retrieve Expansion Status", eResult.VALID);
            string str;

            string cmd = "EXP_STATUS;";

            LogRS(cmd);

            if (comm.SendCmd(cmd, out str, true, IsPolling))
            {
                IsPolling = false;

                LogRS(str);

                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(str, "EXP_STATUS", cmdResult);

                // Check answer
                if (cmdResult.ErrorCode != eResult.VALID)
                {
                    if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }

                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str), Environment.StackTrace);
                    return cmdResult;
                }

                // Parse answer
                string[] data;
                Utilities.ParseAnswer(str, out data);

                if (data != null && data.Length >= 1)
                {
                    bool hasData = false;
                    // Slots 1 and 2 come from data[0] and data[1]. OK and AL both mark the slot as
                    // present, with AVAILABLE or ALARM; any other text marks it absent and
                    // UNDEFINED.
                    for (int i = 0; i < 2; ++i)
                    {
                        eOutputState state;
                        bool available;

                        if (data[i] == "OK")
                        {
                            state = eOutputState.AVAILABLE;
                            available = true;
                        }
                        else if (data[i] == "AL")
                        {
                            state = eOutputState.ALARM;
                            available = true;
                        }
                        else
                        {
                            state = eOutputState.UNDEFINED;
                            available = false;
                        }

                        // The model numbers slots from 1, hence i + 1; availability and status are
                        // set separately and either change triggers the single view refresh below.
                        if (Model.Expansion.SetExpansionAvailable(i + 1, available))
                            hasData = true;

                        if (Model.Expansion.SetExpansionStatus(i + 1, state))
                            hasData = true;
                    }

                    if (hasData)
                        SetUpdateView();
                }
                else
                {
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        /// <summary>
        /// Reads two fields, the battery state and the current power source, and stores them in the
        /// model.
        /// </summary>
        public CmdResult RetrieveBatteryStatus()
        {
            CmdResult cmdResult = new CmdResult("Retrieve Battery Status", eResult.VALID);
            string str;

            string cmd = "BATTERY_STATE;";

            LogRS(cmd);

            if (comm.SendCmd(cmd, out str, true, IsPolling))
            {
                IsPolling = false;

                LogRS(str);

                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(str, "BATTERY_STATE", cmdResult);

                // Check answer
                if (cmdResult.ErrorCode != eResult.VALID)
                {
                    if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }

                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str), Environment.StackTrace);
                    return cmdResult;
                }

                // Parse answer
                string[] data;
                Utilities.ParseAnswer(str, out data);

                if (data != null && data.Length >= 2)
                {

                    bool hasData = false;
                    string batterydata = data[0];
                    string powersourcedata = data[1];

                    Model3230B model3230B = Model as Model3230B;
                    // Known battery strings map one to one; any other text is stored as Na, so an
                    // unexpected value shows as not available instead of failing the call.
                    switch (batterydata)
                    {
                        case "CHARGED":
                            if (model3230B.SetBatteryState(eBatteryState.Charged))
                                hasData = true;
                            break;

                        case "CHARGING":
                            if (model3230B.SetBatteryState(eBatteryState.Charging))
                                hasData = true;
                            break;

                        case "DISCHARGED":
                            if (model3230B.SetBatteryState(eBatteryState.Discharged))
                                hasData = true;
                            break;

                        case "FAILED":
                            if (model3230B.SetBatteryState(eBatteryState.Failed))
                                hasData = true;
                            break;

                        case "NO_BATT":
                            if (model3230B.SetBatteryState(eBatteryState.NoBatt))
                                hasData = true;
                            break;

                        default:
                            if (model3230B.SetBatteryState(eBatteryState.Na))
                                hasData = true;
                            break;
                    }

                    // Power source
                    switch (powersourcedata)
                    {
                        // The power source is BATT or DC, and anything else is stored as Na; both
                        // switches feed the same hasData flag, so one refresh covers both fields.
                        case "BATT":
                            if (model3230B.SetPowerSource(ePowerSource.Battery))
                                hasData = true;
                            break;

                        case "DC":
                            if (model3230B.SetPowerSource(ePowerSource.Dc))
                                hasData = true;
                            break;

                        default:
                            if (model3230B.SetPowerSource(ePowerSource.Na))
                                hasData = true;
                            break;
                    }

                    if (hasData)
                        SetUpdateView();
                }
                else
                {
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        /// <summary>
        /// Reads two integer fields, divides each by 1000 and stores them as VBatt and IBatt.
        /// Example: fields "12600" and "350" give 12.6 and 0.35; a field that fails to convert
        /// leaves its property unchanged.
        /// </summary>
        public CmdResult RetrieveBatteryInfo()
        {
            CmdResult cmdResult = new CmdResult("Retrieve Battery Info", eResult.VALID);
            string str;

            string cmd = "BATTERY_INFO;";

            LogRS(cmd);

            if (comm.SendCmd(cmd, out str, true, IsPolling))
            {
                IsPolling = false;

                LogRS(str);

                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(str, "BATTERY_INFO", cmdResult);

                // Check answer
                if (cmdResult.ErrorCode != eResult.VALID)
                {
                    if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }

                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str), Environment.StackTrace);
                    return cmdResult;
                }

                // Parse answer
                string[] data;
                Utilities.ParseAnswer(str, out data);

                if (data != null && data.Length >= 2)
                {
                    int vbatt, ibatt;
                    string vbattdata = data[0];
                    string ibattdata = data[1];

                    Model3230B model3230B = Model as Model3230B;
                    if (MibConvert.ConvertToInt(vbattdata, out vbatt))
                        model3230B.VBatt = (double)vbatt / 1000;

                    if (MibConvert.ConvertToInt(ibattdata, out ibatt))
                        model3230B.IBatt = (double)ibatt / 1000;

                    // The view is refreshed on every valid reply here, unlike the other methods,
                    // because these properties are assigned directly and no setter reports whether
                    // they changed.
                    SetUpdateView();
                }
                else
                {
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        /// <summary>
        /// Enables or disables battery
        /// </summary>
        /// <returns></returns>
        public CmdResult SendChargerState(bool enable)
        {
            // Sends CHARGER=ON; or CHARGER=OFF; and reports only whether the device accepted it;
            // no model value is stored.
            CmdResult cmdResult = new CmdResult("Send Charger State", eResult.VALID);
            string str_answer;

            string cmd;

            if (enable)
            {
                cmd = "CHARGER=ON;";
            }
            else
            {
                cmd = "CHARGER=OFF;";
            }

            LogRS(cmd);

            if (comm.SendCmd(cmd, out str_answer, true, IsPolling))
            {
                IsPolling = false;

                LogRS(str_answer);

                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(str_answer, StrMsg.Ok, cmdResult);

                // Check answer
                if (cmdResult.ErrorCode != eResult.VALID)
                {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str_answer), Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        #endregion

        #region Buzzer Management

        /// <summary>
        /// Reads the buzzer mode and stores it in the model; declared virtual so a derived class
        /// can replace it.
        /// </summary>
        public virtual CmdResult RetrieveBuzzer()
        {
            CmdResult cmdResult = new CmdResult("Retrieve Buzzer", eResult.VALID);
            string str;

            string cmd = "BUZZER;";

            LogRS(cmd);

            if (comm.SendCmd(cmd, out str, true, IsPolling))
            {
                IsPolling = false;

                LogRS(str);

                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(str, "BUZZER", cmdResult);

                // Check answer
                if (cmdResult.ErrorCode != eResult.VALID)
                {
                    if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }

                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str), Environment.StackTrace);
                    return cmdResult;
                }

                // Parse answer
                string[] data;
                Utilities.ParseAnswer(str, out data);

                if (data != null && data.Length >= 1)
                {
                    bool hasData = false;
                    string data_batt = data[0];

                    // Buzzer state
                    Model3230B model3230B = (Model as Model3230B);
                    // data_batt holds the buzzer field; OFF and ON_BATTERY map directly and any
                    // other text is stored as Na.
                    switch (data_batt)
                    {
                        case "OFF":
                            if (model3230B.SetBuzzer(eBuzzer.Off))
                                hasData = true;
                            break;

                        case "ON_BATTERY":
                            if (model3230B.SetBuzzer(eBuzzer.OnBattery))
                                hasData = true;
                            break;

                        default:
                            if (model3230B.SetBuzzer(eBuzzer.Na))
                                hasData = true;
                            break;
                    }

                    if (hasData)
                        SetUpdateView();
                }
                else
                {
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        /// <summary>
        /// Enables or disables buzzer
        /// </summary>
        /// <returns></returns>
        public virtual CmdResult SendBuzzer(eBuzzer buzzer)
        {
            // Only OnBattery sends ON_BATTERY; every other value, including Na, is sent as OFF,
            // while on OK the model stores the caller's value unchanged.
            CmdResult cmdResult = new CmdResult("Send Buzzer", eResult.VALID);
            string str_answer;

            string cmd;

            if (buzzer == eBuzzer.OnBattery)
            {
                cmd = "BUZZER=ON_BATTERY;";
            }
            else
            {
                cmd = "BUZZER=OFF;";
            }

            LogRS(cmd);

            if (comm.SendCmd(cmd, out str_answer, true, IsPolling))
            {
                IsPolling = false;

                LogRS(str_answer);

                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(str_answer, StrMsg.Ok, cmdResult);

                // Check answer
                if (cmdResult.ErrorCode == eResult.VALID)
                {
                    if ((Model as Model3230B).SetBuzzer(buzzer))
                        SetUpdateView();
                }
                else
                {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str_answer), Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        #endregion

        #region Alarm Mask Management

        /// <summary>
        /// Reads the list of masked alarm ids and rewrites the whole 0 to 39 mask in the model;
        /// unlike most queries it does not call LogRS and treats a ParseAnswer failure as
        /// SYNTAX_ERROR.
        /// </summary>
        public override CmdResult RetrieveAlarmMask()
        {
            CmdResult cmdResult = new CmdResult("Retrieve Alarm Mask", eResult.VALID);
            string str;

            string cmd = "ALARM_MASK;";

            if (comm.SendCmd(cmd, out str, true, IsPolling))
            {
                IsPolling = false;

                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(str, "ALARM_MASK", cmdResult);

                // Check answer
                if (cmdResult.ErrorCode != eResult.VALID)
                {
                    if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }

                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str), Environment.StackTrace);
                    return cmdResult;
                }

                // Parse answer

                string[] data;
                if (!Utilities.ParseAnswer(str, out data))
                {
                    AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
                    cmdResult.ErrorCode = eResult.SYNTAX_ERROR;
                    return cmdResult;
                }

                List<int> idactive = new List<int>();

                // An empty list or a leading "N" leaves idactive empty, so all 40 entries become
                // OFF; unconvertible fields are logged and skipped.
                if ((data.Length > 0) && (data[0] != "N"))
                {
                    for (int i = 0; i < data.Length; i++)
                    {
                        int val = 0;
                        if (MibConvert.ConvertToInt(data[i], out val))
                        {
                            idactive.Add(val);
                        }
                        else
                        {
                            AddDebugLog("Cannot convert MaskAlarmNumber", Environment.StackTrace);
                        }
                    }
                }

                // Example: a reply listing "2,7" turns entries 2 and 7 ON and the other 38 OFF;
                // ids of 40 or more in the reply are ignored.
                for (int i = 0; i < 40; ++i)
                {
                    if(idactive.Contains(i))
                        Model.SetAlarmMask(i, eOnOff.ON);
                    else
                        Model.SetAlarmMask(i, eOnOff.OFF);
                }
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        /// <summary>
        /// The mask array must hold at least 40 entries, and only the first 40 are sent; a shorter
        /// or null array returns BAD_PARAM before anything is sent.
        /// </summary>
        public override CmdResult SendAlarmMask(eOnOff[] mask)
        {
            CmdResult cmdResult = new CmdResult("Send Alarm Mask", eResult.VALID);

            if (mask == null || mask.Length < 40)
            {
                AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.BAD_PARAM;
                return cmdResult;
            }

            string str;

            int i;
            string cmd = "ALARM_MASK=";

            bool first = true;
            // Builds a comma-separated list of the ids marked ON. Example: ON at 0 and 5 gives
            // "ALARM_MASK=0,5;", and no ON entry gives "ALARM_MASK=N;". An entry that is neither
            // ON nor OFF aborts with BAD_PARAM before sending. first tells whether a comma is
            // needed and, after the loop, whether any id was written.
            for (i = 0; i < 40; i++)
            {
                if (mask[i] == eOnOff.ON)
                {
                    if (!first)
                        cmd += ",";
                    else
                        first = false;

                    // InvariantCulture keeps the id digits plain whatever the machine's regional
                    // settings are.
                    cmd += i.ToString(CultureInfo.InvariantCulture);
                }
                else if ((mask[i] != eOnOff.OFF) && (mask[i] != eOnOff.ON))
                {
                    AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                    cmdResult.ErrorCode = eResult.BAD_PARAM;
                    return cmdResult;
                }
            }

            if (first)
                cmd += "N";

            cmd += ";";

            if (comm.SendCmd(cmd, out str, true, IsPolling))
            {
                IsPolling = false;

                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(str, StrMsg.Ok, cmdResult);

                // Check answer
                if (cmdResult.ErrorCode == eResult.VALID)
                {
                    // Set internal value
                    for (i = 0; i < 38; i++)
                    {
                        Model.SetAlarmMask(i, mask[i]);
                    }
                }
                else
                {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str), Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        #endregion

        #region Flash Ram Random Access

        /// <summary>
        /// Reads one 256-byte flash page at address as a hex string and, when the reply carries
        /// them, checks four XOR checksums; page is null on every failure.
        /// </summary>
        public override CmdResult ReadFlash(int address, out byte[] page)
        {
            CmdResult cmdResult = new CmdResult("Read Flash", eResult.VALID);
            string str;

            string cmd = string.Format("READ_FLASH({0},1);", address);

            LogRS(cmd);

            if (comm.SendCmd(cmd, out str, true, IsPolling))
            {
                IsPolling = false;

                LogRS(str);

                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(str, cmd.Substring(0, cmd.Length - 1), cmdResult);

                // Check answer
                if (cmdResult.ErrorCode != eResult.VALID)
                {
                    if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }

                    // page is an out parameter and must be assigned on every return path; each
                    // failure path sets it to null.
                    page = null;
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str), Environment.StackTrace);
                    return cmdResult;
                }

                // Parse answer
                string[] data;
                Utilities.ParseAnswer(str, out data);

                if (data != null && data.Length >= 1)
                {
                    // The page is taken from the first 512 hex digits, two digits per byte through
                    // HexStr2Byte.
                    page = new byte[256];

                    int[] checksums = new int[4];
                    int[] chkComputer = new int[4];
                    int i;

                    int idx = 0;
                    int chkidx = 0;
                    for (i = 0; i < 256; ++i)
                    {
                        byte val = HexaHelper.HexStr2Byte(data[0].Substring(idx, 2));

                        page[i] = val;

                        idx += 2;

                        // Checksum k is the XOR of every fourth byte starting at k: bytes 0, 4, 8
                        // and so on go into chkComputer[0], bytes 1, 5, 9 into chkComputer[1], and
                        // so on. Example: with 0x01 at byte 0, 0x05 at byte 4 and zeros elsewhere,
                        // checksum 0 is 0x04.
                        chkComputer[chkidx] = chkComputer[chkidx] ^ val;
                        chkidx += 1;
                        if (chkidx >= 4)
                            chkidx = 0;
                    }

                    // Checksums are checked only when the field is exactly 520 digits, 512 for
                    // data plus 8 for four checksum bytes; with any other length the page is
                    // returned unverified. Each mismatch nulls page, logs and sets CHKSUM_ERR, and
                    // all four are compared.
                    if (data[0].Length == 520)
                    {
                        checksums[0] = HexaHelper.HexStr2Byte(data[0].Substring(idx, 2));
                        idx += 2;
                        checksums[1] = HexaHelper.HexStr2Byte(data[0].Substring(idx, 2));
                        idx += 2;
                        checksums[2] = HexaHelper.HexStr2Byte(data[0].Substring(idx, 2));
                        idx += 2;
                        checksums[3] = HexaHelper.HexStr2Byte(data[0].Substring(idx, 2));
                        idx += 2;

                        if (checksums[0] != chkComputer[0])
                        {
                            page = null;
                            AddDebugLog(StrMsg.ChecksumError, Environment.StackTrace);
                            cmdResult.ErrorCode = eResult.CHKSUM_ERR;
                        }

                        if (checksums[1] != chkComputer[1])
                        {
                            page = null;
                            AddDebugLog(StrMsg.ChecksumError, Environment.StackTrace);
                            cmdResult.ErrorCode = eResult.CHKSUM_ERR;
                        }

                        if (checksums[2] != chkComputer[2])
                        {
                            page = null;
                            AddDebugLog(StrMsg.ChecksumError, Environment.StackTrace);
                            cmdResult.ErrorCode = eResult.CHKSUM_ERR;
                        }

                        if (checksums[3] != chkComputer[3])
                        {
                            page = null;
                            AddDebugLog(StrMsg.ChecksumError, Environment.StackTrace);
                            cmdResult.ErrorCode = eResult.CHKSUM_ERR;
                        }
                    }
                }
                else
                {
                    page = null;
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;

                page = null;
                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        /// <summary>
        /// Recover flash if parameters are corrupted
        /// </summary>
        /// <returns></returns>
        public CmdResult RecoverFlash()
        {
            // Sends RECOVERY; and reports only whether the device answered OK; nothing in the
            // model changes.
            CmdResult cmdResult = new CmdResult("Recover Flash", eResult.VALID);
            string str;

            string cmd = "RECOVERY;";

            LogRS(cmd);

            if (comm.SendCmd(cmd, out str, true, IsPolling))
            {
                IsPolling = false;

                LogRS(str);

                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(str, StrMsg.Ok, cmdResult);

                // Check answer
                if (cmdResult.ErrorCode != eResult.VALID)
                {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str), Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        #endregion

        #region Download

        /// <summary>
        /// Arms or disarms firmware download mode on the comm object, announcing the number of
        /// 256-byte frames to the device first when arming.
        /// </summary>
        public override CmdResult SendDownload(bool enable, eDownloadType type)
        {
            // Disabling only clears the local flag; no command is sent to the device.
            if (!enable)
            {
                comm.SetIsDownloading(false);
                return new CmdResult("Deactivate Download", eResult.VALID);
            }

            // A license file needs no device command; VALID is returned and the downloading flag
            // is left as it was.
            if (type == eDownloadType.LICENSE_FILE)
            {
                return new CmdResult("Activate Download", eResult.VALID);
            }

            // With no download loaded there is nothing to announce, so download mode is turned off
            // and VALID is returned under the name "Deactivate Download".
            if (comm.Download == null)
            {
                comm.SetIsDownloading(false);
                return new CmdResult("Deactivate Download", eResult.VALID);
            }

            CmdResult cmdResult = new CmdResult("Activate Download", eResult.VALID);

            string str;

            // Integer division drops any remainder: a 1000-byte firmware gives 3 frames.
            int nbFrames = comm.Download.SizeOfFirmware / 256;

            string typestr;
            switch (type)
            {
                case eDownloadType.DSP:
                    typestr = "DSP";
                    break;

                case eDownloadType.FPGA:
                    typestr = "FPGA";
                    break;

                case eDownloadType.FPGA_EXP:
                    typestr = "FPGA_EXP";
                    break;

                case eDownloadType.PARAMS:
                    typestr = "PARAMS";
                    break;

                default:
                    comm.SetIsDownloading(false);
                    cmdResult.ErrorCode = eResult.BAD_PARAM;
                    return cmdResult;
            }

            // The command timeout is raised to 20000 for this one command and reset right after,
            // so later commands use the normal timeout again.
            comm.SetCmdTimeout(20000);
            string cmd = string.Format("DOWNLOAD({0})={1};", typestr, nbFrames);

            // SendCmd's return value is not used and SetLossOfCommunication is not called; success
            // is judged only by the reply text, so any reply other than exactly "OK;\r\n",
            // including none, gives SYNTAX_ERROR.
            comm.SendCmd(cmd, out str, true, IsPolling);
            comm.ResetCmdTimeout();

            IsPolling = false;

            if (str != "OK;\r\n")
                cmdResult = new CmdResult("Activate Download", eResult.SYNTAX_ERROR);

            // Download mode is armed only after the device accepted the DOWNLOAD command; on
            // failure the flag stays as it was before the call.
            if (cmdResult.ErrorCode != eResult.VALID)
                return cmdResult;

            // enable download BEFORE to restart the module
            comm.SetIsDownloading(true);
            return cmdResult;
        }

        #endregion

        #region Test

        /// <summary>
        /// Send Command to Sync PPS On Input
        /// </summary>
        /// <returns></returns>
        public CmdResult SyncPPSOnInput(int input)
        {
            // Sends SYNC_PPS(input); and reports only whether the device answered OK; no model
            // value changes.
            CmdResult cmdResult = new CmdResult("Sync PPS on Input", eResult.VALID);
            string str;

            string cmd = string.Format("SYNC_PPS({0});", input);

            LogRS(cmd);

            if (comm.SendCmd(cmd, out str, true, IsPolling))
            {
                IsPolling = false;

                LogRS(str);

                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(str, StrMsg.Ok, cmdResult);

                // Check answer
                if (cmdResult.ErrorCode != eResult.VALID)
                {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str), Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        #endregion

        #region PSU

        public CmdResult RetrievePSUState()
        {
            // Reads the operational state of PSU 1 and PSU 2 and stores them in the model.
            CmdResult cmdResult = new CmdResult("Retrieve PSU State", eResult.VALID);
            string str;

            string cmd = "PSU_STATE;";

            LogRS(cmd);

            if (comm.SendCmd(cmd, out str, true, IsPolling))
            {
                IsPolling = false;

                LogRS(str);

                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(str, cmd.Substring(0, cmd.Length - 1), cmdResult);

                // Check answer
                if (cmdResult.ErrorCode != eResult.VALID)
                {
                    if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }

                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str), Environment.StackTrace);
                    return cmdResult;
                }

                // Parse answer
                string[] data;
                Utilities.ParseAnswer(str, out data);

                if (data != null && data.Length >= 2)
                {
                    bool hasData = false;
                    Model3230B model = Model as Model3230B;

                    // OK and DIS map to AVAILABLE and DISABLED; any other text, including an empty
                    // field, is stored as ALARM, unlike RetrieveStatus, which stores UNKNOWN for
                    // unrecognised input states.
                    if (data[0] == "OK")
                    {
                        if (model.SetPSUState(1, eInputOpState.AVAILABLE))
                            hasData = true;
                    }
                    else if (data[0] == "DIS")
                    {
                        if (model.SetPSUState(1, eInputOpState.DISABLED))
                            hasData = true;
                    }
                    else
                    {
                        if (model.SetPSUState(1, eInputOpState.ALARM))
                            hasData = true;
                    }

                    if (data[1] == "OK")
                    {
                        if (model.SetPSUState(2, eInputOpState.AVAILABLE))
                            hasData = true;
                    }
                    else if (data[1] == "DIS")
                    {
                        if (model.SetPSUState(2, eInputOpState.DISABLED))
                            hasData = true;
                    }
                    else
                    {
                        if (model.SetPSUState(2, eInputOpState.ALARM))
                            hasData = true;
                    }

                    if (hasData)
                        SetUpdateView();
                }
                else
                {
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        public CmdResult RetrievePSUAdmState(int num)
        {
            // Only PSU numbers 1 and 2 are accepted; any other number returns BAD_PARAM before
            // sending.
            CmdResult cmdResult = new CmdResult("Retrieve PSU Administrative State", eResult.VALID);

            if (num < 1 || num > 2)
            {
                AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.BAD_PARAM;
                return cmdResult;
            }

            string str;

            string cmd = Utilities.Format("PSU_ADM_STATE({0});", num);

            if (comm.SendCmd(cmd, out str, true, IsPolling))
            {
                IsPolling = false;

                SetLossOfCommunication(false);

                // The expected echo includes the number, for example "PSU_ADM_STATE(2)".
                cmdResult = Utilities.CheckAnswer(str, Utilities.Format("PSU_ADM_STATE({0})", num), cmdResult);

                // Check answer
                if (cmdResult.ErrorCode != eResult.VALID)
                {
                    if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }

                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str), Environment.StackTrace);
                    return cmdResult;
                }

                // Parse answer
                string[] data;

                if (!Utilities.ParseAnswer(str, out data))
                {
                    AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
                    cmdResult.ErrorCode = eResult.SYNTAX_ERROR;
                    return cmdResult;
                }

                if (data.Length >= 1)
                {
                    bool hasData = false;

                    Model3230B model = Model as Model3230B;

                    // "0" stores DISABLED and "1" stores ENABLED; any other text is logged and
                    // stored as NA.
                    if (data[0] == "0")
                    {
                        // the current PSU is disabled
                        if (model.SetPSUAdmState(num, eAdmState.DISABLED))
                            hasData = true;
                    }
                    else if (data[0] == "1")
                    {
                        // the current PSU is enabled
                        if (model.SetPSUAdmState(num, eAdmState.ENABLED))
                            hasData = true;
                    }
                    else
                    {
                        AddDebugLog("Invalid PSU Administrative state", Environment.StackTrace);
                        if (model.SetPSUAdmState(num, eAdmState.NA))
                            hasData = true;
                    }

                    if (hasData)
                        SetUpdateView();
                }
                else
                {
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        public CmdResult SendPSUAdmState(int num, eAdmState AdmState)
        {
            // The state is checked before the number: only ENABLED and DISABLED can be sent, and
            // num is only required to be at least 1. Example: num 2 with ENABLED produces
            // "PSU_ADM_STATE(2)=1;"; on OK the model stores the state.
            CmdResult cmdResult = new CmdResult("Send PSU Administrative State", eResult.VALID);
            string str;

            string state;
            switch (AdmState)
            {
                case eAdmState.ENABLED:
                    state = "1";
                    break;

                case eAdmState.DISABLED:
                    state = "0";
                    break;

                default:
                    AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                    cmdResult.ErrorCode = eResult.BAD_PARAM;
                    return cmdResult;
            }

            if (num < 1)
            {
                AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.BAD_PARAM;
                return cmdResult;
            }

            string cmd = Utilities.Format("PSU_ADM_STATE({0})={1};", num, state);

            if (comm.SendCmd(cmd, out str, true, IsPolling))
            {
                IsPolling = false;

                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(str, StrMsg.Ok, cmdResult);

                // Check answer
                if (cmdResult.ErrorCode == eResult.VALID)
                {
                    // Set internal value
                    if ((Model as Model3230B).SetPSUAdmState(num, AdmState))
                        SetUpdateView();
                }
                else
                {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str), Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }
        #endregion

        #region PPS Output

        public CmdResult RetrievePPSOutput(int card, int output)
        {
            // Reads width, delay and polarity of one PPS output; card appears only in the command,
            // because the PPS model is indexed by output alone.
            CmdResult cmdResult = new CmdResult("Retrieve PPS Output", eResult.VALID);
            string str;

            string cmd = string.Format("PPS_OUTPUT({0},{1});", card, output);

            LogRS(cmd);

            if (comm.SendCmd(cmd, out str, true, IsPolling))
            {
                IsPolling = false;

                LogRS(str);

                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(str, cmd.Substring(0, cmd.Length - 1), cmdResult);

                // Check answer
                if (cmdResult.ErrorCode != eResult.VALID)
                {
                    if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }

                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str), Environment.StackTrace);
                    return cmdResult;
                }

                // Parse answer
                string[] data;
                Utilities.ParseAnswer(str, out data);

                if (data != null && data.Length >= 3)
                {
                    int width, delay;
                    bool polarity;
                    bool hasData = false;
                    Model3230B model3230B = Model as Model3230B;

                    // Width and delay are stored only when they convert; polarity is true only for
                    // the exact text "POS", so any other text reads as negative.
                    if (MibConvert.ConvertToInt(data[0], out width))
                        if (model3230B.PPS.SetOutputWidth(output, width))
                            hasData = true;

                    if (MibConvert.ConvertToInt(data[1], out delay))
                        if (model3230B.PPS.SetOutputDelay(output, delay))
                            hasData = true;

                    if (data[2] == "POS")
                        polarity = true;
                    else
                        polarity = false;
                    if (model3230B.PPS.SetOutputPolarity(output, polarity))
                        hasData = true;

                    if (hasData)
                        SetUpdateView();
                }
                else
                {
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        public CmdResult SendPPSOutput(int card, int output, int width, int delay, bool polarity)
        {
            // Example: card 0, output 1, width 100, delay 0, positive produces
            // "PPS_OUTPUT(0,1)=100,0,POS;"; on OK the three values are stored by output index
            // alone.
            CmdResult cmdResult = new CmdResult("Send PPS Output", eResult.VALID);
            string str_answer;

            string cmd;

            if (polarity)
            {
                cmd = string.Format("PPS_OUTPUT({0},{1})={2},{3},POS;", card, output, width, delay);
            }
            else
            {
                cmd = string.Format("PPS_OUTPUT({0},{1})={2},{3},NEG;", card, output, width, delay);
            }

            LogRS(cmd);

            if (comm.SendCmd(cmd, out str_answer, true, IsPolling))
            {
                IsPolling = false;

                LogRS(str_answer);

                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(str_answer, StrMsg.Ok, cmdResult);

                // Check answer
                if (cmdResult.ErrorCode == eResult.VALID)
                {
                    bool hasData = false;
                    Model3230B model3230B = Model as Model3230B;

                    if (model3230B.PPS.SetOutputWidth(output, width))
                        hasData = true;
                    if (model3230B.PPS.SetOutputDelay(output, delay))
                        hasData = true;
                    if (model3230B.PPS.SetOutputPolarity(output, polarity))
                        hasData = true;

                    if (hasData)
                        SetUpdateView();
                }
                else
                {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str_answer), Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }
            return cmdResult;
        }

        #endregion

        #region PPS Input

        public CmdResult RetrievePPSInputPolarity()
        {
            // Reads the PPS input polarity; "POS" stores true and any other text stores false.
            CmdResult cmdResult = new CmdResult("Retrieve PPS Input", eResult.VALID);
            string str;

            string cmd = "PPS_INPUT;";

            LogRS(cmd);

            if (comm.SendCmd(cmd, out str, true, IsPolling))
            {
                IsPolling = false;

                LogRS(str);

                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(str, cmd.Substring(0, cmd.Length - 1), cmdResult);

                // Check answer
                if (cmdResult.ErrorCode != eResult.VALID)
                {
                    if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }

                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str), Environment.StackTrace);
                    return cmdResult;
                }

                // Parse answer
                string[] data;
                Utilities.ParseAnswer(str, out data);

                if (data != null && data.Length >= 1)
                {
                    Model3230B model3230B = Model as Model3230B;
                    bool polarity;
                    if (data[0] == "POS")
                    {
                        polarity = true;
                    }
                    else
                    {
                        polarity = false;
                    }
                    if (model3230B.PPS.SetInputPolarity(polarity))
                        SetUpdateView();
                }
                else
                {
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        public CmdResult SendPPSInputPolarity(bool risingEdge)
        {
            // true sends POS and false sends NEG, the same true-means-POS convention
            // RetrievePPSInputPolarity uses when storing the value.
            CmdResult cmdResult = new CmdResult("Send PPS Input Polarity", eResult.VALID);
            string str_answer;

            string cmd;

            if (risingEdge)
            {
                cmd = "PPS_INPUT=POS;";
            }
            else
            {
                cmd = "PPS_INPUT=NEG;";
            }

            LogRS(cmd);

            if (comm.SendCmd(cmd, out str_answer, true, IsPolling))
            {
                IsPolling = false;

                LogRS(str_answer);

                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(str_answer, StrMsg.Ok, cmdResult);

                // Check answer
                if (cmdResult.ErrorCode == eResult.VALID)
                {
                    if ((Model as Model3230B).PPS.SetInputPolarity(risingEdge))
                        SetUpdateView();
                }
                else
                {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str_answer), Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }
        #endregion

        public CmdResult RetrieveAccuracy()
        {
            // Stores the integer field in Accuracy; a field that fails to convert leaves the
            // cached value unchanged and is logged, while the result still reports VALID.
            CmdResult cmdResult = new CmdResult("Retrieve Accuracy", eResult.VALID);
            string str;

            string cmd = "ACCURACY;";

            LogRS(cmd);

            if (comm.SendCmd(cmd, out str, true, IsPolling))
            {
                IsPolling = false;

                LogRS(str);

                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(str, "ACCURACY", cmdResult);

                // Check answer
                if (cmdResult.ErrorCode != eResult.VALID)
                {
                    if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }

                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str), Environment.StackTrace);
                    return cmdResult;
                }

                // Parse answer
                string[] data;
                Utilities.ParseAnswer(str, out data);

                if (data != null && data.Length >= 1)
                {
                    int accuracy;

                    if (MibConvert.ConvertToInt(data[0], out accuracy))
                        Accuracy = accuracy;
                    else
                        AddDebugLog(Utilities.Format("Cannot convert integer value ({0})", data[0]), Environment.StackTrace);
                }
                else
                {
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        public CmdResult RetrieveAccuracyFactory()
        {
            // Same as RetrieveAccuracy but for AccuracyFactory, using the ACCURACY_FACTORY command
            // and echo.
            CmdResult cmdResult = new CmdResult("Retrieve Factory Accuracy", eResult.VALID);
            string str;

            string cmd = "ACCURACY_FACTORY;";

            LogRS(cmd);

            if (comm.SendCmd(cmd, out str, true, IsPolling))
            {
                IsPolling = false;

                LogRS(str);

                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(str, "ACCURACY_FACTORY", cmdResult);

                // Check answer
                if (cmdResult.ErrorCode != eResult.VALID)
                {
                    if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }

                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str), Environment.StackTrace);
                    return cmdResult;
                }

                // Parse answer
                string[] data;
                Utilities.ParseAnswer(str, out data);

                if (data != null && data.Length >= 1)
                {
                    int accuracy;

                    if (MibConvert.ConvertToInt(data[0], out accuracy))
                        AccuracyFactory = accuracy;
                    else
                        AddDebugLog(Utilities.Format("Cannot convert integer value ({0})", data[0]), Environment.StackTrace);
                }
                else
                {
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        public CmdResult SendAccuracy(int accuracy)
        {
            // Example: 5 produces "ACCURACY=5;"; the cached Accuracy changes only after the device
            // answers OK.
            CmdResult cmdResult = new CmdResult("Send Accuracy", eResult.VALID);
            string str_answer;

            string cmd = Utilities.Format("ACCURACY={0};", accuracy);

            LogRS(cmd);

            if (comm.SendCmd(cmd, out str_answer, true, IsPolling))
            {
                IsPolling = false;

                LogRS(str_answer);

                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(str_answer, StrMsg.Ok, cmdResult);

                // Check answer
                if (cmdResult.ErrorCode == eResult.VALID)
                {
                    // Set internal value
                    Accuracy = accuracy;
                }
                else
                {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str_answer), Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        public CmdResult SendAccuracyFactory(int accuracy)
        {
            // Example: 5 produces "ACCURACY_FACTORY=5;"; AccuracyFactory changes only after the
            // device answers OK.
            CmdResult cmdResult = new CmdResult("Send Factory Accuracy", eResult.VALID);
            string str_answer;

            string cmd = Utilities.Format("ACCURACY_FACTORY={0};", accuracy);

            LogRS(cmd);

            if (comm.SendCmd(cmd, out str_answer, true, IsPolling))
            {
                IsPolling = false;

                LogRS(str_answer);

                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(str_answer, StrMsg.Ok, cmdResult);

                // Check answer
                if (cmdResult.ErrorCode == eResult.VALID)
                {
                    // Set internal value
                    AccuracyFactory = accuracy;
                }
                else
                {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str_answer), Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        #region Monitoring

        public CmdResult ClearAccuracyEvent()
        {
            // Clears the accuracy event on the device and then entry 38 of the local alarm
            // history.
            CmdResult cmdResult = new CmdResult("Clear Accuracy Event", eResult.VALID);
            string str;

            string cmd = "CLR_ACC_EVT;";

            LogRS(cmd);

            if (comm.SendCmd(cmd, out str, true, IsPolling))
            {
                IsPolling = false;

                LogRS(str);

                SetLossOfCommunication(false);

                // Only an OK reply clears the local entry, so a refused or unanswered command
                // keeps the alarm shown locally.
                cmdResult = Utilities.CheckAnswer(str, StrMsg.Ok, cmdResult);

                // Check answer
                if (cmdResult.ErrorCode == eResult.VALID)
                {
                    model.AlarmHistory.ClearAlarm(38); // AccuracyEventBit bit | AccuracyDegradedBit bit
                }
                else
                {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str), Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        public CmdResult RetrieveMonitoring()
        {
            // Reads the device's monitoring flag; "1" sets Monitoring.Enabled and any other text
            // clears it, without a view refresh.
            CmdResult cmdResult = new CmdResult("Retrieve Monitoring", eResult.VALID);
            string str;

            string cmd = "MONITOR(-1);";

            LogRS(cmd);

            if (comm.SendCmd(cmd, out str, true, IsPolling))
            {
                IsPolling = false;

                LogRS(str);

                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(str, "MONITOR(?)", cmdResult);

                // Check answer
                if (cmdResult.ErrorCode != eResult.VALID)
                {
                    if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }

                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str), Environment.StackTrace);
                    return cmdResult;
                }

                // Parse answer
                string[] data;
                Utilities.ParseAnswer(str, out data);

                if (data != null && data.Length >= 1)
                {
                    string data1 = data[0];

                    Model3230B m = Model as Model3230B;
                    if (data1 == "1")
                    {
                        m.Monitoring.Enabled = true;
                    }
                    else
                    {
                        m.Monitoring.Enabled = false;
                    }
                }
                else
                {
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        public CmdResult SendMonitoring(bool enable, int period, string filePath)
        {
            // The local monitoring state is changed before the command is sent, so on the enable
            // path the model is ready before the device starts.
            CmdResult cmdResult = new CmdResult("Send Monitoring", eResult.VALID);
            string str;

            string cmd;

            Model3230B m = model as Model3230B;

            if (enable)
            {
                cmd = string.Format("MONITOR(-1)=1;");
                // If local monitoring cannot be enabled the method returns SYNTAX_ERROR without
                // sending anything, so the device is never told to start.
                if (!m.Monitoring.EnableMonitoring(true, period, filePath))
                {
                    cmdResult.ErrorCode = eResult.SYNTAX_ERROR;
                    return cmdResult;
                }
            }
            else
            {
                cmd = string.Format("MONITOR(-1)=0;");
                // Local monitoring is stopped unconditionally before sending, so it stays stopped
                // even if the device never answers.
                m.Monitoring.EnableMonitoring(false, period, string.Empty);
            }

            LogRS(cmd);

            if (comm.SendCmd(cmd, out str, true, IsPolling))
            {
                IsPolling = false;

                LogRS(str);

                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(str, StrMsg.Ok, cmdResult);

                // Check answer
                if (cmdResult.ErrorCode != eResult.VALID)
                {
                    // When an enable request is rejected, the local monitoring just started is
                    // switched off again so both sides agree; on a missing reply no rollback
                    // happens.
                    if (enable)
                    {
                        m.Monitoring.EnableMonitoring(false, period, string.Empty);
                    }

                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str), Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        #region Comm Port Management

        public CmdResult SendPortConfiguration(int baudRate, int dataBit, Parity parity, int stopBit)
        {
            // Sends only the device's port settings; the local port is left unchanged, so callers
            // reconfigure it themselves after an OK, as StartPolling does.
            CmdResult cmdResult = new CmdResult("Send Port Configuration", eResult.VALID);
            string str;

            string strParity;
            // Parity None, Even and Odd become N, E and O; Mark and Space return BAD_PARAM before
            // anything is sent.
            switch (parity)
            {
                case Parity.None:
                    strParity = "N";
                    break;

                case Parity.Even:
                    strParity = "E";
                    break;

                case Parity.Odd:
                    strParity = "O";
                    break;

                default:
                    cmdResult.ErrorCode = eResult.BAD_PARAM;
                    return cmdResult;
            }

            // Example: 57600, 8, None, 2 produces "PORT(-1)=57600,8,N,2,NO;"; the -1 and the
            // trailing NO are always sent as written.
            string cmd = string.Format("PORT(-1)={0},{1},{2},{3},NO;", baudRate, dataBit, strParity, stopBit);

            LogRS(cmd);

            if (comm.SendCmd(cmd, out str, true, IsPolling))
            {
                IsPolling = false;

                LogRS(str);

                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(str, StrMsg.Ok, cmdResult);

                // Check answer
                if (cmdResult.ErrorCode != eResult.VALID)
                {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str), Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        #endregion

        public CmdResult SendEnableTORVALIXCommands(bool enable)
        {
            // Sends TORVALIX_CMD=1; or TORVALIX_CMD=0; and reports only whether the device
            // answered OK; no local state changes.
            CmdResult cmdResult = new CmdResult("Send Enable TORVALIX Commands", eResult.VALID);
            string str;

            string cmd;
            if (enable)
            {
                cmd = "TORVALIX_CMD=1;";
            }
            else
            {
                cmd = "TORVALIX_CMD=0;";
            }

            LogRS(cmd);

            if (comm.SendCmd(cmd, out str, true, IsPolling))
            {
                IsPolling = false;

                LogRS(str);

                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(str, StrMsg.Ok, cmdResult);

                // Check answer
                if (cmdResult.ErrorCode != eResult.VALID)
                {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str), Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;

                // timeout
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NO_COMM;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        #endregion
    }
}
