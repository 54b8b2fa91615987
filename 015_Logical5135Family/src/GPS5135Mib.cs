/*
 * Queries and configures a 5135 module over a text command protocol and copies what it reports
 * into the shared Model. Each command method sends one semicolon-terminated command through comm,
 * checks the reply with CheckAnswer, splits it with ParseAnswer and writes alarms, the alarm mask,
 * the LED, input state, operating mode or input frequency into Model. All of them handle the link
 * the same way. A send that succeeds clears IsPolling and the loss-of-communication flag. A send
 * that fails clears IsPolling, sets loss of communication and returns a timeout result. Alarm
 * numbers on the wire start at 1, while model indices start at 0, and eAlarmKey5135.Na is the
 * number of alarm slots.
 */
using System;
using System.Diagnostics;
using System.Reflection;

namespace Logical5135Family
{
    public class GPS5135Mib : CYMETRA.CommonMibV2, IGPS5135Mib
    {
        /// <summary>
        /// The base class is given no processor type and null for its last argument. Polling is
        /// created last, so it receives this object after the base constructor has run.
        /// </summary>
        public GPS5135Mib(CYMETRA.IModel model, CYMETRA.ICMCom comm, CYMETRA.eUserMode userMode, CYMETRA.IDebugLog debugLog)
            : base(CYMETRA.eProcessorType.eNone, model, comm, userMode, debugLog, null)
        {
            // AsmName comes from the assembly running this code, not from a literal, so it follows
            // the assembly's own name.
            this.AsmName = Assembly.GetExecutingAssembly().GetName().Name;
            this.polling = new Polling(this, debugLog);
        }

        public override string GetSupportedFamilyString()
        {
            // The same fixed string is returned here as the detected family, so neither value
            // depends on anything the module reports.
            return "5135";
        }

        public override string GetDetectedFamilyString()
        {
            return "5135";
        }

