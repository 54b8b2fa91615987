/*
 * Drives a device of the 5242 family over a text command link and mirrors its answers into the
 * shared Model (inventory, alarms, masks, LEDs, inputs, operating mode and per-channel RTU
 * states). Every exchange follows the same steps: build a command ending in ';', send it with
 * comm.SendCmd passing IsPolling, clear IsPolling and set or clear loss of communication, check
 * the answer with Utilities.CheckAnswer against the expected echo, split it with
 * Utilities.ParseAnswer, then map each field to a model setter. Setters that return true set
 * isUpdated, and SetUpdateView is then called once at the end. Device alarm numbers start at 20
 * and model alarm indexes at 0, so the Retrieve and Send methods convert between the two.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using CYMETRA;

namespace Logical5242Family
{
    /// <summary>
    /// Child class from CommonMibV2. This class manages the 5242 family.
    /// </summary>

    public class RTC5242Mib : CommonMibV2, IRTC5242Mib
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="model"></param>
        /// <param name="comm"></param>
        /// <param name="userMode"></param>
        /// <param name="debugLog"></param>
        public RTC5242Mib(IModel model, ICMCom comm, eUserMode userMode, IDebugLog debugLog) 
            : base(eProcessorType.NOT_APPLY, model, comm, userMode, debugLog, null)
        {
            // Stores the running assembly's short name in AsmName, set before the rest of the
            // setup.
            AsmName = Assembly.GetExecutingAssembly().GetName().Name;
            // The polling helper gets this instance and the debug log, so it can call back into
            // the Retrieve methods below.
            polling = new Polling(this, debugLog);
            // These ten labels are in the same order as the indexes 0 to 9 that RetrieveInventory
            // writes and that SendInventory updates at 2, 6 and 7, so the names and the indexes
            // must change together.
            List<string> infoNames = new List<string>();
            infoNames.Add("Equipment Type");
            infoNames.Add("Part Number");
            infoNames.Add("Serial Number");
            infoNames.Add("Layout Version");
            infoNames.Add("Firmware Part Number");
            infoNames.Add("Firmware Version");
            infoNames.Add("Test Date");
            infoNames.Add("Version of test system");
            infoNames.Add("Oscillator Type");
            infoNames.Add("FPGA Version");
            // The label list is registered before the count, and both describe the same ten slots
            // that RetrieveInventory fills.
            Model.Inventory.SetListOfInfoName(infoNames);
            // Must match infoNames.Count (10); RetrieveInventory sets the same count again before
            // filling each slot.
            Model.Inventory.SetNbInfo(10);
            // Starts with an empty command description object for this instance.
            cmdDescription = new CmdDescription();          
        }

        /// <summary>
        /// Fixed label naming the family this class supports, which is "RTC 5242".
        /// </summary>
        public override string GetSupportedFamilyString()
        {
            return "RTC 5242";
        }

        /// <summary>
        /// Fixed short form "5242" returned as the detected family, unlike the longer
        /// supported-family label above.
        /// </summary>
        public override string GetDetectedFamilyString()
        {
            return "5242";
        }

        /// <summary>
        /// Function to Retrieve all informations of Equipment. 
        /// </summary>
        /// <returns></returns>
        public override CmdResult RetrieveInventory()
        {
            // The label passed to CmdResult names the operation; the error code it carries is what
            // the caller reads.
            CmdResult cmdRes = new CmdResult("Retrieve Inventory");
            string answer;
            // A bare query with no parameters; the answer is expected to echo "INV" and then list
            // the ten fields.
            string cmd = "INV;";
            string[] prms = null;
            // A false return from SendCmd goes to the else branch below, which treats it as a
            // timeout and reports COM_ERROR.
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                // IsPolling is cleared once an answer arrives, so each flag set by a caller covers
                // exactly one SendCmd. The else branch clears it too.
                IsPolling = false;
                // Any answer, even a bad one, proves the link is alive, so loss of communication
                // is cleared before the answer is checked.
                SetLossOfCommunication(false);
                // CheckAnswer compares the answer with the expected echo "INV" and returns the
                // CmdResult whose ErrorCode decides the next branch.
                cmdRes = Utilities.CheckAnswer(answer, "INV", cmdRes);
                if (cmdRes.ErrorCode != eResult.OK)
                {
                    // On NEEDTORETRY the method waits 500 ms and flushes the port before
                    // returning, so a retry starts after that pause and flush. Other error codes
                    // are only logged.
                    if (cmdRes.ErrorCode == eResult.NEEDTORETRY)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                    return cmdRes;
                }
                
                // A failed split is reported as NEEDTORETRY, the same code CheckAnswer can give,
                // so the caller can handle both the same way.
                if (!Utilities.ParseAnswer(answer, out prms))
                {
                    AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
                    cmdRes.ErrorCode = eResult.NEEDTORETRY;
                    return cmdRes;
                }
                // Fewer than ten fields leaves the inventory unchanged and still returns OK, with
                // only a debug log entry. Any fields past the tenth are ignored.
                if (prms.Length >= 10)
                {
                    // The count is set again so the model has ten slots before SetInfo writes
                    // indexes 0 to 9.
                    Model.Inventory.SetNbInfo(10);
                    Model.Inventory.SetInfo(0, "Equipment Type", prms[0]);
                    Model.Inventory.SetInfo(1, "Part Number", prms[1]);
                    Model.Inventory.SetInfo(2, "Serial Number", prms[2]);
                    Model.Inventory.SetInfo(3, "Layout Version", prms[3]);
                    Model.Inventory.SetInfo(4, "Firmware Part Number", prms[4]);
                    Model.Inventory.SetInfo(5, "Firmware Version", prms[5]);
                    Model.Inventory.SetInfo(6, "Test Date", prms[6]);
                    Model.Inventory.SetInfo(7, "Version of test system", prms[7]);
                    Model.Inventory.SetInfo(8, "Oscillator Type", prms[8]);
                    Model.Inventory.SetInfo(9, "FPGA Version", prms[9]);
                }
                else
                {
                    AddDebugLog("Invalid parameter number in response", Environment.StackTrace);
                }
            }
            else
            {
                // A failed send is logged as a timeout, returns COM_ERROR and marks loss of
                // communication; no model field changes.
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdRes.ErrorCode = eResult.COM_ERROR;
                SetLossOfCommunication(true);
            }
            return cmdRes;
        }

         /// <summary>
        /// Function to Retrieve all alarms for agent Reporting
        /// </summary>
        /// <returns></returns>
        public override CmdResult RetrieveAlarms()
        {
            // The answer lists active device alarm numbers, or "N" when no alarm is active, and
            // the model's alarm history is brought in line with it.
            CmdResult cmdRes = new CmdResult("Retrieve Alarms");
            string answer;
            string cmd = "ALARM;";
            string[] prms = null;
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);
                cmdRes = Utilities.CheckAnswer(answer, "ALARM", cmdRes);
                if (cmdRes.ErrorCode != eResult.OK)
                {
                    if (cmdRes.ErrorCode == eResult.NEEDTORETRY)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                    return cmdRes;
                }
                
                if (!Utilities.ParseAnswer(answer, out prms))
                {
                    AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
                    cmdRes.ErrorCode = eResult.NEEDTORETRY;
                    return cmdRes;
                }
                // "N" in the first field means no alarm is active, so every index from 0 up to
                // eAlarmKey5242.Na is cleared.
                if (prms[0] == "N")
                {
                    // (int)eAlarmKey5242.Na is used as the number of alarm indexes here and in the
                    // mask methods.
                    for (int i = 0; i < (int)eAlarmKey5242.Na; i++)//Clear all alarms
                    {
                        Model.AlarmHistory.ClearAlarm(i);
                    }
                }
                else
                {
                    // alarmIds collects the model indexes reported this time, so the second loop
                    // can clear every other index.
                    List<int> alarmIds = new List<int>();
                    int alarm = 0;
                    for (int i = 0; i < prms.Length; i++)
                    {
                        if (MibConvert.ConvertToInt(prms[i], out alarm))
                        {
                            // Device alarm numbers start at 20 and model indexes at 0; for example
                            // 23 becomes index 3. A field that is not a number is logged and
                            // skipped.
                            alarm -= 20;//START AT 20
                            Model.AlarmHistory.SetAlarm(alarm);
                            alarmIds.Add(alarm);
                        }
                        else
                        {
                            AddDebugLog(Utilities.Format("Cannot convert AlarmNumber ({0})", prms[i]), Environment.StackTrace);
                        }
                    }
                    // Runs after all reported alarms are set, so any alarm active before but
                    // missing from this answer is cleared. For an answer of "21,24", indexes 1 and
                    // 4 stay set and the rest up to Na are cleared.
                    for (int i = 0; i < (int)eAlarmKey5242.Na; i++)//Clear not present alarm
                    {
                        if (!alarmIds.Contains(i))
                        {
                            Model.AlarmHistory.ClearAlarm(i);
                        }
                    }
                }
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdRes.ErrorCode = eResult.COM_ERROR;
                SetLossOfCommunication(true);
            }
            return cmdRes;
        }

        /// <summary>
        /// Function to Retrieve all state of main board
        /// </summary>
        /// <returns></returns>
        public override CmdResult RetrieveStatus()
        {
            // The answer carries four fields in order: the subrack LED state, the state of input
            // 1, the operating mode and the aux input 1 frequency.
            CmdResult cmdRes = new CmdResult("Retrieve Status");
            string answer;
            string cmd = "STATUS;";
            string[] prms = null;
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);
                cmdRes = Utilities.CheckAnswer(answer, "STATUS", cmdRes);
                if (cmdRes.ErrorCode != eResult.OK)
                {
                    if (cmdRes.ErrorCode == eResult.NEEDTORETRY)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                    return cmdRes;
                }

                if (!Utilities.ParseAnswer(answer, out prms))
                {
                    AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
                    cmdRes.ErrorCode = eResult.NEEDTORETRY;
                    return cmdRes;
                }

                // With fewer than four fields the method returns OK and changes nothing, without a
                // log entry.
                if (prms.Length >= 4)
                {
                    // Each setter's true return is gathered here, so SetUpdateView runs once, and
                    // only if at least one setter returned true.
                    bool isUpdated = false;
                    // FLASHING is the default given to ConvertWithDefault when field 0 is
                    // converted to an LED state, which is then written to LED 0.
                    eLedState state = Utilities.ConvertWithDefault(prms[0], eLedState.FLASHING);
                    if (Model.SetLedState(0, state))//Subrack
                    {
                        isUpdated = true; 
                    }
                    // "A" and "O" both set input 1 to UNLOCK and differ only in the operational
                    // state, ALARM or ENABLED. Any other value sets only the operational state to
                    // INVALID and leaves the administrative state as it was.
                    if (prms[1] == "A")
                    {
                        if (Model.InOut.SetInputOpState(1, eInputOpState.ALARM))
                        {
                            isUpdated = true;
                        }
                        if (Model.InOut.SetInputAdmState(1, eAdmState.UNLOCK))
                        {
                            isUpdated = true;
                        }
                    }
                    else if (prms[1] == "O")
                    {
                        if (Model.InOut.SetInputOpState(1, eInputOpState.ENABLED))
                        {
                            isUpdated = true;
                        }
                        if (Model.InOut.SetInputAdmState(1, eAdmState.UNLOCK))
                        {
                            isUpdated = true;
                        }
                    }
                    else
                    {
                        AddDebugLog(Utilities.Format("Invalid input opstate ({0})", prms[1]), Environment.StackTrace);
                        if (Model.InOut.SetInputOpState(1, eInputOpState.INVALID))
                        {
                            isUpdated = true;
                        }
                    }

                    eOperatingMode mode;
                    // One-letter mode codes map as follows: I INIT, W WARMUP, F FREERUN, T
                    // TRACKING, H LOCKED, S UNLOCKED. Any other value is logged and written as
                    // INVALID instead of being skipped.
                    if (prms[2] == "I")//Init
                    {
                        mode = eOperatingMode.INIT;
                    }
                    else if (prms[2] == "W")//Warm up
                    {
                        mode = eOperatingMode.WARMUP;
                    }
                    else if (prms[2] == "F")//Free Run
                    {
                        mode = eOperatingMode.FREERUN;
                    }
                    else if (prms[2] == "T")
                    {
                        mode = eOperatingMode.TRACKING;
                    }
                    else if (prms[2] == "H")
                    {
                        mode = eOperatingMode.LOCKED;
                    }
                    else if (prms[2] == "S")
                    {
                        mode = eOperatingMode.UNLOCKED;
                    }
                    else
                    {
                        AddDebugLog(Utilities.Format("Invalid Operating Mode ({0})", prms[2]), Environment.StackTrace);
                        mode = eOperatingMode.INVALID;
                    }
                    // The mode, INVALID included, is always written to Model.OCX, so a bad answer
                    // replaces the previous mode.
                    if (Model.OCX.SetOperatingMode(mode))
                    {
                        isUpdated = true;
                    }
                    
                    eFreq freq;
                    // The frequency is matched as an exact string; for example "2048" gives
                    // TWO_MHZ and "1544" gives ONE_POINT_FIVE_FORTY_FOUR_MHZ. An unknown string
                    // becomes INVALID.
                    if (prms[3] == "5M")
                    {
                        freq = eFreq.FIVE_MHZ;
                    }
                    else if (prms[3] == "10M")
                    {
                        freq = eFreq.TEN_MHZ;
                    }
                    else if (prms[3] == "64")
                    {
                        freq = eFreq.SIXTY_FOUR_KHZ;
                    }
                    else if (prms[3] == "1544")
                    {
                        freq = eFreq.ONE_POINT_FIVE_FORTY_FOUR_MHZ;
                    }
                    else if (prms[3] == "2048")
                    {
                        freq = eFreq.TWO_MHZ;
                    }
                    else if (prms[3] == "PPS")
                    {
                        freq = eFreq.ONE_PPS;
                    }
                    else
                    {
                        AddDebugLog(Utilities.Format("Invalid input frequency ({0})", prms[3]), Environment.StackTrace);
                        freq = eFreq.INVALID;
                    }
                    // The result is written as the aux input frequency of input 1; this is the
                    // last setter that can set isUpdated.
                    if (Model.InOut.SetAuxInputFrequency(1, freq))
                    {
                        isUpdated = true;
                    }
                    // A single view refresh covers the LED, input, mode and frequency changes
                    // together.
                    if (isUpdated)
                    {
                        SetUpdateView();
                    }
                }
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdRes.ErrorCode = eResult.COM_ERROR;
                SetLossOfCommunication(true);
            }
            return cmdRes;
        }

        /// <summary>
        /// Function to Retrieve all state of Alarms masks
        /// </summary>
        /// <returns></returns>
        public override CmdResult RetrieveAlarmMask()
        {
            // The answer lists masked device alarm numbers, or "N" when none are masked. The model
            // is rebuilt from it: all masks are turned off, then the listed ones are turned on.
            CmdResult cmdRes = new CmdResult("Retrieve Alarm Mask");
            string answer;
            string cmd = "ALARM_MASK;";
            string[] prms = null;
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);
                cmdRes = Utilities.CheckAnswer(answer, "ALARM_MASK", cmdRes);
                if (cmdRes.ErrorCode != eResult.OK)
                {
                    if (cmdRes.ErrorCode == eResult.NEEDTORETRY)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                    return cmdRes;
                }

                if (!Utilities.ParseAnswer(answer, out prms))
                {
                    AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
                    cmdRes.ErrorCode = eResult.NEEDTORETRY;
                    return cmdRes;
                }

                // The branch below only needs field 0, since that field is either "N" or the first
                // masked alarm number.
                if (prms.Length >= 1)
                {
                    // Clearing every mask first means an alarm left out of this answer ends up
                    // unmasked. With "N" nothing else is turned on.
                    for (int i = 0; i < (int)eAlarmKey5242.Na; i++)
                    {
                        Model.SetAlarmMask(i, eOnOff.OFF);//Set all mask off = Alarm not masked
                    }
                    // Each field is converted from a device number to a model index by subtracting
                    // 20.
                    if (prms[0] != "N")
                    {
                        int alarmMask = 0;
                        for (int i = 0; i < prms.Length; i++)
                        {
                            if (MibConvert.ConvertToInt(prms[i], out alarmMask))
                            {
                                // Only indexes from 0 up to Na are accepted. For example 25 masks
                                // index 5, while 19 gives -1 and is logged and skipped.
                                // Non-numeric fields are logged and skipped separately.
                                if ((alarmMask - 20 >= 0) && (alarmMask - 20 < (int)eAlarmKey5242.Na))
                                {
                                    Model.SetAlarmMask(alarmMask - 20, eOnOff.ON);//Start to 20
                                }
                                else
                                {
                                    AddDebugLog("Invalid index for AlarmMask", Environment.StackTrace);
                                }
                            }
                            else
                            {
                                AddDebugLog(Utilities.Format("Cannot convert AlarmId ({0})", prms[i]), Environment.StackTrace);
                            }
                        }
                    }
                }
                else
                {
                    AddDebugLog("Invalid parameter number in response", Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdRes.ErrorCode = eResult.COM_ERROR;
                SetLossOfCommunication(true);
            }
            return cmdRes;
        }

        /// <summary>
        /// Function to modify Alarm mask to the 5242
        /// </summary>
        /// <param name="mask">All masks have to be filled when calling this function.</param>
        /// <returns></returns>
        public override CmdResult SendAlarmMask(eOnOff[] mask)
        {
            CmdResult cmdRes = new CmdResult("Send Alarm Mask");
            // The array must hold at least Na entries, one per alarm index. Entries past Na are
            // ignored, and a null or short array returns INV_PARAM with nothing sent.
            if ((mask == null) || (mask.Length < (int)eAlarmKey5242.Na))
            {
                AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                cmdRes.ErrorCode = eResult.INV_PARAM;
                return cmdRes;
            }

            string answer;
            string maskString = string.Empty;
            bool noMask = true;
            // Builds a comma-separated list of device numbers for the ON entries. For example ON
            // at indexes 0 and 5 gives "20,25,".
            for (int i = 0; i < (int)eAlarmKey5242.Na; i++)
            {
                if (mask[i] == eOnOff.ON)
                {
                    maskString += Utilities.Format("{0},", i + 20);//START TO 20
                    noMask = false;
                }
                // Any value other than ON or OFF stops the method with INV_PARAM before anything
                // is sent, even if part of the list was already built.
                if ((mask[i] != eOnOff.OFF) && (mask[i] != eOnOff.ON))
                {
                    AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                    cmdRes.ErrorCode = eResult.INV_PARAM;
                    return cmdRes;//STOP if invalid parameter
                }
            }
            // With no ON entry the list becomes "N;", which is the same marker RetrieveAlarmMask
            // reads as no masks.
            if (noMask)
            {
                maskString = "N;";
            }
            else
            {
                // Drops the trailing comma and adds the terminator, so "20,25," becomes "20,25;".
                maskString = maskString.Substring(0, maskString.Length - 1);
                maskString += ";";
            }
            // The full command reads, for example, "ALARM_MASK=20,25;" or "ALARM_MASK=N;".
            string cmd = Utilities.Format("ALARM_MASK={0}", maskString);
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);
                // A set command is expected to answer with StrMsg.Ok rather than echo the command
                // name as the queries do.
                cmdRes = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdRes);
                // The model masks are written only after the device accepts them, so on an error
                // answer the model keeps its previous masks.
                if (cmdRes.ErrorCode == eResult.OK)
                {
                    for (int i = 0; i < (int)eAlarmKey5242.Na; i++)
                    {
                        Model.SetAlarmMask(i, mask[i]);
                    }
                }
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdRes.ErrorCode = eResult.COM_ERROR;
                SetLossOfCommunication(true);
            }
            return cmdRes;
        }

        /// <summary>
        /// Fonction to send Inventory informations.
        /// </summary>
        /// <param name="type">The type of information like serialNumber, date or versionOfTestSystem</param>
        /// <param name="info">the information to complete</param>
        /// <returns></returns>
        public CmdResult SendInventory(eInventoryType type, string info)
        {
            CmdResult cmdRes = new CmdResult("Send Alarm Mask");
            // Empty info and info containing ';' are rejected, because ';' ends every command
            // string built in this class and would cut the value short.
            if (string.IsNullOrEmpty(info) || info.Contains(";"))
            {
                AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                cmdRes.ErrorCode = eResult.INV_PARAM;
                return cmdRes;
            }

            string answer;
            string parameter = string.Empty;
            // Only three inventory fields can be written, keyed by one letter: N for serial
            // number, D for test date and V for the test system version. Any other type returns
            // INV_PARAM and nothing is sent.
            switch (type)
            {
                case eInventoryType.SERIAL_NUMBER:
                    parameter = "N";
                    break;
                case eInventoryType.DATE_OF_TEST:
                    parameter = "D";
                    break;
                case eInventoryType.VERSION_OF_TEST_SYSTEM:
                    parameter = "V";
                    break;
                default:
                    AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                    cmdRes.ErrorCode = eResult.INV_PARAM;
                    return cmdRes;//STOP if invalid parameter
            }
            // For example a serial number "X" produces "INV(N)=X;".
            string cmd = Utilities.Format("INV({0})={1};", parameter, info);
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);
                cmdRes = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdRes);
                // The local inventory is updated only after the device answers OK, using the same
                // index and label as RetrieveInventory (2, 6 or 7).
                if (cmdRes.ErrorCode == eResult.OK)
                {
                    // The default branch cannot be reached here, since the first switch already
                    // returned for any other type.
                    switch (type)
                    {
                        case eInventoryType.SERIAL_NUMBER:
                            Model.Inventory.SetInfo(2, "Serial Number", info);
                            break;
                        case eInventoryType.DATE_OF_TEST:
                            Model.Inventory.SetInfo(6, "Test Date", info);
                            break;
                        case eInventoryType.VERSION_OF_TEST_SYSTEM:
                            Model.Inventory.SetInfo(7, "Version of test system", info);
                            break;
                        default:
                            break;
                    }
                }
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdRes.ErrorCode = eResult.COM_ERROR;
                SetLossOfCommunication(true);
            }
            return cmdRes;         
        }

        /// <summary>
        /// Function to Retrieve the operational state of the ReTiming Channel on a RAU
        /// </summary>
        /// <param name="input">Input</param>
        /// <returns></returns>
        public override CmdResult RetrieveRTUState(int input)
        {
            CmdResult cmdRes = new CmdResult("Retrieve RTU State");
            // Only channels 1 to 4 are accepted; any other value returns INV_PARAM without
            // sending.
            if ((input < 1) || (input > 4))//4 RTU
            {
                AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                cmdRes.ErrorCode = eResult.INV_PARAM;
                return cmdRes;
            }
            string answer;
            // The channel number is part of both the command and the expected echo, for example
            // "RTU_STATE(3);" answered with "RTU_STATE(3)".
            string cmd = Utilities.Format("RTU_STATE({0});", input);
            string[] prms = null;
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);
                cmdRes = Utilities.CheckAnswer(answer, Utilities.Format("RTU_STATE({0})",input), cmdRes);
                if (cmdRes.ErrorCode != eResult.OK)
                {
                     if (cmdRes.ErrorCode == eResult.NEEDTORETRY)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                    return cmdRes;
                }

                if (!Utilities.ParseAnswer(answer, out prms))
                {
                    AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
                    cmdRes.ErrorCode = eResult.NEEDTORETRY;
                    return cmdRes;
                }
                
                // The four fields are input, output and circuit operational states followed by the
                // bypass state. With fewer fields only a log entry is made and OK is returned.
                if (prms.Length >= 4)
                {
                    bool isUpdated = false;
                    // "OK" maps to ENABLED and "AL" to DISABLED; any other value is logged and
                    // stored as INVALID. The output and circuit fields below use the same mapping.
                    if (prms[0] == "OK")
                    {
                        if (Model.RTU.SetInputOpState(input, eRTUOpState.ENABLED))
                        {
                            isUpdated = true;
                        }
                    }
                    else if(prms[0] == "AL")
                    {
                        if (Model.RTU.SetInputOpState(input, eRTUOpState.DISABLED))
                        {
                            isUpdated = true;
                        }
                    }
                    else
                    {
                        AddDebugLog(Utilities.Format("Invalid input opstate ({0})", prms[0]), Environment.StackTrace);
                        if (Model.RTU.SetInputOpState(input, eRTUOpState.INVALID))
                        {
                            isUpdated = true;
                        }
                    } 
                    
                    // The output state uses the same OK/AL mapping, written through
                    // SetOutputOpState.
                    if (prms[1] == "OK")
                    {
                        if (Model.RTU.SetOutputOpState(input, eRTUOpState.ENABLED))
                        {
                            isUpdated = true;
                        }
                    }
                    else if(prms[1] == "AL")
                    {
                        if (Model.RTU.SetOutputOpState(input, eRTUOpState.DISABLED))
                        {
                            isUpdated = true;
                        }
                    }
                    else
                    {
                        AddDebugLog(Utilities.Format("Invalid output opstate ({0})", prms[1]), Environment.StackTrace);
                        if (Model.RTU.SetOutputOpState(input, eRTUOpState.INVALID))
                        {
                            isUpdated = true;
                        }
                    }
                    
                    // The circuit state uses the same OK/AL mapping, written through
                    // SetCircuitOpState.
                    if (prms[2] == "OK")
                    {
                        if (Model.RTU.SetCircuitOpState(input, eRTUOpState.ENABLED))
                        {
                            isUpdated = true;
                        }
                    }
                    else if(prms[2] == "AL")
                    {
                        if (Model.RTU.SetCircuitOpState(input, eRTUOpState.DISABLED))
                        {
                            isUpdated = true;
                        }
                    }
                    else
                    {
                        AddDebugLog(Utilities.Format("Invalid circuit opstate ({0})", prms[2]), Environment.StackTrace);
                        if (Model.RTU.SetCircuitOpState(input, eRTUOpState.INVALID))
                        {
                            isUpdated = true;
                        }
                    }

                    // The bypass field is a digit: "0" is OFF and "1" is ON. Any other value is
                    // logged and stored as INVALID.
                    if (prms[3] == "0")
                    {
                        if (Model.RTU.SetBypassState(1, eOnOff.OFF))
                        {
                            isUpdated = true;
                        }
                    }
                    else if (prms[3] == "1")
                    {
                        if (Model.RTU.SetBypassState(1, eOnOff.ON))
                        {
                            isUpdated = true;
                        }
                    }
                    else
                    {
                        AddDebugLog(Utilities.Format("Invalid bypass state ({0})", prms[3]), Environment.StackTrace);
                        if (Model.RTU.SetBypassState(1, eOnOff.INVALID))
                        {
                            isUpdated = true;
                        }
                    }

                    // One view refresh covers all four RTU fields if any setter returned true.
                    if (isUpdated)
                    {
                        SetUpdateView();
                    }
                }
                else
                {
                    AddDebugLog("Invalid parameter number in response", Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdRes.ErrorCode = eResult.COM_ERROR;
                SetLossOfCommunication(true);
            }
            return cmdRes;
        }

        /// <summary>
        /// Function to Retrieve administrative state of the ReTiming Channel on a RAU
        /// </summary>
        /// <param name="input">Input</param>
        /// <returns></returns>
        public override CmdResult RetrieveRTUAdmState(int input)
        {
            CmdResult cmdRes = new CmdResult("Retrieve ReTiming Channel Administrative State");
            // Uses the same 1 to 4 channel range as RetrieveRTUState.
            if ((input < 1) || (input > 4))//4 RTU
            {
                AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                cmdRes.ErrorCode = eResult.INV_PARAM;
                return cmdRes;
            }
            string answer;
            string cmd = Utilities.Format("RTU_ADM_STATE({0});", input);
            string[] prms = null;
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);
                cmdRes = Utilities.CheckAnswer(answer, Utilities.Format("RTU_ADM_STATE({0})", input), cmdRes);
                if (cmdRes.ErrorCode != eResult.OK)
                {
                    if (cmdRes.ErrorCode == eResult.NEEDTORETRY)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                    return cmdRes;
                }                

                if (!Utilities.ParseAnswer(answer, out prms))
                {
                    AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
                    cmdRes.ErrorCode = eResult.NEEDTORETRY;
                    return cmdRes;
                }
                
                if (prms.Length >= 1)
                {
                    bool isUpdated = false;
                    // "0" maps to LOCK and "1" to UNLOCK. Any other value is logged and stored as
                    // INVALID, so the model never keeps a stale state after a bad answer.
                    if (prms[0] == "0")
                    {
                        if (Model.RTU.SetCircuitAdmState(input, eAdmState.LOCK))
                        {
                            isUpdated = true;
                        }
                    }
                    else if (prms[0] == "1")
                    {
                        if (Model.RTU.SetCircuitAdmState(input, eAdmState.UNLOCK))
                        {
                            isUpdated = true;
                        }
                    }
                    else
                    {
                        AddDebugLog(Utilities.Format("Invalid administrative state ({0})", prms[0]), Environment.StackTrace);
                        if (Model.RTU.SetCircuitAdmState(input, eAdmState.INVALID))
                        {
                            isUpdated = true;
                        }
                    }

                    if (isUpdated)
                    {
                        SetUpdateView();
                    }
                }
                else
                {
                    AddDebugLog("Invalid parameter number in response", Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdRes.ErrorCode = eResult.COM_ERROR;
                SetLossOfCommunication(true);
            }
            return cmdRes;
        }

        /// <summary>
        /// Function to Retrieve the frequency type and code of the DIN1/DIN2 input
        /// </summary>
        /// <param name="input">Input to retrieve</param>
        /// <returns></returns>
        public override CmdResult RetrieveInputConfig(int input)
        {
            CmdResult cmdRes = new CmdResult("Retrieve Input Configuration");
            // Only inputs 1 and 2 are accepted here.
            if ((input < 1) || (input > 2))
            {
                AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                cmdRes.ErrorCode = eResult.INV_PARAM;
                return cmdRes;
            }
            string answer;
            string cmd = Utilities.Format("INPUT({0});", input);
            string[] prms = null;
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);
                // The expected echo includes the input number, for example "INPUT(2)".
                cmdRes = Utilities.CheckAnswer(answer, Utilities.Format("INPUT({0})", input), cmdRes);
                if (cmdRes.ErrorCode != eResult.OK)
                {
                     if (cmdRes.ErrorCode == eResult.NEEDTORETRY)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                    return cmdRes;
                }
                
                if (!Utilities.ParseAnswer(answer, out prms))
                {
                    AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
                    cmdRes.ErrorCode = eResult.NEEDTORETRY;
                    return cmdRes;
                }
                
                // Field 0 is the frequency type and field 1 the line code. Setters here do not
                // feed an update flag, and no SetUpdateView call is made.
                if (prms.Length >= 1)
                {
                    // The type strings FR, E1, DS1 and PP each map to the matching eFreqType. Any
                    // other string is logged and stored as INVALID.
                    if (prms[0] == "FR")
                    {
                        Model.InOut.SetInputFreqType(input, eFreqType.FR);
                    }
                    else if (prms[0] == "E1")
                    {
                        Model.InOut.SetInputFreqType(input, eFreqType.E1);
                    }
                    else if (prms[0] == "DS1")
                    {
                        Model.InOut.SetInputFreqType(input, eFreqType.DS1);
                    }
                    else if (prms[0] == "PP")
                    {
                        Model.InOut.SetInputFreqType(input, eFreqType.PP);
                    }
                    else
                    {
                        AddDebugLog(Utilities.Format("Invalid frequency type ({0})", prms[0]), Environment.StackTrace);
                        Model.InOut.SetInputFreqType(input, eFreqType.INVALID);
                    }                    

                    // A line code is read only for E1 and DS1. For example "E1,H" gives HDB3 and
                    // "DS1,B" gives B8ZS.
                    if (prms[0] == "E1" || prms[0] == "DS1")
                    {
                        // An E1 or DS1 answer without a second field is logged, and the code is
                        // set to INVALID.
                        if (prms.Length >= 2)
                        {
                            if (prms[1] == "A")
                            {
                                Model.InOut.SetInputCode(input, eCode.AMI);
                            }
                            else if (prms[1] == "B")
                            {
                                Model.InOut.SetInputCode(input, eCode.B8ZS);
                            }
                            else if (prms[1] == "H")
                            {
                                Model.InOut.SetInputCode(input, eCode.HDB3);
                            }
                            else
                            {
                                AddDebugLog(Utilities.Format("Invalid code ({0})", prms[1]), Environment.StackTrace);
                                Model.InOut.SetInputCode(input, eCode.INVALID);
                            }
                        }
                        else
                        {
                            AddDebugLog("Code is missing in response", Environment.StackTrace);
                            Model.InOut.SetInputCode(input, eCode.INVALID);
                        }
                    }
                    else
                    {
                        // For FR, PP or an unknown type the code is forced to INVALID, so an
                        // earlier code is not kept for a type that has no line code.
                        Model.InOut.SetInputCode(input, eCode.INVALID);
                    }
                }
                else
                {
                    AddDebugLog("Invalid parameter number in response", Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdRes.ErrorCode = eResult.COM_ERROR;
                SetLossOfCommunication(true);
            }
            return cmdRes;
        }
    }
}
