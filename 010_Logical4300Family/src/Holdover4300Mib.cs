/*
 * Drives the 4300 holdover clock over a serial command link and mirrors its answers into the
 * model. Retrieve methods send a query, check the reply prefix, parse the fields and write them to
 * the model, and most call SetUpdateView only when a model setter returns true. Send methods that
 * change the model do so only after an OK answer, except SendMonitoring, which opens the local
 * recording before the device is asked. SendSetCommand and SendQueryCommand share the exchange
 * bookkeeping: they clear IsPolling after every exchange and set or clear loss of communication.
 * StartPolling switches the link to 57600 baud, unless the rate is fixed, before the poller
 * starts.
 */
using System;
using System.Globalization;
using System.IO.Ports;
using System.Threading;
using CYMETRA;

namespace Logical4300Family
{
    /// <summary>
    /// Mib of the 4300 holdover clock: the version 2 command set plus the 4300 commands
    /// (port, output squelch, time, PPS input/output, TOD input/output, TORVALIX commands,
    /// monitoring). Each command is sent, its answer checked and parsed, and the model updated.
    /// </summary>
    public class Holdover4300Mib : CommonMibV2, IHoldover4300Mib
    {
        /// <summary>
        /// Passes eProcessorType.Na and a null last argument to CommonMibV2, then creates the
        /// poller and the command description on this mib and turns on binary spontaneous framing
        /// on the link.
        /// </summary>
        public Holdover4300Mib(IModel model,
                               ICMCom comm,
                               eUserMode userMode,
                               IDebugLog debugLog)
            : base(eProcessorType.Na, model, comm, userMode, debugLog, null)
        {
            AsmName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;

            polling = new Polling(this, debugLog);

            cmdDescription = new CmdDescription(this);

            // Monitoring packets ($M...) arrive as 59-byte binary spontaneous messages.
            comm.BinarySpontaneousSize = 59;
            comm.BinarySpontaneous = true;
        }

        #region ICommonMibV2

        /// <summary>
        /// Both family strings are the constant "4300"; the family is not read from the device.
        /// </summary>
        public override string GetSupportedFamilyString()
        {
            return "4300";
        }

        public override string GetDetectedFamilyString()
        {
            return "4300";
        }