        public override CYMETRA.CmdResult RetrieveAlarms()
        {
            // The reply lists one-based numbers of the active alarms, or starts with "N" when none
            // are active. For example, parameters "3" and "7" set model alarms 2 and 6 and clear
            // every other index below Na.
            CYMETRA.CmdResult oResult = new CYMETRA.CmdResult("Retrieve Alarms");
            string answer;
            string cmd = "ALARM;";
            // IsPolling is passed to the send and reset to false whichever way the send goes, so a
            // true value only affects this one command.
            if (this.comm.SendCmd(cmd, out answer, true, this.IsPolling))
            {
                this.IsPolling = false;
                this.SetLossOfCommunication(false);
                oResult = CYMETRA.Utilities.CheckAnswer(answer, "ALARM", oResult);
                if (oResult.ErrorCode != CYMETRA.eResult.ok)
                {
                    if (oResult.ErrorCode == CYMETRA.eResult.error)
                    {
                        // Only a reply judged an error gets the half-second pause and port flush.
                        // Other non-ok results are logged and returned without flushing.
                        System.Threading.Thread.Sleep(500);
                        this.comm.FlushPort();
                    }
                    this.AddDebugLog(CYMETRA.Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                    return oResult;
                }
                string[] parameters = null;
                if (!CYMETRA.Utilities.ParseAnswer(answer, out parameters))
                {
                    this.AddDebugLog(CYMETRA.StrMsg.SyntaxError, Environment.StackTrace);
                    oResult.ErrorCode = CYMETRA.eResult.error;
                    return oResult;
                }
                // Only the first field is checked for "N". This branch clears the fixed indices 0
                // through 10, not a range derived from Na.
                if (parameters[0] == "N")
                {
                    //No alarm
                    this.Model.AlarmHistory.ClearAlarm(0);
                    this.Model.AlarmHistory.ClearAlarm(1);
                    this.Model.AlarmHistory.ClearAlarm(2);
                    this.Model.AlarmHistory.ClearAlarm(3);
                    this.Model.AlarmHistory.ClearAlarm(4);
                    this.Model.AlarmHistory.ClearAlarm(5);
                    this.Model.AlarmHistory.ClearAlarm(6);
                    this.Model.AlarmHistory.ClearAlarm(7);
                    this.Model.AlarmHistory.ClearAlarm(8);
                    this.Model.AlarmHistory.ClearAlarm(9);
                    this.Model.AlarmHistory.ClearAlarm(10);
                }
                else
                {
                    // Alarms are not sorted!
                    var alarms = new System.Collections.Generic.List<int>();
                    int value = 0;
                    for (int no = 0; no < parameters.Length; no++)
                    {
                        // A field that cannot be converted is logged and skipped, so the remaining
                        // numbers are still applied and the result stays ok.
                        if (CYMETRA.MibConvert.ConvertToInt(parameters[no], out value))
                        {
                            // One is subtracted to turn the wire number into a model index. Wire
                            // alarm 1 maps to index 0.
                            this.Model.AlarmHistory.SetAlarm(value - 1);
                            alarms.Add(value - 1);
                        }
                        else
                        {
                            this.AddDebugLog(CYMETRA.Utilities.Format("Cannot convert Alarm Number ({0})", parameters[no]), Environment.StackTrace);
                        }
                    }

                    // Clear all other alarms
                    for (int no = 0; no < (int)eAlarmKey5135.Na; no++)
                    {
                        // Indices below Na that the module did not report are cleared here. A
                        // reported number at or above Na is set above but is never cleared by this
                        // loop.
                        if (!alarms.Contains(no))
                            this.Model.AlarmHistory.ClearAlarm(no);
                    }
                }
            }
            else
            {
                this.IsPolling = false;
                this.AddDebugLog(CYMETRA.StrMsg.Timeout, Environment.StackTrace);
                oResult.ErrorCode = CYMETRA.eResult.timeout;
                this.SetLossOfCommunication(true);
            }
            return oResult;
        }

        /// <summary>
        /// Retrieves the alarm mask from the module
        /// </summary>
        /// <returns>The result of the command</returns>
        public override CYMETRA.CmdResult RetrieveAlarmMask()
        {
            // The reply lists one-based numbers of the alarms whose mask is off, or starts with
            // "N" when none are.
            CYMETRA.CmdResult oResult = new CYMETRA.CmdResult("Retrieve Alarm Mask");
            string answer;

            string cmd = "ALARM_MASK;";
            if (this.comm.SendCmd(cmd, out answer, true, this.IsPolling))
            {
                this.IsPolling = false;
                this.SetLossOfCommunication(false);
                oResult = CYMETRA.Utilities.CheckAnswer(answer, "ALARM_MASK", oResult);
                if (oResult.ErrorCode != CYMETRA.eResult.ok)
                {
                    if (oResult.ErrorCode == CYMETRA.eResult.error)
                    {
                        System.Threading.Thread.Sleep(500);
                        this.comm.FlushPort();
                    }
                    this.AddDebugLog(CYMETRA.Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                    return oResult;
                }
                string[] parameters = null;
                if (!CYMETRA.Utilities.ParseAnswer(answer, out parameters))
                {
                    this.AddDebugLog(CYMETRA.StrMsg.SyntaxError, Environment.StackTrace);
                    oResult.ErrorCode = CYMETRA.eResult.error;
                    return oResult;
                }
                // given holds the zero-based indices the module listed. An "N" reply leaves it
                // empty, which turns every mask entry on below.
                System.Collections.Generic.List<int> given = new System.Collections.Generic.List<int>();
                if (parameters[0] != "N")
                {
                    int value = 0;
                    for (int no = 0; no < parameters.Length; no++)
                    {
                        if (CYMETRA.MibConvert.ConvertToInt(parameters[no], out value))
                        {
                            // Unconvertible entries are logged and skipped without failing the
                            // command, so a mask entry whose number could not be read ends up on.
                            given.Add(value - 1);
                        }
                        else
                        {
                            this.AddDebugLog(CYMETRA.Utilities.Format("Cannot convert Alarm Mask number ({0})", parameters[no]), Environment.StackTrace);
                        }
                    }
                }

                // Set every alarm mask entry, also those the module did not report
                for (int no = 0; no < (int)eAlarmKey5135.Na; no++)
                {
                    // A listed alarm means its mask is off, and an unlisted one means on. For
                    // example, the reply "2,5" turns indices 1 and 4 off and all others below Na
                    // on.
                    if (given.Contains(no))
                    {
                        this.Model.SetAlarmMask(no, CYMETRA.eOnOff.off);
                    }
                    else
                    {
                        // Every index below Na is written on each call, so the model mask always
                        // reflects the latest reply in full rather than being merged with earlier
                        // values.
                        this.Model.SetAlarmMask(no, CYMETRA.eOnOff.on);
                    }
                }
            }
            else
            {
                this.IsPolling = false;
                this.AddDebugLog(CYMETRA.StrMsg.Timeout, Environment.StackTrace);
                oResult.ErrorCode = CYMETRA.eResult.timeout;
                this.SetLossOfCommunication(true);
            }
            return oResult;
        }

        /// <summary>
        /// Send new alarm mask to module
        /// </summary>
        /// <param name="mask"></param>
        /// <returns>The result of the command</returns>
        public override CYMETRA.CmdResult SendAlarmMask(CYMETRA.eOnOff[] mask)
        {
            CYMETRA.CmdResult oResult = new CYMETRA.CmdResult("Send Alarm Mask");

            // The mask must cover at least Na entries. Entries beyond Na are ignored, and nothing
            // is sent when the check fails.
            if ((mask == null) || (mask.Length < (int)eAlarmKey5135.Na))
            {
                this.AddDebugLog(CYMETRA.StrMsg.ParamError, Environment.StackTrace);
                oResult.ErrorCode = CYMETRA.eResult.param;
                return oResult;
            }

            // The command lists the one-based numbers of the entries that are off, separated by
            // commas. For example, with index 0 and index 3 off it becomes "ALARM_MASK=1,4;", and
            // with every entry on it becomes "ALARM_MASK=N;".
            string cmd = "ALARM_MASK=";
            bool first = true;
            for (int i = 0; i < (int)eAlarmKey5135.Na; i++)
            {
                if (mask[i] == CYMETRA.eOnOff.off)
                {
                    if (first == false)
                    {
                        cmd += ",";
                    }
                    else
                    {
                        first = false;
                    }

                    cmd += (i + 1).ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
                else if ((mask[i] != CYMETRA.eOnOff.on) && (mask[i] != CYMETRA.eOnOff.off))
                {
                    // Any value other than on or off stops the method before anything is sent,
                    // even if numbers were already appended to the command.
                    this.AddDebugLog(CYMETRA.StrMsg.ParamError, Environment.StackTrace);
                    oResult.ErrorCode = CYMETRA.eResult.param;
                    return oResult;
                }
            }
            if (first == true)
            {
                cmd += "N";
            }
            cmd += ";";
            string answer;
            if (this.comm.SendCmd(cmd, out answer, true, this.IsPolling))
            {
                this.IsPolling = false;
                this.SetLossOfCommunication(false);
                // This reply is checked against StrMsg.Ok rather than a command echo. The model
                // copies entries 0 to Na-1 from the mask only on an ok reply, so a rejected
                // command leaves it unchanged. Unlike the retrieve methods, no flush is done on
                // error.
                oResult = CYMETRA.Utilities.CheckAnswer(answer, CYMETRA.StrMsg.Ok, oResult);
                if (oResult.ErrorCode == CYMETRA.eResult.ok)
                {
                    for (int i = 0; i < (int)eAlarmKey5135.Na; i++)
                    {
                        this.Model.SetAlarmMask(i, mask[i]);
                    }
                }
                else
                {
                    this.AddDebugLog(CYMETRA.Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                }
            }
            else
            {
                this.IsPolling = false;
                this.AddDebugLog(CYMETRA.StrMsg.Timeout, Environment.StackTrace);
                oResult.ErrorCode = CYMETRA.eResult.timeout;
                this.SetLossOfCommunication(true);
            }
            return oResult;
        }

        public override CYMETRA.CmdResult RetrieveStatus()
        {
            // The reply carries at least four fields, read in order: the LED state digit, the
            // input state letter, the operating mode letter and the input frequency text.
            CYMETRA.CmdResult oResult = new CYMETRA.CmdResult("Retrieve Status");
            string answer;
            string cmd = "STATUS;";
            if (this.comm.SendCmd(cmd, out answer, true, this.IsPolling))
            {
                this.IsPolling = false;
                this.SetLossOfCommunication(false);
                oResult = CYMETRA.Utilities.CheckAnswer(answer, "STATUS", oResult);
                if (oResult.ErrorCode != CYMETRA.eResult.ok)
                {
                    if (oResult.ErrorCode == CYMETRA.eResult.error)
                    {
                        System.Threading.Thread.Sleep(500);
                        this.comm.FlushPort();
                    }
                    this.AddDebugLog(CYMETRA.Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                    return oResult;
                }
                string[] parameters = null;
                if (!CYMETRA.Utilities.ParseAnswer(answer, out parameters))
                {
                    this.AddDebugLog(CYMETRA.StrMsg.SyntaxError, Environment.StackTrace);
                    oResult.ErrorCode = CYMETRA.eResult.error;
                    return oResult;
                }
                // Fewer than four fields is logged, but the result from CheckAnswer is still
                // returned as it was, and the model is not touched.
                if (parameters.Length >= 4)
                {
                    // modelChange is set whenever one of the setters below returns true.
                    // SetUpdateView then runs at most once per reply instead of once per field.
                    bool modelChange = false;

                    CYMETRA.eLedState ledState;
                    // Digits 0 to 7 map to green, yellow and red steady, then green, yellow and
                    // red blinking, then black steady and black blinking. Any other value is
                    // logged and written as unknown to LED 0.
                    if (parameters[0] == "0")
                    {
                        ledState = CYMETRA.eLedState.greenSteady;
                    }
                    else if (parameters[0] == "1")
                    {
                        ledState = CYMETRA.eLedState.yellowSteady;
                    }
                    else if (parameters[0] == "2")
                    {
                        ledState = CYMETRA.eLedState.redSteady;
                    }
                    else if (parameters[0] == "3")
                    {
                        ledState = CYMETRA.eLedState.greenBlink;
                    }
                    else if (parameters[0] == "4")
                    {
                        ledState = CYMETRA.eLedState.yellowBlink;
                    }
                    else if (parameters[0] == "5")
                    {
                        ledState = CYMETRA.eLedState.redBlink;
                    }
                    else if (parameters[0] == "6")
                    {
                        ledState = CYMETRA.eLedState.blackSteady;
                    }
                    else if (parameters[0] == "7")
                    {
                        ledState = CYMETRA.eLedState.blackBlink;
                    }
                    else
                    {
                        this.AddDebugLog(CYMETRA.Utilities.Format("Invalid Led State ({0})", parameters[0]), Environment.StackTrace);
                        ledState = CYMETRA.eLedState.unknown;
                    }
                    if (this.Model.SetLedState(0, ledState))
                    {
                        modelChange = true;
                    }

                    // Input
                    if (parameters[1] == "A")
                    {
                        // "A" marks input 1 active and "O" marks it in connection. Both also set
                        // its administrative state to unlock.
                        if (this.Model.InOut.SetInputOpState(1, CYMETRA.eInputOpState.active))
                        {
                            modelChange = true;
                        }
                        if (this.Model.InOut.SetInputAdmState(1, CYMETRA.eAdmState.unlock))
                        {
                            modelChange = true;
                        }
                    }
                    else if (parameters[1] == "O")
                    {
                        if (this.Model.InOut.SetInputOpState(1, CYMETRA.eInputOpState.inconnection))
                        {
                            modelChange = true;
                        }
                        if (this.Model.InOut.SetInputAdmState(1, CYMETRA.eAdmState.unlock))
                        {
                            modelChange = true;
                        }
                    }
                    else
                    {
                        // For an unrecognised letter only the operating state becomes unknown, and
                        // the administrative state keeps its previous value.
                        this.AddDebugLog(CYMETRA.Utilities.Format("Invalid Input Opstate ({0})", parameters[1]), Environment.StackTrace);
                        if (this.Model.InOut.SetInputOpState(1, CYMETRA.eInputOpState.unknown))
                        {
                            modelChange = true;
                        }
                    }

                    CYMETRA.eOperatingMode operatingMode;
                    // The letters I, W, F, T, H and S map to gps, gpswol, free burning, freq, hold
                    // and mini holdover. Any other value is logged and stored as unknown.
                    if (parameters[2] == "I")
                    {
                        operatingMode = CYMETRA.eOperatingMode.gps;
                    }
                    else if (parameters[2] == "W")
                    {
                        operatingMode = CYMETRA.eOperatingMode.gpswol;
                    }
                    else if (parameters[2] == "F")
                    {
                        operatingMode = CYMETRA.eOperatingMode.freeBurning;
                    }
                    else if (parameters[2] == "T")
                    {
                        operatingMode = CYMETRA.eOperatingMode.freq;
                    }
                    else if (parameters[2] == "H")
                    {
                        operatingMode = CYMETRA.eOperatingMode.hold;
                    }
                    else if (parameters[2] == "S")
                    {
                        operatingMode = CYMETRA.eOperatingMode.miniHoldOver;
                    }
                    else
                    {
                        this.AddDebugLog(CYMETRA.Utilities.Format("Invalid Operating Mode ({0})", parameters[2]), Environment.StackTrace);
                        operatingMode = CYMETRA.eOperatingMode.unknown;
                    }
                    if (this.Model.OCX.SetOperatingMode(operatingMode))
                    {
                        modelChange = true;
                    }

                    CYMETRA.eFreq inputFreq;
                    // The frequency field is matched as exact text ("5M", "10M", "64", "1544",
                    // "2048"). Any other text, including different case or spacing, is logged and
                    // stored as unknown for auxiliary input 1.
                    if (parameters[3] == "5M")
                    {
                        inputFreq = CYMETRA.eFreq.Hz5M;
                    }
                    else if (parameters[3] == "10M")
                    {
                        inputFreq = CYMETRA.eFreq.Hz10M;
                    }
                    else if (parameters[3] == "64")
                    {
                        inputFreq = CYMETRA.eFreq.kbit64;
                    }
                    else if (parameters[3] == "1544")
                    {
                        inputFreq = CYMETRA.eFreq.kbit1544;
                    }
                    else if (parameters[3] == "2048")
                    {
                        inputFreq = CYMETRA.eFreq.kbit2048;
                    }
                    else
                    {
                        this.AddDebugLog(CYMETRA.Utilities.Format("Invalid Frequency ({0})", parameters[3]), Environment.StackTrace);
                        inputFreq = CYMETRA.eFreq.Unknown;
                    }
                    if (this.Model.InOut.SetAuxInputFrequency(1, inputFreq))
                    {
                        modelChange = true;
                    }

                    if (modelChange)
                    {
                        // This runs only when at least one setter above returned true.
                        this.SetUpdateView();
                    }
                }
                else
  			    {
                    this.AddDebugLog("Invalid number of parameter in response", Environment.StackTrace);
                }
			}
			else
            {
                // A failed send lands here: polling is cleared, the model keeps its previous
                // values and loss of communication is set.
                this.IsPolling = false;
                this.AddDebugLog(CYMETRA.StrMsg.Timeout, Environment.StackTrace);
                oResult.ErrorCode = CYMETRA.eResult.timeout;
                this.SetLossOfCommunication(true);
            }
            return oResult;
        }
    }
}
