/*
 * Talks to a piece of equipment over an ICMCom link using version 2 of a text command protocol.
 * Each Retrieve method sends one query and copies the parsed answer into the shared IModel, and
 * each Send method pushes one setting. A command that reaches the link follows the same path:
 * build a string ending in ';', send it with comm.SendCmd, vet the reply with
 * Utilities.CheckAnswer, split it with Utilities.ParseAnswer, then map fields onto model setters
 * and log anything that cannot be converted. IsPolling is cleared after every exchange, and
 * SetLossOfCommunication records whether the last exchange got an answer. Send methods touch the
 * model only after the equipment answers with StrMsg.Ok.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Threading;
namespace CYMETRA
{
    /// <summary>
    /// Overrides the command methods of CommonMib and uses the members it inherits from it: comm,
    /// model, IsPolling, the debug log and the view-refresh hook. The command text here is specific
    /// to protocol version 2, which GetCmdVersion reports.
    /// </summary>
    public class CommonMibV2: CommonMib
    {
        /// <summary>
        /// Hands the processor type, model, link, user mode and log to CommonMib. When an existing
        /// client is supplied, this instance then takes over that client's Mib state, so it starts
        /// with the same family, session, user and functionalities already set.
        /// </summary>
        public CommonMibV2(eProcessorType procType, IModel model, ICMCom comm, eUserMode userMode, IDebugLog debugLog, ICMClient client = null):
            base(procType, model, comm, userMode, debugLog)
        {
            // GetExecutingAssembly resolves to the assembly that contains this class, not the
            // caller's, so AsmName names the assembly that holds this protocol implementation.
            AsmName = Assembly.GetExecutingAssembly().GetName().Name;

            // With a null client the instance keeps whatever state the base constructor produced,
            // and no equipment state is copied.
            if (client != null)
            {
                copyFromCurrent(client.Mib);
            }
        }

        /// <summary>
        /// Copies identification and session state from another Mib into this one without sending
        /// any command on the link. It runs after the base constructor has finished.
        /// </summary>
        private void copyFromCurrent(ICommonMib mib)
        {
            String version;
            eModuleFamily family;

            // GetMibFamily fills both out values, and they are passed together to
            // SetMibFamilyAndVariant so that the family and its version stay paired.
            mib.GetMibFamily(out family, out version);

            SetMibFamilyAndVariant(family, version);
            sessionId = mib.SessionId;
            loggedUser = mib.LoggedUser;
            SetMibSupportedFunctionalities(mib.GetMibSupportedFunctionalities());
            // Detection is marked as done directly, because the copied values stand in for what a
            // detection exchange would have set.
            isEquipmentDetected = true;
        }

        /// <summary>
        /// Returns the constant 2, the protocol version this class speaks.
        /// </summary>
        public override int GetCmdVersion()
        {
            return 2;
        }

        /// <summary>
        /// Queries the active alarms with ALARM; and rewrites the five alarm slots 0 to 4 of
        /// model.AlarmHistory from the reply. The result starts as OK and changes only through
        /// CheckAnswer, a parse failure or a timeout.
        /// </summary>
        public override CmdResult RetrieveAlarms()
        {
            CmdResult res = new CmdResult("Retrieve Alarms", eResult.OK);

            string ans;
            string cmd = "ALARM;";
            // A false return from SendCmd is handled as a timeout in the else branch. A true
            // return means an answer string arrived, so the link is marked as alive again before
            // the answer is judged.
            if (comm.SendCmd(cmd, out ans, true, IsPolling))
            {
                // IsPolling is cleared on both outcomes, so a later command passes false to
                // SendCmd unless a caller sets the flag again.
                IsPolling = false;
                SetLossOfCommunication(false);

                // CheckAnswer receives the expected keyword and the current result, and the
                // CmdResult it returns replaces res. Its error code alone decides whether parsing
                // goes ahead.
                res = Utilities.CheckAnswer(ans, "ALARM", res);
                if (res.ErrorCode != eResult.OK)
                {
                    // Only SYNTAX_ERROR gets the 500 ms pause and the port flush before the method
                    // returns; other error codes return at once. Thread.Sleep blocks the calling
                    // thread for the whole pause.
                    if (res.ErrorCode == eResult.SYNTAX_ERROR)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    // The log entry pairs the sent command with the raw answer text, so the exact
                    // exchange that failed can be read from the debug log.
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, ans), Environment.StackTrace);
                    return res;
                }
                String[] param;
                // A reply that passes CheckAnswer but cannot be split still fails as SYNTAX_ERROR.
                // That path does not pause or flush the port.
                if (!Utilities.ParseAnswer(ans, out param))
                {
                    AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
                    res.ErrorCode = eResult.SYNTAX_ERROR;
                    return res;
                }

                int nbParam = param.Length;
                if (nbParam > 5)
                    nbParam = 5;

                // The single field "N" means that no alarm is set, so all five slots are cleared.
                if (param[0] == "N")
                {
                    model.AlarmHistory.ClearAlarm(0);
                    model.AlarmHistory.ClearAlarm(1);
                    model.AlarmHistory.ClearAlarm(2);
                    model.AlarmHistory.ClearAlarm(3);
                    model.AlarmHistory.ClearAlarm(4);
                }
                else
                {
                    // Alarm numbers in the reply are 1-based and are stored 0-based. A reply whose
                    // fields are 2 and 4 sets slots 1 and 3, and the loop below then clears 0, 2
                    // and 4. Every field is read, not only the first five, and a field that does
                    // not convert is logged and skipped.
                    List<Int32> setAlarms = new List<Int32>();
                    for (int i = 0; i < param.Length; i++)
                    {
                        int n;
                        if (MibConvert.ConvertToInt(param[i], out n))
                        {
                            model.AlarmHistory.SetAlarm(n - 1);
                            setAlarms.Add(n - 1);
                        }
                        else
                            AddDebugLog("Cannot convert AlarmNumber", Environment.StackTrace);
                    }
                    // Clearing every slot the reply did not name turns the reply into the complete
                    // alarm state. Without this step, an alarm that had ended would stay set in
                    // the history.
                    for (int i = 0; i < 5; i++)
                    {
                        if (!setAlarms.Contains(i))
                            model.AlarmHistory.ClearAlarm(i);
                    }
                }
            }
            else
            {
                // No answer: the result becomes TIMEOUT, loss of communication is flagged, and the
                // model stays as it was.
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                res.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
            return res;
        }

        /// <summary>
        /// Reads which of the five alarms are masked, using ALARM_MASK;, and writes ON or OFF into
        /// every slot 0 to 4 of the model mask. There is no special "N" branch here. A field that
        /// does not convert is logged and ignored, so a reply with no convertible numbers leaves
        /// all five slots OFF.
        /// </summary>
        public override CmdResult RetrieveAlarmMask()
        {
            CmdResult res = new CmdResult("Retrieve Alarm Mask", eResult.OK);

            string ans;
            string cmd = "ALARM_MASK;";
            if (comm.SendCmd(cmd, out ans, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                res = Utilities.CheckAnswer(ans, "ALARM_MASK", res);
                if (res.ErrorCode != eResult.OK)
                {
                    if (res.ErrorCode == eResult.SYNTAX_ERROR)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, ans), Environment.StackTrace);
                    return res;
                }
                String[] param;
                if (!Utilities.ParseAnswer(ans, out param))
                {
                    AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
                    res.ErrorCode = eResult.SYNTAX_ERROR;
                    return res;
                }

                int nbParam = param.Length;
                if (nbParam > 5)
                    nbParam = 5;

                // Reply numbers are 1-based, so a field of 5 masks slot 4. A number outside 1 to 5
                // is collected but matches no slot in the loop below.
                List<Int32> maskAlarm = new List<Int32>();
                for (int i = 0; i < param.Length; i++)
                {
                    int n;
                    if (MibConvert.ConvertToInt(param[i], out n))
                        maskAlarm.Add(n - 1);
                    else
                        AddDebugLog("Cannot convert MaskAlarmNumber", Environment.StackTrace);
                }
                // Each slot is written on every successful call, so the model mask follows the
                // latest reply instead of adding up earlier replies.
                for (int i = 0; i < 5; i++)
                {
                    if (maskAlarm.Contains(i))
                        model.SetAlarmMask(i, eOnOff.ON);
                    else
                        model.SetAlarmMask(i, eOnOff.OFF);
                }
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                res.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
            return res;
        }

        /// <summary>
        /// Builds ALARM_MASK= from the first five entries of mask and copies those entries into the
        /// model after an OK answer. Entries past index 4 are neither sent nor stored.
        /// </summary>
        public override CmdResult SendAlarmMask(eOnOff[] mask)
        {
            CmdResult res = new CmdResult("Send Alarm Mask", eResult.OK);


            // A null or short array is rejected with PARAM_ERROR before anything is sent.
            if (mask == null || mask.Length < 5)
            {
                AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                res.ErrorCode = eResult.PARAM_ERROR;
                return res;
            }
            string ans;
            int i;
            string cmd = "ALARM_MASK=";
            bool first = true;
            // Each ON entry adds its 1-based slot number, separated by commas: {ON, OFF, ON, OFF,
            // OFF} gives ALARM_MASK=1,3;. An entry whose numeric value is 0 is accepted like OFF
            // and left out. Any other value rejects the whole call before sending, even if the
            // earlier entries were valid.
            for (i = 0; i < 5; i++)
            {
                if (mask[i] == eOnOff.ON)
                {
                    if (!first)
                        cmd += ",";
                    else
                        first = false;
                    cmd += (i + 1).ToString(CultureInfo.InvariantCulture);
                }
                else if (mask[i] != 0 && mask[i] != eOnOff.OFF)
                {
                    AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                    res.ErrorCode = eResult.PARAM_ERROR;
                    return res;
                }
            }
            // With no ON entry the number list is empty, so "N" is sent instead and the command
            // becomes ALARM_MASK=N;.
            if (first)
                cmd += "N";
            cmd += ";";
            if (comm.SendCmd(cmd, out ans, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                // Setting commands are checked against StrMsg.Ok rather than against a reply
                // keyword.
                res = Utilities.CheckAnswer(ans, StrMsg.Ok, res);
                if (res.ErrorCode == eResult.OK)
                {
                    // The model receives the entries exactly as passed, so an entry with numeric
                    // value 0 is stored as that value and not converted to OFF.
                    for (i = 0; i < 5; i++)
                        model.SetAlarmMask(i, mask[i]);
                }
                else
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, ans), Environment.StackTrace);
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                res.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
            return res;
        }

        /// <summary>
        /// Reads CONF; and stores three fields in model.OCX: TauUser from field 0, TauReal from
        /// field 1 and the user operating mode from field 2. A reply with fewer than three fields
        /// changes nothing and still returns OK, with no log entry.
        /// </summary>
        public override CmdResult RetrieveConfiguration()
        {
            CmdResult res = new CmdResult("Retrieve Configuration", eResult.OK);

            string ans;
            string cmd = "CONF;";
            if (comm.SendCmd(cmd, out ans, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                res = Utilities.CheckAnswer(ans, "CONF", res);
                if (res.ErrorCode != eResult.OK)
                {
                    if (res.ErrorCode == eResult.SYNTAX_ERROR)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, ans), Environment.StackTrace);
                    return res;
                }
                String[] param;
                if (!Utilities.ParseAnswer(ans, out param))
                {
                    AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
                    res.ErrorCode = eResult.SYNTAX_ERROR;
                    return res;
                }

                if (param.Length >= 3)
                {
                    int n;
                    bool needUIUpdt = false;
                    // A TauUser value that does not convert is stored as 0, while a TauReal value
                    // that does not convert leaves the old value in place. The return value of
                    // SetTauUser is not used, so a change to TauUser alone does not trigger
                    // SetUpdateView.
                    if (!MibConvert.ConvertToInt(param[0], out n))
                    {
                        AddDebugLog("Cannot convert TauUser", Environment.StackTrace);
                        model.OCX.SetTauUser(0);
                    }
                    else
                        model.OCX.SetTauUser(n);


                    if (MibConvert.ConvertToInt(param[1], out n))
                    {
                        if (model.OCX.SetTauReal(n))
                            needUIUpdt = true;
                    }
                    else
                        AddDebugLog("Cannot convert TauReal", Environment.StackTrace);

                    // Only "A" and "H" are recognised. Any other text is logged and stored as
                    // eOperatingMode.Na, and that store can itself raise the refresh flag.
                    if (param[2] == "A")
                    {
                        if (model.OCX.SetOperatingModeUser(eOperatingMode.Automatic))
                            needUIUpdt = true;
                    }
                    else if (param[2] == "H")
                    {
                        if (model.OCX.SetOperatingModeUser(eOperatingMode.Holdover))
                            needUIUpdt = true;
                    }
                    else
                    {
                        AddDebugLog("Invalid User Operating Mode", Environment.StackTrace);
                        if (model.OCX.SetOperatingModeUser(eOperatingMode.Na))
                            needUIUpdt = true;
                    }

                    // needUIUpdt collects the bool results of the setters, so the view is
                    // refreshed at most once per call, and only when some setter returned true.
                    if (needUIUpdt)
                        SetUpdateView();
                }
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                res.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
            return res;
        }

        /// <summary>
        /// Reads STATUS; and maps its first three fields onto LED 0, input 1 and the OCX operating
        /// mode. The view is refreshed once at the end if any of these changed.
        /// </summary>
        public override CmdResult RetrieveStatus()
        {
            CmdResult res = new CmdResult("Retrieve Status", eResult.OK);

            string ans;
            string cmd = "STATUS;";
            if (comm.SendCmd(cmd, out ans, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                res = Utilities.CheckAnswer(ans, "STATUS", res);
                if (res.ErrorCode != eResult.OK)
                {
                    if (res.ErrorCode == eResult.SYNTAX_ERROR)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, ans), Environment.StackTrace);
                    return res;
                }
                String[] param;
                if (!Utilities.ParseAnswer(ans, out param))
                {
                    AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
                    res.ErrorCode = eResult.SYNTAX_ERROR;
                    return res;
                }

                if (param.Length >= 3)
                {

                    bool needToUpdtView = false;

                    eLedState led;
                    // The digits 0 to 7 map to LED states. Any other text, such as "8", "07" or an
                    // empty field, is logged and becomes eLedState.Na. The match is an exact
                    // string comparison.
                    if (param[0] == "0")
                        led = eLedState.Off;
                    else if (param[0] == "1")
                        led = eLedState.Red;
                    else if (param[0] == "2")
                        led = eLedState.BlinkRed;
                    else if (param[0] == "3")
                        led = eLedState.Green;
                    else if (param[0] == "4")
                        led = eLedState.BlinkGreen;
                    else if (param[0] == "5")
                        led = eLedState.RedGreen;
                    else if (param[0] == "6")
                        led = eLedState.Orange;
                    else if (param[0] == "7")
                        led = eLedState.BlinkOrange;
                    else
                    {
                        AddDebugLog(Utilities.Format("Invalid Led State ({0})", param[0]), Environment.StackTrace);
                        led = eLedState.Na;
                    }
                    // The LED is compared with GetLedState(0) before it is set, so only a real
                    // change raises needToUpdtView.
                    if (model.GetLedState(0) != led)
                    {
                        model.SetLedState(0, led);
                        needToUpdtView = true;
                    }
                    // "A" and "O" both also set input 1 to Enable. An unrecognised letter sets
                    // only the operating state, to Na, and leaves the administrative state
                    // unchanged.
                    if (param[1] == "A")
                    {
                        if (model.InOut.SetInputOpState(1, eInputOpState.ALARM))
                            needToUpdtView = true;
                        if (model.InOut.SetInputAdmState(1, eAdmState.Enable))
                            needToUpdtView = true;
                    }
                    else if (param[1] == "O")
                    {
                        if (model.InOut.SetInputOpState(1, eInputOpState.OK))
                            needToUpdtView = true;
                        if (model.InOut.SetInputAdmState(1, eAdmState.Enable))
                            needToUpdtView = true;
                    }
                    else
                    {
                        AddDebugLog(Utilities.Format("Invalid Input OpState ({0})", param[1]), Environment.StackTrace);
                        if (model.InOut.SetInputOpState(1, eInputOpState.Na))
                            needToUpdtView = true;
                    }

                    eOperatingMode oper;
                    // The letters I, W, F, T, H and S cover six modes. This mapping is separate
                    // from the one in RetrieveConfiguration, which knows only A and H, so the same
                    // letter is not read the same way in both places.
                    if (param[2] == "I")
                        oper = eOperatingMode.Init;
                    else if (param[2] == "W")
                        oper = eOperatingMode.WarmUp;
                    else if (param[2] == "F")
                        oper = eOperatingMode.Fast;
                    else if (param[2] == "T")
                        oper = eOperatingMode.Tracked;
                    else if (param[2] == "H")
                        oper = eOperatingMode.Holdover;
                    else if (param[2] == "S")
                        oper = eOperatingMode.Squelched;
                    else
                    {
                        AddDebugLog(Utilities.Format("Invalid operating mode ({0})", param[2]), Environment.StackTrace);
                        oper = eOperatingMode.Na;
                    }
                    if (model.OCX.SetOperatingMode(oper))
                        needToUpdtView = true;

                    // A reply with fewer than three fields is logged here, unlike in
                    // RetrieveConfiguration, but the result still stays OK.
                    if (needToUpdtView)
                        SetUpdateView();
                }
                else
                    AddDebugLog("Invalid parameter number in response", Environment.StackTrace);
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                res.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
            return res;
        }

        /// <summary>
        /// Reads INFO_VIS_SAT; and rebuilds the visible-satellite list in model.GPS from fixed-size
        /// records that follow a count.
        /// </summary>
        public override CmdResult RetrieveInfoVisSat()
        {
            CmdResult res = new CmdResult("Retrieve Info Visible Satellites", eResult.OK);

            string ans;
            string cmd = "INFO_VIS_SAT;";
            if (comm.SendCmd(cmd, out ans, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                res = Utilities.CheckAnswer(ans, "INFO_VIS_SAT", res);
                if (res.ErrorCode != eResult.OK)
                {
                    if (res.ErrorCode == eResult.SYNTAX_ERROR)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, ans), Environment.StackTrace);
                    return res;
                }
                // The list is cleared before ParseAnswer runs. A reply that passes CheckAnswer but
                // fails to parse therefore leaves the list empty rather than stale.
                model.GPS.ClearAllVisibleSatellites();
                String[] param;
                if (!Utilities.ParseAnswer(ans, out param))
                {
                    AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
                    res.ErrorCode = eResult.SYNTAX_ERROR;
                    return res;
                }

                int nbSat;
                // param[0] holds the number of records and param[1] is not read. Records start at
                // index 2 and sit 6 fields apart. The first five fields of each record are read:
                // id, elevation, azimuth, noise and health.
                if (MibConvert.ConvertToInt(param[0], out nbSat))
                {
                    int index = 2;
                    for (int i = 0; i < nbSat; i++)
                    {
                        // The loop stops early when the fifth field of a record would fall past
                        // the end. With 14 fields and a count of 3, the records at 2 and 8 are
                        // read (their last fields are 6 and 12), and the third record at 14 ends
                        // the loop. The count is therefore only an upper bound.
                        if (index < 0 || (index + 4 > param.Length - 1))
                            break;

                        int id;
                        if (!MibConvert.ConvertToInt(param[index], out id))
                        {
                            AddDebugLog(Utilities.Format("Cannot convert id ({0})", param[index]), Environment.StackTrace);
                            // A field that fails to convert skips the rest of this record.
                            index += 6;
                            continue;
                        }
                        int ele;
                        if (!MibConvert.ConvertToInt(param[index + 1], out ele))
                        {
                            AddDebugLog(Utilities.Format("Cannot convert elevation ({0})", param[index + 1]), Environment.StackTrace);
                            index += 6;
                            continue;
                        }
                        int azim;
                        if (!MibConvert.ConvertToInt(param[index + 2], out azim))
                        {
                            AddDebugLog(Utilities.Format("Cannot convert azimuth ({0})", param[index + 2]), Environment.StackTrace);
                            index += 6;
                            continue;
                        }
                        int noise;
                        if (!MibConvert.ConvertToInt(param[index + 3], out noise))
                        {
                            AddDebugLog(Utilities.Format("Cannot convert signal noise ({0})", param[index + 3]), Environment.StackTrace);
                            index += 6;
                            continue;
                        }
                        int health;
                        string s;
                        // Health is the only field whose failure does not skip the record. The
                        // values 0, 1 and 2 become text, any other number becomes "Unknown", and
                        // text that does not convert becomes "-". The satellite is added in every
                        // case.
                        if (MibConvert.ConvertToInt(param[index + 4], out health))
                        {
                            switch (health)
                            {
                                case 0:
                                    s = "Almanach not collected";
                                    break;
                                case 1:
                                    s = "Unhealthy";
                                    break;
                                case 2:
                                    s = "Healthy";
                                    break;
                                default:
                                    AddDebugLog(Utilities.Format("Invalid Health ({0})", health), Environment.StackTrace);
                                    s = "Unknown";
                                    break;
                            }
                        }
                        else
                        {
                            AddDebugLog(Utilities.Format("Invalid Health ({0})", param[index + 4]), Environment.StackTrace);
                            s = "-";
                        }

                        model.GPS.AddVisibleSatelliteV2(id, ele, azim, noise, s);

                        // The sixth field of each record is stepped over without being read.
                        index += 6;
                    }
                }
                else
                    AddDebugLog("Cannot convert number of satellites", Environment.StackTrace);
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                res.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
            return res;
        }

        /// <summary>
        /// Reads INFO_TRACK_SAT; and rebuilds model.GPS's tracked-satellite list from a count
        /// followed by two-field pairs.
        /// </summary>
        public override CmdResult RetrieveInfoChan()
        {
            CmdResult res = new CmdResult("Retrieve Info Tracked Satellites", eResult.OK);

            string ans;
            string cmd = "INFO_TRACK_SAT;";
            if (comm.SendCmd(cmd, out ans, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                res = Utilities.CheckAnswer(ans, "INFO_TRACK_SAT", res);
                if (res.ErrorCode != eResult.OK)
                {
                    if (res.ErrorCode == eResult.SYNTAX_ERROR)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, ans), Environment.StackTrace);
                    return res;
                }

                // The list is cleared before parsing, as for the visible list, so a parse failure
                // leaves no tracked satellites.
                model.GPS.ClearAllTrackedSatellites();
                String[] param;
                if (!Utilities.ParseAnswer(ans, out param))
                {
                    AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
                    res.ErrorCode = eResult.SYNTAX_ERROR;
                    return res;
                }

                int nbSat;
                if (MibConvert.ConvertToInt(param[0], out nbSat))
                {
                     // Pairs start at index 1, and only the second field of each pair, param[index
                     // + 1], is read as the id. With a count of 4 and 7 fields, the ids come from
                     // fields 2, 4 and 6, and the fourth pair ends the loop because index + 1 = 8
                     // is past the last index, 6.
                     int index = 1;
                     for (int i = 0; i < nbSat; ++i)
                     {
                         if (index + 1 > param.Length - 1)
                             break;
                         int id;
                         // An id that does not convert is logged and skipped, but index still
                         // advances so that the later pairs stay aligned.
                         if (MibConvert.ConvertToInt(param[index + 1], out id))
                             model.GPS.AddTrackedSatelliteV2(id);
                         else
                             AddDebugLog(Utilities.Format("Cannot convert ID of tracked satellite ({0})", param[index + 1]), Environment.StackTrace);

                         index += 2;
                     }
                }
                else
                    AddDebugLog(Utilities.Format("Cannot convert number of satellites ({0})", param[0]), Environment.StackTrace);
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                res.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
            return res;
        }

        /// <summary>
        /// Reads INV; and fills ten inventory rows in model.Inventory, each row with a fixed label
        /// and one reply field.
        /// </summary>
        public override CmdResult RetrieveInventory()
        {
            CmdResult res = new CmdResult("Retrieve Inventory", eResult.OK);

            string ans;
            string cmd = "INV;";
            if (comm.SendCmd(cmd, out ans, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                res = Utilities.CheckAnswer(ans, "INV", res);
                if (res.ErrorCode != eResult.OK)
                {
                    if (res.ErrorCode == eResult.SYNTAX_ERROR)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, ans), Environment.StackTrace);
                    return res;
                }
                String[] param;
                if (!Utilities.ParseAnswer(ans, out param))
                {
                    AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
                    res.ErrorCode = eResult.SYNTAX_ERROR;
                    return res;
                }

                // At least ten fields are required and extra fields are ignored. With fewer fields
                // the inventory is left untouched, only a log entry is written, and the result
                // stays OK.
                if (param.Length >= 10)
                {
                    model.Inventory.SetNbInfo(10);
                    model.Inventory.SetInfo(0, "Equipment Type", param[0]);
                    model.Inventory.SetInfo(1, "Part Number", param[1]);
                    model.Inventory.SetInfo(2, "Serial Number", param[2]);
                    model.Inventory.SetInfo(3, "Layout Version", param[3]);
                    model.Inventory.SetInfo(4, "Firmware Part Number", param[4]);
                    // A version string of four or more characters is split after its second
                    // character, so "0312" is shown as "03.12". Characters past the fourth are
                    // dropped, and a shorter string is shown as "-".
                    if (param[5].Length >= 4)
                    {
                        string s = param[5].Substring(0, 2) + "." + param[5].Substring(2, 2);
                        model.Inventory.SetInfo(5, "Firmware Version", s);
                    }
                    else
                    {
                        AddDebugLog(Utilities.Format("Invalid firmware version ({0})", param[5]), Environment.StackTrace);
                        model.Inventory.SetInfo(5, "Firmware Version", "-");
                    }
                    model.Inventory.SetInfo(6, "Test Date", param[6]);
                    model.Inventory.SetInfo(7, "Test Version", param[7]);
                    model.Inventory.SetInfo(8, "Oscillator Type", param[8]);
                    // Field 9 gets the same two-plus-two split as the firmware version.
                    if (param[9].Length >= 4)
                    {
                        string s = param[9].Substring(0, 2) + "." + param[9].Substring(2, 2);
                        model.Inventory.SetInfo(9, "FPGA Version", s);
                    }
                    else
                    {
                        AddDebugLog(Utilities.Format("Invalid FPGA version ({0})", param[9]), Environment.StackTrace);
                        model.Inventory.SetInfo(9, "FPGA Version", "-");
                    }
                }
                else
                    AddDebugLog("Invalid number of parameter in response", Environment.StackTrace);
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                res.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
            return res;
        }

        /// <summary>
        /// Reads INFO_GPS_POS; and stores latitude, longitude and altitude from the first five
        /// fields. It also stores the date and time, but only when every part of them is in range.
        /// </summary>
        public override CmdResult RetrieveInfoGPS()
        {
            CmdResult res = new CmdResult("Retrieve Info GPS", eResult.OK);

            string ans;
            string cmd = "INFO_GPS_POS;";
            if (comm.SendCmd(cmd, out ans, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                res = Utilities.CheckAnswer(ans, "INFO_GPS", res);
                if (res.ErrorCode != eResult.OK)
                {
                    if (res.ErrorCode == eResult.SYNTAX_ERROR)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, ans), Environment.StackTrace);
                    return res;
                }
                String[] param;
                if (!Utilities.ParseAnswer(ans, out param))
                {
                    AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
                    res.ErrorCode = eResult.SYNTAX_ERROR;
                    return res;
                }

                if (param.Length >= 5)
                {
                    // Latitude is read from param[0] by fixed positions: degree at 0-1, second at
                    // 3-4, subSecond at 6-9, and the direction letter at 11. Characters 2, 5 and
                    // 10 are not checked. A string shorter than 12 characters makes Substring
                    // throw, and the catch turns that into "-".
                    try
                    {
                        String degree = param[0].Substring(0, 2);
                        String second = param[0].Substring(3, 2);
                        String subSecond = param[0].Substring(6, 4);
                        String northSouthGeoDirection = param[0].Substring(11, 1);
                        // When all the digit groups are zero, the latitude is shown as "-".
                        // Otherwise the text takes the form direction, degree°, second',
                        // subSecond", for example N 45° 30' 1234".
                        if (degree == "00" && second == "00" && subSecond == "0000")
                            model.GPS.SetLatitude("-");
                        else
                            model.GPS.SetLatitude(Utilities.Format("{0} {1}° {2}' {3}\"", northSouthGeoDirection, degree, second, subSecond));
                    }
                    catch (Exception)
                    {
                        AddDebugLog(Utilities.Format("Error when converting Latitude ({0})", param[0]), Environment.StackTrace);
                        model.GPS.SetLatitude("-");
                    }
                    try
                    {
                        // Longitude uses a three-digit degree, so every later position moves up by
                        // one: second at 4-5, subSecond at 7-10 and the direction letter at 12. A
                        // string of fewer than 13 characters falls into the catch.
                        String degree = param[1].Substring(0, 3);
                        String second = param[1].Substring(4, 2);
                        String subSecond = param[1].Substring(7, 4);
                        String eastWestGeoDirection = param[1].Substring(12, 1);
                        if (degree == "000" && second == "00" && subSecond == "0000")
                            model.GPS.SetLongitude("-");
                        else
                            model.GPS.SetLongitude(Utilities.Format("{0} {1}° {2}' {3}\"", eastWestGeoDirection, degree, second, subSecond));
                    }
                    catch (Exception)
                    {
                        AddDebugLog(Utilities.Format("Error when converting Longitude ({0})", param[1]), Environment.StackTrace);
                        model.GPS.SetLongitude("-");
                    }
                    int altitude;
                    // An altitude that does not convert is stored as 0, which the model cannot
                    // tell apart from a real reading of zero.
                    if (!MibConvert.ConvertToInt(param[2], out altitude))
                    {
                        AddDebugLog(Utilities.Format("Invalid Altitude ({0})", param[2]), Environment.StackTrace);
                        model.GPS.SetAltitude(0);
                    }
                    else
                        model.GPS.SetAltitude(altitude);

                    // Date and Time
                    int milli = 0;
                    int month = 0;
                    int day = 0;
                    int hour = 0;
                    int min = 0;
                    int sec = 0;
                    // hasError starts true and stays true only while every conversion succeeds. A
                    // failed conversion or a Substring exception sets it false, and the block
                    // below treats false as the error case.
                    bool hasError = true;
                    try
                    {
                        // The date is in param[3]: day at 0-1, month at 3-4, and the four digits
                        // at 6-9 go into milli. The time is in param[4]: hour at 0-1, min at 3-4
                        // and sec at 6-7.
                        if (!MibConvert.ConvertToInt(param[3].Substring(0, 2), out day))
                            hasError = false;
                        if (!MibConvert.ConvertToInt(param[3].Substring(3, 2), out month))
                            hasError = false;
                        if (!MibConvert.ConvertToInt(param[3].Substring(6, 4), out milli))
                            hasError = false;
                        if (!MibConvert.ConvertToInt(param[4].Substring(0, 2), out hour))
                            hasError = false;
                        if (!MibConvert.ConvertToInt(param[4].Substring(3, 2), out min))
                            hasError = false;
                        if (!MibConvert.ConvertToInt(param[4].Substring(6, 2), out sec))
                            hasError = false;
                    }
                    catch (Exception)
                    {
                        hasError = false;
                    }
                    // On any failure all six values are zeroed, so the range check below fails
                    // (month 0 is out of range) and the model time stays unchanged.
                    if (!hasError)
                    {
                        day = 0;
                        month = 0;
                        milli = 0;
                        hour = 0;
                        min = 0;
                        sec = 0;
                        AddDebugLog("Error when converting Date and Time", Environment.StackTrace);
                    }

                    // milli is passed as the year argument of DateTime, so only values from 2000
                    // to 2200 are accepted. When the check fails, neither CurrentTime nor
                    // HasValidGPSDateAndTime is written, so a flag that was already true stays
                    // true.
                    if (milli >= 2000 && milli <= 2200 &&
                        month >= 1 && month <= 12 &&
                        day >= 1 && day <= 31 &&
                        hour >= 0 && hour <= 23 &&
                        min >= 0 && min <= 59 &&
                        sec >= 0 && sec <= 59)
                    {
                        model.Time.CurrentTime = new DateTime(milli, month, day, hour, min, sec);
                        model.GPS.HasValidGPSDateAndTime = true;
                    }
                }
                else
                    AddDebugLog("Invalid number of parameter in response", Environment.StackTrace);
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                res.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
            return res;
        }

        /// <summary>
        /// Reads OUTPUT_STATE; and sets the number of outputs in model.InOut, plus the signal type
        /// and state of each output.
        /// </summary>
        public override CmdResult RetrieveOutputState()
        {
            CmdResult res = new CmdResult("Retrieve Output State", eResult.OK);

            string ans;
            string cmd = "OUTPUT_STATE;";
            if (comm.SendCmd(cmd, out ans, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                res = Utilities.CheckAnswer(ans, "OUTPUT_STATE", res);
                if (res.ErrorCode != eResult.OK)
                {
                    if (res.ErrorCode == eResult.SYNTAX_ERROR)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, ans), Environment.StackTrace);
                    return res;
                }

                String[] param;
                if (!Utilities.ParseAnswer(ans, out param))
                {
                    AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
                    res.ErrorCode = eResult.SYNTAX_ERROR;
                    return res;
                }

                if (param.Length >= 1)
                {
                    int nbOut;
                    if (MibConvert.ConvertToInt(param[0], out nbOut))
                    {
                        bool needUiUpdt = false;
                        // The count is stored before the loop over outputs, even when the reply
                        // then holds fewer records than it announces.
                        if (model.InOut.SetNbOutput(nbOut))
                            needUiUpdt = true;
                        // Each output spans three fields starting at 1 + 3*i, and only the second
                        // and third are read. Output 1 takes fields 2 and 3 and output 2 takes
                        // fields 5 and 6. The guard stops when the state index 3 + 3*i is past the
                        // end, so 8 fields allow two outputs.
                        for (int i = 0; i < nbOut; i++)
                        {
                            if (3 + i * 3 >= param.Length)
                            {
                                AddDebugLog("Number of outputs greater than number of signal type and state", Environment.StackTrace);
                                break;
                            }
                            String signalType = param[2 + i * 3];
                            String signalState = param[3 + i * 3];

                            eOutputSignalType type;
                            // Type codes are matched exactly and are case-sensitive. An unknown
                            // code is logged and stored as eOutputSignalType.Na, and the loop
                            // carries on with the next output.
                            if (signalType == "1M_S")
                                type = eOutputSignalType.OneMhzSinus;
                            else if (signalType == "10M_S")
                                type = eOutputSignalType.TenMhzSinus;
                            else if (signalType == "5M_S")
                                type = eOutputSignalType.FiveMhzSinus;
                            else if (signalType == "100K_T")
                                type = eOutputSignalType.OneHundredKhzTTL;
                            else if (signalType == "1M_T")
                                type = eOutputSignalType.OneMhzTTL;
                            else if (signalType == "5M_T")
                                type = eOutputSignalType.FiveMhzTTL;
                            else if (signalType == "10M_T")
                                type = eOutputSignalType.TenMhzTTL;
                            else if (signalType == "10M_L")
                                type = eOutputSignalType.TenMhzLVCMOS;
                            else if (signalType == "1PPS")
                                type = eOutputSignalType.OnePPS;
                            else if (signalType == "E1")
                                type = eOutputSignalType.E1;
                            else if (signalType == "DDS")
                                type = eOutputSignalType.DDS;
                            else if (signalType == "2048K_S")
                                type = eOutputSignalType.TwoZeroFortyHeightMhzSinus;
                            else if (signalType == "2048K_L")
                                type = eOutputSignalType.TwoZeroFortyHeightMhzSinusLVCMOS;
                            else if (signalType == "TOD")
                                type = eOutputSignalType.Tod;
                            else
                            {
                                AddDebugLog(Utilities.Format("Invalid Signal Type ({0})", signalType), Environment.StackTrace);
                                type = eOutputSignalType.Na;
                            }

                            eOutputState state;
                            // OK, AL and DIS are the only states recognised. Any other text is
                            // logged and becomes eOutputState.Na.
                            if (signalState == "OK")
                                state = eOutputState.OK;
                            else if (signalState == "AL")
                                state = eOutputState.AL;
                            else if (signalState == "DIS")
                                state = eOutputState.DISABLED;
                            else
                            {
                                AddDebugLog(Utilities.Format("Signal State ({0})", signalState), Environment.StackTrace);
                                state = eOutputState.Na;
                            }

                            // Model outputs are numbered from 1, so loop index i maps to output i
                            // + 1.
                            if (model.InOut.SetOutputSignalType(i + 1, type))
                                needUiUpdt = true;
                            if (model.InOut.SetOutputState(i + 1, state))
                                needUiUpdt = true;
                        }
                        if (needUiUpdt)
                            SetUpdateView();
                    }
                    else
                        AddDebugLog("Error when converting number of outputs", Environment.StackTrace);
                }
                else
                    AddDebugLog("Invalid number of parameter in response", Environment.StackTrace);
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                res.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
            return res;
        }

        /// <summary>
        /// Sends the PPS cable delay as a signed integer and stores it in model.GPS after an OK
        /// answer.
        /// </summary>
        public override CmdResult SendPPSCableDelay(int PPSCorrection)
        {

            CmdResult res = new CmdResult("Send PPS Correction", eResult.OK);

            string ans;
            string cmd;

            // Non-negative values get an explicit leading '+': 0 gives PPS_CABLE_DELAY=+0; and 25
            // gives PPS_CABLE_DELAY=+25;. A negative value such as -25 already carries its minus
            // sign and gives PPS_CABLE_DELAY=-25;.
            if (PPSCorrection >= 0)
                cmd = Utilities.Format("PPS_CABLE_DELAY=+{0};", PPSCorrection);
            else
                cmd = Utilities.Format("PPS_CABLE_DELAY={0};", PPSCorrection);


            if (comm.SendCmd(cmd, out ans, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                res = Utilities.CheckAnswer(ans, StrMsg.Ok, res);
                // The model is updated only after OK, so a rejected value leaves the previous
                // delay in place.
                if (res.ErrorCode == eResult.OK)
                {
                    model.GPS.SetPPSCorrection(PPSCorrection);
                }
                else
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, ans), Environment.StackTrace);
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                res.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
            return res;
        }

        /// <summary>
        /// Reads ATDC_STATUS; and stores a status code from field 0, plus a value from field 1
        /// whose meaning depends on that status.
        /// </summary>
        public override CmdResult RetrieveATDCStatus()
        {
            CmdResult res = new CmdResult("Retrieve ATDC Status", eResult.OK);

            string ans;
            string cmd = "ATDC_STATUS;";
            if (comm.SendCmd(cmd, out ans, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);
                bool needUpdateView = false;

                res = Utilities.CheckAnswer(ans, "ATDC_STATUS", res);
                if (res.ErrorCode != eResult.OK)
                {
                    if (res.ErrorCode == eResult.SYNTAX_ERROR)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, ans), Environment.StackTrace);
                    return res;
                }
                String[] param;
                if (!Utilities.ParseAnswer(ans, out param))
                {
                    AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
                    res.ErrorCode = eResult.SYNTAX_ERROR;
                    return res;
                }

                // Both fields must be present, even for statuses that do not use the second one.
                // With fewer than two fields the model is not changed.
                if (param.Length >= 2)
                {
                    // Na is set first and its return value ignored. When the status does not
                    // convert, or falls outside 0 to 4, the switch sets nothing and Na is what
                    // remains.
                    model.ATDC.SetStatus(eATDCStatus.Na);
                    int status;
                    if (MibConvert.ConvertToInt(param[0], out status))
                    {
                        // The codes 0 to 4 map one-to-one onto the five ATDC states. Each case
                        // raises needUpdateView only when SetStatus returns true.
                        switch (status)
                        {
                            case 0:
                                if (model.ATDC.SetStatus(eATDCStatus.ATDC_READY))
                                    needUpdateView = true;
                                break;
                            case 1:
                                if (model.ATDC.SetStatus(eATDCStatus.ATDC_NOT_READY))
                                    needUpdateView = true;
                                break;
                            case 2:
                                if (model.ATDC.SetStatus(eATDCStatus.ATDC_ACQ_IN_PRGS))
                                    needUpdateView = true;
                                break;
                            case 3:
                                if (model.ATDC.SetStatus(eATDCStatus.ATDC_ACQ_FAILED))
                                    needUpdateView = true;
                                break;
                            case 4:
                                if (model.ATDC.SetStatus(eATDCStatus.ATDC_NOT_INITIALIZED))
                                    needUpdateView = true;
                                break;
                            default:
                                AddDebugLog(Utilities.Format("Invalid ATDC status ({0})", status), Environment.StackTrace);
                                break;
                        }
                    }
                    else
                        AddDebugLog(Utilities.Format("Cannot convert ATDC status ({0})", param[0]), Environment.StackTrace);
                    // The branch reads the status back from the model. For ATDC_NOT_READY,
                    // param[1] is the remaining-for-ready count. For ATDC_ACQ_FAILED, it is the
                    // failure count. For every other status, Na included, the remaining count is
                    // reset to 0 and param[1] is not read.
                    if (model.ATDC.Status == eATDCStatus.ATDC_NOT_READY)
                    {
                        int remaining = 0;
                        if (MibConvert.ConvertToInt(param[1], out remaining))
                        {
                            if (model.ATDC.SetRemainingForReady(remaining))
                                needUpdateView = true;
                        }
                        else
                            AddDebugLog(Utilities.Format("Cannot convert Remaining for Ready ({0})", param[1]), Environment.StackTrace);
                    }
                    else if (model.ATDC.Status == eATDCStatus.ATDC_ACQ_FAILED)
                    {
                        int nbFail = 0;
                        if (MibConvert.ConvertToInt(param[1], out nbFail))
                        {
                            if (model.ATDC.SetNbAckFailed(nbFail))
                                needUpdateView = true;
                        }
                        else
                            AddDebugLog(Utilities.Format("Cannot convert Nb Ack Failed ({0})", param[1]), Environment.StackTrace);
                    }
                    else
                    {
                        if (model.ATDC.SetRemainingForReady(0))
                            needUpdateView = true;
                    }
                    if (needUpdateView)
                        SetUpdateView();
                }
                else
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                res.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
            return res;
        }

        /// <summary>
        /// Queries the input type and stores GPS, AUX or Na for model input 1, together with the
        /// auxiliary input frequency.
        /// </summary>
        public override CmdResult RetrieveInputType(int input)
        {
            CmdResult res = new CmdResult("Retrieve Input Type", eResult.OK);

            string ans;
            string cmd = "INPUT_TYPE(1);";
            if (comm.SendCmd(cmd, out ans, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                res = Utilities.CheckAnswer(ans, Utilities.Format("INPUT_TYPE({0})", input), res);
                if (res.ErrorCode != eResult.OK)
                {
                    if (res.ErrorCode == eResult.SYNTAX_ERROR)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, ans), Environment.StackTrace);
                    return res;
                }
                String[] param;
                if (!Utilities.ParseAnswer(ans, out param))
                {
                    AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
                    res.ErrorCode = eResult.SYNTAX_ERROR;
                    return res;
                }

                // An empty parameter list changes nothing and returns OK, with no log entry.
                if (param.Length >= 1)
                {
                    bool needUpdateView = false;
                    // GPS always resets the auxiliary frequency to Unk. AUX sets PPS only when a
                    // second field reads exactly "PPS", and Unk otherwise. Any other type becomes
                    // Na with Unk and is logged.
                    if (param[0] == "GPS")
                    {
                        if (model.InOut.SetInputType(1, eInputType.GPS))
                            needUpdateView = true;
                        if (model.InOut.SetAuxInputFrequency(1, eFreq.Unk))
                            needUpdateView = true;
                    }
                    else if (param[0] == "AUX")
                    {
                        if (model.InOut.SetInputType(1, eInputType.AUX))
                            needUpdateView = true;

                        if (param.Length >= 2 && param[1] == "PPS")
                        {
                            if (model.InOut.SetAuxInputFrequency(1, eFreq.PPS))
                                needUpdateView = true;
                        }
                        else
                        {
                            if (model.InOut.SetAuxInputFrequency(1, eFreq.Unk))
                                needUpdateView = true;
                        }
                    }
                    else
                    {
                        if (model.InOut.SetInputType(1, eInputType.Na))
                            needUpdateView = true;
                        if (model.InOut.SetAuxInputFrequency(1, eFreq.Unk))
                            needUpdateView = true;
                        AddDebugLog(Utilities.Format("Invalid type for Input ({0})", param[0]), Environment.StackTrace);
                    }

                    if (needUpdateView)
                        SetUpdateView();
                }
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                res.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
            return res;
        }

        /// <summary>
        /// Only AUX and GPS produce a command. Any other type returns PARAM_ERROR at once, with
        /// nothing sent, no log entry and no change to the communication state.
        /// </summary>
        public override CmdResult SendInputType(int input, eInputType type)
        {
            CmdResult res = new CmdResult("Send Input Type", eResult.OK);

            string ans;
            string cmd;
            switch (type)
            {
                case eInputType.AUX:
                    cmd = Utilities.Format("INPUT_TYPE({0})=AUX;", input);
                    break;
                case eInputType.GPS:
                    cmd = Utilities.Format("INPUT_TYPE({0})=GPS;", input);
                    break;
                default:
                    res.ErrorCode = eResult.PARAM_ERROR;
                    return res;
            }
            if (comm.SendCmd(cmd, out ans, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                res = Utilities.CheckAnswer(ans, StrMsg.Ok, res);
                if (res.ErrorCode == eResult.OK)
                {
                    // After OK, the model is written at the given input number, and the view is
                    // refreshed only when the setter reports a change.
                    if (model.InOut.SetInputType(input, type))
                        SetUpdateView();
                }
                else
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, ans), Environment.StackTrace);
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                res.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
            return res;
        }

        /// <summary>
        /// Reads IP_ADDRESS; and stores the first reply field, as text and without checking its
        /// form, in model.NTP.IPAddress.
        /// </summary>
        public override CmdResult RetrieveIPAddress()
        {
            CmdResult res = new CmdResult("Retrieve IP Address", eResult.OK);

            string ans;
            string cmd = "IP_ADDRESS;";
            if (comm.SendCmd(cmd, out ans, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                res = Utilities.CheckAnswer(ans, "IP_ADDRESS", res);
                if (res.ErrorCode != eResult.OK)
                {
                    // Here NTP_NOT_ALIVE also triggers the pause and flush, as in the other IP and
                    // Ethernet queries below. In the earlier queries only SYNTAX_ERROR does.
                    if (res.ErrorCode == eResult.SYNTAX_ERROR ||
                        res.ErrorCode == eResult.NTP_NOT_ALIVE)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, ans), Environment.StackTrace);
                    return res;
                }
                String[] param;
                if (!Utilities.ParseAnswer(ans, out param))
                {
                    AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
                    res.ErrorCode = eResult.SYNTAX_ERROR;
                    return res;
                }
                // Only param[0] is used; any further fields in the reply are ignored.
                model.NTP.IPAddress = param[0];
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                res.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
            return res;
        }

        /// <summary>
        /// The address is placed into the command verbatim, with no format check here, and the
        /// model copy is updated only after OK.
        /// </summary>
        public override CmdResult SendIPAddress(String address)
        {
            CmdResult res = new CmdResult("Send IP Address", eResult.OK);

            string ans;
            string cmd = Utilities.Format("IP_ADDRESS={0};", address);
            if (comm.SendCmd(cmd, out ans, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                res = Utilities.CheckAnswer(ans, StrMsg.Ok, res);
                if (res.ErrorCode == eResult.OK)
                {
                    model.NTP.IPAddress = address;
                }
                else
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, ans), Environment.StackTrace);
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                res.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
            return res;
        }

        /// <summary>
        /// Same exchange as RetrieveIPAddress but with IP_NETMASK; the first reply field goes into
        /// model.NTP.IPNetMask.
        /// </summary>
        public override CmdResult RetrieveIPNetMask()
        {
            CmdResult res = new CmdResult("Retrieve IP NetMask", eResult.OK);

            string ans;
            string cmd = "IP_NETMASK;";
            if (comm.SendCmd(cmd, out ans, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                res = Utilities.CheckAnswer(ans, "IP_NETMASK", res);
                if (res.ErrorCode != eResult.OK)
                {
                    if (res.ErrorCode == eResult.SYNTAX_ERROR ||
                        res.ErrorCode == eResult.NTP_NOT_ALIVE)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, ans), Environment.StackTrace);
                    return res;
                }
                String[] param;
                if (!Utilities.ParseAnswer(ans, out param))
                {
                    AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
                    res.ErrorCode = eResult.SYNTAX_ERROR;
                    return res;
                }
                model.NTP.IPNetMask = param[0];
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                res.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
            return res;
        }

        /// <summary>
        /// The mask text arrives in the parameter named address, and it is sent and stored
        /// unchanged.
        /// </summary>
        public override CmdResult SendIPNetMask(String address)
        {
            CmdResult res = new CmdResult("Send IP NetMask", eResult.OK);

            string ans;
            string cmd = Utilities.Format("IP_NETMASK={0};", address);
            if (comm.SendCmd(cmd, out ans, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                res = Utilities.CheckAnswer(ans, StrMsg.Ok, res);
                if (res.ErrorCode == eResult.OK)
                {
                    model.NTP.IPNetMask = address;
                }
                else
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, ans), Environment.StackTrace);
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                res.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
            return res;
        }

        /// <summary>
        /// Same exchange with IP_GATEWAY; the first reply field becomes model.NTP.IPGateway.
        /// </summary>
        public override CmdResult RetrieveIPGateway()
        {
            CmdResult res = new CmdResult("Retrieve IP Gateway", eResult.OK);

            string ans;
            string cmd = "IP_GATEWAY;";
            if (comm.SendCmd(cmd, out ans, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                res = Utilities.CheckAnswer(ans, "IP_GATEWAY", res);
                if (res.ErrorCode != eResult.OK)
                {
                    if (res.ErrorCode == eResult.SYNTAX_ERROR ||
                        res.ErrorCode == eResult.NTP_NOT_ALIVE)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, ans), Environment.StackTrace);
                    return res;
                }
                String[] param;
                if (!Utilities.ParseAnswer(ans, out param))
                {
                    AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
                    res.ErrorCode = eResult.SYNTAX_ERROR;
                    return res;
                }
                model.NTP.IPGateway = param[0];
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                res.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
            return res;
        }

        /// <summary>
        /// Sends the gateway text unchanged and stores it in the model only after OK.
        /// </summary>
        public override CmdResult SendIPGateway(String address)
        {
            CmdResult res = new CmdResult("Send IP Gateway", eResult.OK);

            string ans;
            string cmd = Utilities.Format("IP_GATEWAY={0};", address);
            if (comm.SendCmd(cmd, out ans, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                res = Utilities.CheckAnswer(ans, StrMsg.Ok, res);
                if (res.ErrorCode == eResult.OK)
                {
                    model.NTP.IPGateway = address;
                }
                else
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, ans), Environment.StackTrace);
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                res.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
            return res;
        }

        /// <summary>
        /// Reads DHCP_MODE;. ENABLE maps to ON, DISABLE to OFF, and any other text to NA; an
        /// unknown value writes no log entry.
        /// </summary>
        public override CmdResult RetrieveDHCPMode()
        {
            CmdResult res = new CmdResult("Retrieve DHCP Mode", eResult.OK);

            string ans;
            string cmd = "DHCP_MODE;";
            if (comm.SendCmd(cmd, out ans, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                res = Utilities.CheckAnswer(ans, "DHCP_MODE", res);
                if (res.ErrorCode != eResult.OK)
                {
                    if (res.ErrorCode == eResult.SYNTAX_ERROR ||
                        res.ErrorCode == eResult.NTP_NOT_ALIVE)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, ans), Environment.StackTrace);
                    return res;
                }
                String[] param;
                if (!Utilities.ParseAnswer(ans, out param))
                {
                    AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
                    res.ErrorCode = eResult.SYNTAX_ERROR;
                    return res;
                }

                // The comparisons are exact and case-sensitive, so "enable" would be stored as NA.
                if (param[0] == "ENABLE")
                    model.NTP.DHCPMode = eOnOff.ON;
                else if (param[0] == "DISABLE")
                    model.NTP.DHCPMode = eOnOff.OFF;
                else
                    model.NTP.DHCPMode = eOnOff.NA;
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                res.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
            return res;
        }

        /// <summary>
        /// Any mode other than ON, NA included, sends DISABLE. After OK, the model stores the mode
        /// exactly as it was passed.
        /// </summary>
        public override CmdResult SendDHCPMode(eOnOff mode)
        {
            CmdResult res = new CmdResult("Send DHCP Mode", eResult.OK);

            string ans;
            string cmd;
            if (mode == eOnOff.ON)
                cmd = "DHCP_MODE=ENABLE;";
            else
                cmd = "DHCP_MODE=DISABLE;";
            if (comm.SendCmd(cmd, out ans, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                res = Utilities.CheckAnswer(ans, StrMsg.Ok, res);
                if (res.ErrorCode == eResult.OK)
                {
                    model.NTP.DHCPMode = mode;
                }
                else
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, ans), Environment.StackTrace);
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                res.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
            return res;
        }

        /// <summary>
        /// Reads ETHER_MODE;. AUTO and MANUAL are the only answers recognised; any other text
        /// becomes eEthernetMode.Na, with no log entry.
        /// </summary>
        public override CmdResult RetrieveEthernetMode()
        {
            CmdResult res = new CmdResult("Retrieve Ethernet Mode", eResult.OK);

            string ans;
            string cmd = "ETHER_MODE;";
            if (comm.SendCmd(cmd, out ans, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                res = Utilities.CheckAnswer(ans, "ETHER_MODE", res);
                if (res.ErrorCode != eResult.OK)
                {
                    if (res.ErrorCode == eResult.SYNTAX_ERROR ||
                        res.ErrorCode == eResult.NTP_NOT_ALIVE)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, ans), Environment.StackTrace);
                    return res;
                }
                String[] param;
                if (!Utilities.ParseAnswer(ans, out param))
                {
                    AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
                    res.ErrorCode = eResult.SYNTAX_ERROR;
                    return res;
                }
                if (param[0] == "AUTO")
                    model.NTP.EthernetMode = eEthernetMode.AUTO;
                else if (param[0] == "MANUAL")
                    model.NTP.EthernetMode = eEthernetMode.MANUAL;
                else
                    model.NTP.EthernetMode = eEthernetMode.Na;
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                res.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
            return res;
        }

        /// <summary>
        /// The eEthernetMode value goes into the command through Utilities.Format.
        /// RetrieveEthernetMode recognises only the texts AUTO and MANUAL when reading it back.
        /// </summary>
        public override CmdResult SendEthernetMode(eEthernetMode mode)
        {
            CmdResult res = new CmdResult("Send Ethernet Mode", eResult.OK);

            string ans;
            string cmd = Utilities.Format("ETHER_MODE={0};", mode);
            if (comm.SendCmd(cmd, out ans, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                res = Utilities.CheckAnswer(ans, StrMsg.Ok, res);
                if (res.ErrorCode == eResult.OK)
                {
                    model.NTP.EthernetMode = mode;
                }
                else
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, ans), Environment.StackTrace);
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                res.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
            return res;
        }

        /// <summary>
        /// Reads ETHER_SPEED; and stores the first field only if it converts to an integer. A value
        /// that does not convert is not logged and the result stays OK.
        /// </summary>
        public override CmdResult RetrieveEthernetSpeed()
        {
            CmdResult res = new CmdResult("Retrieve Ethernet Speed", eResult.OK);

            string ans;
            string cmd = "ETHER_SPEED;";
            if (comm.SendCmd(cmd, out ans, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                res = Utilities.CheckAnswer(ans, "ETHER_SPEED", res);
                if (res.ErrorCode != eResult.OK)
                {
                    if (res.ErrorCode == eResult.SYNTAX_ERROR ||
                        res.ErrorCode == eResult.NTP_NOT_ALIVE)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, ans), Environment.StackTrace);
                    return res;
                }
                String[] param;
                if (!Utilities.ParseAnswer(ans, out param))
                {
                    AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
                    res.ErrorCode = eResult.SYNTAX_ERROR;
                    return res;
                }

                int speed;
                if (MibConvert.ConvertToInt(param[0], out speed))
                {
                    model.NTP.EthernetSpeed = speed;
                }
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                res.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
            return res;
        }

        /// <summary>
        /// The integer speed is sent as given, with no range check here, and is stored after OK.
        /// </summary>
        public override CmdResult SendEthernetSpeed(int speed)
        {
            CmdResult res = new CmdResult("Send Ethernet Speed", eResult.OK);

            string ans;
            string cmd = Utilities.Format("ETHER_SPEED={0};", speed);
            if (comm.SendCmd(cmd, out ans, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                res = Utilities.CheckAnswer(ans, StrMsg.Ok, res);
                if (res.ErrorCode == eResult.OK)
                {
                    model.NTP.EthernetSpeed = speed;
                }
                else
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, ans), Environment.StackTrace);
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                res.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
            return res;
        }

        /// <summary>
        /// Reads ETHER_DUPLEX;. HALF and FULL map to the two duplex values; anything else becomes
        /// eEthernetDuplex.Na, with no log entry.
        /// </summary>
        public override CmdResult RetrieveEthernetDuplex()
        {
            CmdResult res = new CmdResult("Retrieve Ethernet Duplex", eResult.OK);

            string ans;
            string cmd = "ETHER_DUPLEX;";
            if (comm.SendCmd(cmd, out ans, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                res = Utilities.CheckAnswer(ans, "ETHER_DUPLEX", res);
                if (res.ErrorCode != eResult.OK)
                {
                    if (res.ErrorCode == eResult.SYNTAX_ERROR ||
                        res.ErrorCode == eResult.NTP_NOT_ALIVE)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, ans), Environment.StackTrace);
                    return res;
                }
                String[] param;
                if (!Utilities.ParseAnswer(ans, out param))
                {
                    AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
                    res.ErrorCode = eResult.SYNTAX_ERROR;
                    return res;
                }
                if (param[0] == "HALF")
                    model.NTP.EthernetDuplex = eEthernetDuplex.HALF;
                else if (param[0] == "FULL")
                    model.NTP.EthernetDuplex = eEthernetDuplex.FULL;
                else
                    model.NTP.EthernetDuplex = eEthernetDuplex.Na;
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                res.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
            return res;
        }

        /// <summary>
        /// The eEthernetDuplex value goes into the command through Utilities.Format, and the model
        /// is written only after the equipment answers OK.
        /// </summary>
        public override CmdResult SendEthernetDuplex(eEthernetDuplex duplex)
        {
            CmdResult res = new CmdResult("Send Ethernet Duplex", eResult.OK);

            string ans;
            string cmd = Utilities.Format("ETHER_DUPLEX={0};", duplex);
            if (comm.SendCmd(cmd, out ans, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                res = Utilities.CheckAnswer(ans, StrMsg.Ok, res);
                if (res.ErrorCode == eResult.OK)
                {
                    model.NTP.EthernetDuplex = duplex;
                }
                else
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, ans), Environment.StackTrace);
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                res.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
            return res;
        }
    }
}