        /// <summary>
        /// Start polling: unless the baud rate is fixed, the device is switched to 57600 first,
        /// then the local port.
        /// </summary>
        public override void StartPolling(bool detectFunc, string NeName = "")
        {
            // With a fixed baud rate the link stays as configured and only polling and the clock
            // start.
            if (!this.comm.FixedBaudRate)
            {
                // Set before the PORT command so that this first exchange reaches SendCmd with the
                // polling flag; every exchange clears it again.
                IsPolling = true;

                // The device has to accept the new rate while the link still runs at the old one;
                // the local port follows only after an OK answer, otherwise both sides keep the
                // old rate.
                if (SendPortConfiguration(57600).ErrorCode == eResult.OK)
                {
                    comm.CloseConnection();
                    comm.SetComPort(comm.ComPort, 57600, 8, Parity.None, StopBits.Two);

                    // A failed reopen is only logged; polling still starts below.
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

            // Polling and the model clock start whatever the outcome of the baud rate switch.
            polling.Start(detectFunc);
            Model.Time.Start(true);
        }

        /// <summary>
        /// STATUS=pps input,tod input,operating mode;
        /// </summary>
        public override CmdResult RetrieveStatus()
        {
            CmdResult cmdResult = new CmdResult("Retrieve Status", eResult.OK);
            string cmd = "STATUS;";
            string str;

            // Same exchange pattern as SendQueryCommand, written out here; any answer, even an
            // error, clears IsPolling and the loss of communication.
            if (comm.SendCmd(cmd, out str, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(str, "STATUS", cmdResult);
                if (cmdResult.ErrorCode != eResult.OK)
                {
                    if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
                    {
                        // On a syntax error the method waits 500 ms and flushes the port, so bytes
                        // left from the bad answer are dropped before the next command.
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str), Environment.StackTrace);
                    return cmdResult;
                }

                string[] data;
                Utilities.ParseAnswer(str, out data);

                // Fields are PPS input state, TOD input state and operating mode, stored as inputs
                // 1 and 2. With fewer than three fields the result stays OK and only a debug line
                // records it.
                if (data != null && data.Length >= 3)
                {
                    // Collects whether any setter reported a change, so the view is refreshed at
                    // most once per answer.
                    bool hasData = false;

                    if (Model.InOut.SetInputOpState(1, ToInputOpState(data[0])))
                        hasData = true;
                    if (Model.InOut.SetInputOpState(2, ToInputOpState(data[1])))
                        hasData = true;

                    // An unknown mode text becomes eOperatingMode.Na.
                    eOperatingMode mode = Utilities.ConvertWithDefault<eOperatingMode>(data[2], eOperatingMode.Na);
                    if (Model.OCX.SetOperatingMode(mode))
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
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }

            return cmdResult;
        }

        /// <summary>
        /// Maps the device's input state words; any other text, null included, gives Na.
        /// </summary>
        private static eInputOpState ToInputOpState(string state)
        {
            switch (state)
            {
                case "OK":
                    return eInputOpState.OK;
                case "DIS":
                    return eInputOpState.DISABLED;
                case "AL":
                    return eInputOpState.NOK;
                default:
                    return eInputOpState.Na;
            }
        }

        /// <summary>
        /// The 4300 has seven maskable alarms (ALARM_MASK=n,n,n,n,n,n,n;), one per alarm slogan of
        /// Model4300; the answer lists the 1-based numbers of the masked ones, or N.
        /// </summary>
        private const int NbAlarmMask = 7;

        public override CmdResult RetrieveAlarmMask()
        {
            CmdResult cmdResult = new CmdResult("Retrieve Alarm Mask", eResult.OK);
            string[] data = SendQueryCommand("ALARM_MASK;", "ALARM_MASK", ref cmdResult);
            if (data != null)
            {
                System.Collections.Generic.List<int> masked = new System.Collections.Generic.List<int>();
                // N means no alarm is masked; otherwise each field is a 1-based alarm number
                // stored 0-based, so fields 2 and 5 give indexes 1 and 4.
                if (data[0] != "N")
                {
                    for (int i = 0; i < data.Length; i++)
                    {
                        int n;
                        // A field that is not a number is logged and skipped; the rest of the list
                        // still applies.
                        if (MibConvert.ConvertToInt(data[i], out n))
                            masked.Add(n - 1);
                        else
                            AddDebugLog("Cannot convert MaskAlarmNumber", Environment.StackTrace);
                    }
                }
                // All seven model entries are rewritten, so an alarm absent from the answer is set
                // OFF; numbers outside 1 to 7 match no index and change nothing.
                for (int i = 0; i < NbAlarmMask; i++)
                    Model.SetAlarmMask(i, masked.Contains(i) ? eOnOff.ON : eOnOff.OFF);
            }
            return cmdResult;
        }

        public override CmdResult SendAlarmMask(eOnOff[] mask)
        {
            CmdResult cmdResult = new CmdResult("Send Alarm Mask", eResult.OK);
            // Fewer than seven entries is refused before anything is sent; entries beyond the
            // seventh are ignored.
            if (mask == null || mask.Length < NbAlarmMask)
            {
                AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.PARAM_ERROR;
                return cmdResult;
            }

            string list = string.Empty;
            // Builds the comma list of 1-based numbers of ON entries: ON at indexes 0 and 3 gives
            // ALARM_MASK=1,4; and no ON entry gives ALARM_MASK=N;. Any value other than ON counts
            // as unmasked.
            for (int i = 0; i < NbAlarmMask; i++)
            {
                if (mask[i] == eOnOff.ON)
                    list += (list.Length > 0 ? "," : string.Empty) + (i + 1).ToString(CultureInfo.InvariantCulture);
            }
            if (list.Length == 0)
                list = "N";

            if (SendSetCommand("ALARM_MASK=" + list + ";", ref cmdResult))
            {
                // The model copies the caller's array only after the device answered OK.
                for (int i = 0; i < NbAlarmMask; i++)
                    Model.SetAlarmMask(i, mask[i]);
            }
            return cmdResult;
        }

        #endregion

        #region Commands

        /// <summary>
        /// Sends a command and checks the "OK" answer; returns true when the device accepted it.
        /// </summary>
        private bool SendSetCommand(string cmd, ref CmdResult cmdResult)
        {
            // A refusal leaves the error code from CheckAnswer in cmdResult and is logged with
            // command and answer; no port flush follows a syntax error on this path.
            string str;

            if (comm.SendCmd(cmd, out str, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(str, StrMsg.Ok, cmdResult);
                if (cmdResult.ErrorCode == eResult.OK)
                    return true;

                AddDebugLog(Utilities.Format("{0}, {1}", cmd, str), Environment.StackTrace);
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
            return false;
        }

        /// <summary>
        /// Sends a query and checks the answer starts with rep=; returns its fields, or null.
        /// </summary>
        private string[] SendQueryCommand(string cmd, string rep, ref CmdResult cmdResult)
        {
            string str;

            // IsPolling is passed to SendCmd and cleared after any outcome, so only the first
            // exchange after StartPolling carries it.
            if (comm.SendCmd(cmd, out str, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(str, rep, cmdResult);
                if (cmdResult.ErrorCode != eResult.OK)
                {
                    if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, str), Environment.StackTrace);
                    return null;
                }

                string[] data;
                // A null, unparsable or empty field list returns null, so callers may read data[0]
                // without a length check; callers that need more fields check the length
                // themselves.
                if (!Utilities.ParseAnswer(str, out data) || data == null || data.Length < 1)
                {
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                    return null;
                }
                return data;
            }

            // Timeout: the result becomes TIMEOUT, loss of communication is raised and the caller
            // gets null.
            IsPolling = false;
            AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
            cmdResult.ErrorCode = eResult.TIMEOUT;
            SetLossOfCommunication(true);
            return null;
        }

        public CmdResult SendPortConfiguration(int baudRate)
        {
            CmdResult cmdResult = new CmdResult("Send Port Configuration", eResult.OK);
            // PORT=baudrate,flash; the setting is not stored in flash.
            SendSetCommand(Utilities.Format("PORT={0},NO;", baudRate), ref cmdResult);
            // cmdResult carries the device's answer; StartPolling switches the local port only
            // when it is OK.
            return cmdResult;
        }

        public CmdResult RetrieveOutputSquelch(int output)
        {
            CmdResult cmdResult = new CmdResult("Retrieve Output Squelch", eResult.OK);
            string cmd = Utilities.Format("OUTPUT_SQ({0});", output);
            // The expected reply prefix is the command without its final semicolon: output 2 sends
            // OUTPUT_SQ(2); and expects OUTPUT_SQ(2).
            string[] data = SendQueryCommand(cmd, cmd.Substring(0, cmd.Length - 1), ref cmdResult);
            if (data != null)
            {
                eOnOff squelch;
                // ON and OFF map directly; any other text stores NA.
                if (data[0] == "ON")
                    squelch = eOnOff.ON;
                else if (data[0] == "OFF")
                    squelch = eOnOff.OFF;
                else
                    squelch = eOnOff.NA;

                if (Model.InOut.SetOutputSquelch(output, squelch))
                    SetUpdateView();
            }
            return cmdResult;
        }

        public CmdResult SendOutputSquelch(int output, eOnOff squelch)
        {
            CmdResult cmdResult = new CmdResult("Send Output Squelch", eResult.OK);
            // Any value other than ON, NA included, is sent as OFF.
            string cmd = Utilities.Format("OUTPUT_SQ({0})={1};", output, (squelch == eOnOff.ON) ? "ON" : "OFF");
            if (SendSetCommand(cmd, ref cmdResult))
            {
                // The model is changed only after the device answered OK.
                if (Model.InOut.SetOutputSquelch(output, squelch))
                    SetUpdateView();
            }
            return cmdResult;
        }

        /// <summary>
        /// TIME=dd.mm.yyyy,hh:mm:ss,+hh:mm;
        /// </summary>
        public CmdResult RetrieveLocalTime()
        {
            CmdResult cmdResult = new CmdResult("Retrieve Local Time", eResult.OK);
            string[] data = SendQueryCommand("TIME;", "TIME", ref cmdResult);
            if (data != null)
            {
                if (data.Length < 3)
                {
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                    return cmdResult;
                }

                int day, month, year, hour, min, sec;
                bool bConvertOk = true;
                try
                {
                    // Fixed positions: day 0-1, month 3-4 and year 6-9 of the first field, hour
                    // 0-1, minute 3-4 and second 6-7 of the second; a field too short makes
                    // Substring throw, which the catch below handles.
                    if (!MibConvert.ConvertToInt(data[0].Substring(0, 2), out day))
                        bConvertOk = false;
                    if (!MibConvert.ConvertToInt(data[0].Substring(3, 2), out month))
                        bConvertOk = false;
                    if (!MibConvert.ConvertToInt(data[0].Substring(6, 4), out year))
                        bConvertOk = false;
                    if (!MibConvert.ConvertToInt(data[1].Substring(0, 2), out hour))
                        bConvertOk = false;
                    if (!MibConvert.ConvertToInt(data[1].Substring(3, 2), out min))
                        bConvertOk = false;
                    if (!MibConvert.ConvertToInt(data[1].Substring(6, 2), out sec))
                        bConvertOk = false;
                }
                catch (Exception)
                {
                    // Zeroed because the out values are left unassigned when Substring throws
                    // before a call; bConvertOk false already rejects them.
                    day = month = year = hour = min = sec = 0;
                    bConvertOk = false;
                }

                // Values outside these ranges are logged and the model's current time is left
                // unchanged; the UTC offset below is still applied.
                if (bConvertOk &&
                    year >= 2000 && year <= 2200 &&
                    month >= 1 && month <= 12 &&
                    day >= 1 && day <= 31 &&
                    hour >= 0 && hour <= 23 &&
                    min >= 0 && min <= 59 &&
                    sec >= 0 && sec <= 59)
                {
                    Model.Time.CurrentTime = new DateTime(year, month, day, hour, min, sec);
                }
                else
                {
                    AddDebugLog("Invalid date and time", Environment.StackTrace);
                }

                // The offset carries its sign on the hours: "-05:30" gives -5 h -30 min.
                string offset = data[2].Trim();
                // The sign is stripped before HourMinCounter reads the text and applied to both
                // parts afterwards.
                HourMinCounter utcOffset = new HourMinCounter(offset.TrimStart('+', '-'));
                if (offset.StartsWith("-"))
                {
                    utcOffset.Hour = -utcOffset.Hour;
                    utcOffset.Min = -utcOffset.Min;
                }
                Model.Time.UTCOffset = utcOffset;
            }
            return cmdResult;
        }

        /// <summary>
        /// PPS_OUTPUT=width,delay,polarity; stored on the given output of the model.
        /// </summary>
        public CmdResult RetrievePPSOutputConfig(int output)
        {
            CmdResult cmdResult = new CmdResult("Retrieve PPS Output", eResult.OK);
            // The query carries no output number: the same device answer is written to whichever
            // output the caller names.
            string[] data = SendQueryCommand("PPS_OUTPUT;", "PPS_OUTPUT", ref cmdResult);
            if (data != null)
            {
                if (data.Length < 3)
                {
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                    return cmdResult;
                }

                bool hasData = false;
                int width, delay;
                // A width or delay that does not convert leaves that model value unchanged;
                // polarity is true only for POS, so any other text counts as negative.
                if (MibConvert.ConvertToInt(data[0], out width))
                    if (Model.InOut.SetPPSOutputWidth(output, width))
                        hasData = true;
                if (MibConvert.ConvertToInt(data[1], out delay))
                    if (Model.InOut.SetPPSOutputDelay(output, delay))
                        hasData = true;
                if (Model.InOut.SetPPSOutputPolarity(output, data[2] == "POS"))
                    hasData = true;

                if (hasData)
                    SetUpdateView();
            }
            return cmdResult;
        }

        public CmdResult SendPPSOutputConfig(int output, int width, int delay, bool polarity)
        {
            CmdResult cmdResult = new CmdResult("Send PPS Output", eResult.OK);
            // true sends POS and false sends NEG; the three values reach the model only after an
            // OK answer.
            string cmd = Utilities.Format("PPS_OUTPUT={0},{1},{2};", width, delay, polarity ? "POS" : "NEG");
            if (SendSetCommand(cmd, ref cmdResult))
            {
                bool hasData = false;
                if (Model.InOut.SetPPSOutputWidth(output, width))
                    hasData = true;
                if (Model.InOut.SetPPSOutputDelay(output, delay))
                    hasData = true;
                if (Model.InOut.SetPPSOutputPolarity(output, polarity))
                    hasData = true;
                if (hasData)
                    SetUpdateView();
            }
            return cmdResult;
        }

        /// <summary>
        /// PPS_INPUT=POS|NEG; PPS is input 1.
        /// </summary>
        public CmdResult RetrievePPSInputConfig()
        {
            CmdResult cmdResult = new CmdResult("Retrieve PPS Input", eResult.OK);
            string[] data = SendQueryCommand("PPS_INPUT;", "PPS_INPUT", ref cmdResult);
            if (data != null)
            {
                // Only POS gives true; NEG or any other text stores false.
                if (Model.InOut.SetPPSInputPolarity(1, data[0] == "POS"))
                    SetUpdateView();
            }
            return cmdResult;
        }

        public CmdResult SendPPSInputConfig(bool polarity)
        {
            CmdResult cmdResult = new CmdResult("Send PPS Input Polarity", eResult.OK);
            if (SendSetCommand(polarity ? "PPS_INPUT=POS;" : "PPS_INPUT=NEG;", ref cmdResult))
            {
                if (Model.InOut.SetPPSInputPolarity(1, polarity))
                    SetUpdateView();
            }
            return cmdResult;
        }

        /// <summary>
        /// TOD_IN_STATE=ENABLED|DISABLED; TOD is input 2.
        /// </summary>
        public CmdResult RetrieveTODInputState()
        {
            CmdResult cmdResult = new CmdResult("Retrieve TOD Input State", eResult.OK);
            string[] data = SendQueryCommand("TOD_IN_STATE;", "TOD_IN_STATE", ref cmdResult);
            if (data != null)
            {
                eAdmState state;
                // Unknown text stores eAdmState.Na.
                if (data[0] == "ENABLED")
                    state = eAdmState.ENABLED;
                else if (data[0] == "DISABLED")
                    state = eAdmState.DISABLED;
                else
                    state = eAdmState.Na;

                if (Model.InOut.SetInputAdmState(2, state))
                    SetUpdateView();
            }
            return cmdResult;
        }

        public CmdResult SendTODInputState(eAdmState admState)
        {
            CmdResult cmdResult = new CmdResult("Send TOD Input State", eResult.OK);
            // Any state other than ENABLED, Na included, is sent as DISABLED.
            string cmd = (admState == eAdmState.ENABLED) ? "TOD_IN_STATE=ENABLED;" : "TOD_IN_STATE=DISABLED;";
            if (SendSetCommand(cmd, ref cmdResult))
            {
                if (Model.InOut.SetInputAdmState(2, admState))
                    SetUpdateView();
            }
            return cmdResult;
        }

        /// <summary>
        /// TOD_OUT_STATE=ENABLED|DISABLED; kept as the squelch value of output 4 (ON = enabled),
        /// which is where the form reads it.
        /// </summary>
        public CmdResult RetrieveTODOutputState()
        {
            CmdResult cmdResult = new CmdResult("Retrieve TOD Output State", eResult.OK);
            string[] data = SendQueryCommand("TOD_OUT_STATE;", "TOD_OUT_STATE", ref cmdResult);
            if (data != null)
            {
                eOnOff state;
                // ENABLED maps to ON, DISABLED to OFF and anything else to NA.
                if (data[0] == "ENABLED")
                    state = eOnOff.ON;
                else if (data[0] == "DISABLED")
                    state = eOnOff.OFF;
                else
                    state = eOnOff.NA;

                if (Model.InOut.SetOutputSquelch(4, state))
                    SetUpdateView();
            }
            return cmdResult;
        }

        public CmdResult SendTODOutputState(eOnOff admState)
        {
            CmdResult cmdResult = new CmdResult("Send TOD Output State", eResult.OK);
            // Any value other than ON is sent as DISABLED.
            string cmd = (admState == eOnOff.ON) ? "TOD_OUT_STATE=ENABLED;" : "TOD_OUT_STATE=DISABLED;";
            if (SendSetCommand(cmd, ref cmdResult))
            {
                if (Model.InOut.SetOutputSquelch(4, admState))
                    SetUpdateView();
            }
            return cmdResult;
        }

        /// <summary>
        /// Only the device is changed; nothing in the model records this setting.
        /// </summary>
        public CmdResult SendEnableTORVALIXCommands(bool enable)
        {
            CmdResult cmdResult = new CmdResult("Send Enable TORVALIX Commands", eResult.OK);
            SendSetCommand(enable ? "TORVALIX_CMD=1;" : "TORVALIX_CMD=0;", ref cmdResult);
            return cmdResult;
        }

        /// <summary>
        /// Starts (file first, then MONITOR=1) or stops the binary monitoring.
        /// </summary>
        public CmdResult SendMonitoring(bool enable, int period, string filePath, out string error)
        {
            CmdResult cmdResult = new CmdResult("Send Monitoring", eResult.OK);
            Model4300 m = Model as Model4300;

            // Enabling opens the local recording before MONITOR=1 is sent; disabling stops it
            // before MONITOR=0 is sent, whatever the device then answers.
            if (enable)
            {
                // The local file must be opened first; if it cannot be, nothing is sent.
                if (!m.Monitoring.EnableMonitoring(true, period, filePath, out error))
                {
                    // A local failure is reported as SYNTAX_ERROR with its text in error, and the
                    // device is not contacted.
                    cmdResult.ErrorCode = eResult.SYNTAX_ERROR;
                    return cmdResult;
                }
            }
            else
            {
                // When disabling, error comes from this call; the device's answer does not change
                // the local state.
                m.Monitoring.EnableMonitoring(false, period, string.Empty, out error);
            }

            if (!SendSetCommand(enable ? "MONITOR=1;" : "MONITOR=0;", ref cmdResult))
            {
                // The device refused: local monitoring is turned off again so both sides agree.
                if (enable)
                {
                    // A separate variable keeps error holding the text from the enabling call.
                    string ignored;
                    m.Monitoring.EnableMonitoring(false, period, string.Empty, out ignored);
                }
            }
            return cmdResult;
        }

        public CmdResult RetrieveMonitoring()
        {
            CmdResult cmdResult = new CmdResult("Retrieve Monitoring", eResult.OK);
            string[] data = SendQueryCommand("MONITOR;", "MONITOR", ref cmdResult);
            if (data != null)
            {
                (Model as Model4300).Monitoring.Enabled = (data[0] == "1");
            }
            return cmdResult;
        }

        #endregion
    }
}
