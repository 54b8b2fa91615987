/*
 * Drives one timing module over a text command link. Each public method builds an ASCII command
 * ending in ';' and sends it through comm.SendCmd. The reply is checked with Utilities.CheckAnswer
 * and split with Utilities.ParseAnswer, and the decoded values are written into Model, usually
 * followed by SetUpdateView when a setter reports a change. Every exchange clears IsPolling and
 * sets the loss-of-communication state from whether SendCmd returned, and a failed send becomes
 * eResult.Timeout. Most send methods reject unmapped enum values with ParamError before anything
 * is sent, and they update the model only after an OK reply. SendAdmState calls RetrieveStatus
 * after a change, and the NTP key and apply commands raise the command timeout and reset it
 * afterwards.
 */
#region

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Threading;
using CYMETRA;

#endregion

namespace Logical5230Family
{
    /// <summary>
    /// Product MIB Class
    /// </summary>
    public class GPS5230Mib : CommonMibV2, IGPS5230Mib
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public GPS5230Mib(IModel model, ICMCom comm, eUserMode userMode, IDebugLog debugLog)
            : base(eProcessorType.Leon, model, comm, userMode, debugLog, null)
        {
            // AsmName comes from the assembly that contains this class, not from the calling
            // assembly. It is set before the polling and description helpers are created.
            AsmName = Assembly.GetExecutingAssembly().GetName().Name;

            // Polling receives this instance, so polling requests go through the same command
            // methods, the same comm link and the same IsPolling flag as user commands. It is
            // created after the base constructor has stored comm, the model and debugLog.
            polling = new Polling(this, debugLog);
            cmdDescription = new CmdDescription();
        }

        #region Command

        #region Misc

        /// <summary>
        /// Return the auxiliary input frequency types supported by this product
        /// </summary>
        /// <returns>The list of supported auxiliary input frequency types</returns>
        public override List<eFreqType> GetAuxInputTypeList()
        {
            // A new list is built on each call, so a caller can change it without affecting later
            // calls. Three types are offered here, although RetrieveStatus can also report the
            // auxiliary input as Ds1.
            return new List<eFreqType>
            {
                eFreqType.Frequency10M,
                eFreqType.E1,
                eFreqType.PPS
            };
        }

        /// <summary>
        /// Return the supported family string (description)
        /// </summary>
        /// <returns>The supported family string</returns>
        public override string GetSupportedFamilyString()
        {
            string familyString;

            // moduleFamily selects the description. Any value other than the two named families
            // falls through to the 5230 text, so the method always returns one of three non-empty
            // strings.
            switch (moduleFamily)
            {
                case eModuleFamily.Gxx5201:
                    familyString = "GPS + Glonass 5201";
                    break;

                case eModuleFamily.Gxx5210:
                    familyString = "GPS + Glonass 5210";
                    break;

                default:
                    familyString = "GPS + Glonass 5230";
                    break;
            }

            return familyString;
        }

        /// <summary>
        /// Return the detected family string (description)
        /// </summary>
        /// <returns>The detected family string</returns>
        public override string GetDetectedFamilyString()
        {
            string familyString;

            // Uses the same family switch as GetSupportedFamilyString but returns only the short
            // family number. The default branch covers every other moduleFamily value.
            switch (moduleFamily)
            {
                case eModuleFamily.Gxx5201:
                    familyString = "5201";
                    break;

                case eModuleFamily.Gxx5210:
                    familyString = "5210";
                    break;

                default:
                    familyString = "5230";
                    break;
            }

            return familyString;
        }

        #endregion

        #region Alarm

        /// <summary>
        /// Retrieve the alarms history
        /// </summary>
        /// <returns>The command result</returns>
        public override CmdResult RetrieveAlarms()
        {
            // The result starts as Ok. It is replaced by the object CheckAnswer returns, so later
            // error codes are set on that returned object.
            CmdResult result = new CmdResult("Retrieve Alarms", eResult.Ok);
            string answer;

            const string cmd = "ALARM;";

            // Send command
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                // Cleared after every answered exchange, so a polling request marks only the one
                // command it was set for. The timeout branch clears it as well.
                IsPolling = false;
                SetLossOfCommunication(false);

                // Check answer
                result = Utilities.CheckAnswer(answer, "ALARM", result);

                // CheckAnswer compares the reply with the expected keyword "ALARM". A mismatch or
                // error reply returns a non-Ok code, and the method exits without touching the
                // alarm history.
                if (result.ErrorCode != eResult.Ok)
                {
                    // On a syntax error the method waits 500 ms and then calls FlushPort, so
                    // leftover bytes of the malformed reply are not read as the answer to the next
                    // command. Other error codes skip this pause.
                    if (result.ErrorCode == eResult.SyntaxError)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }

                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                    return result;
                }

                // ParseAnswer splits the reply into tokens. A false return is logged and reported
                // as SyntaxError, without the pause and flush used above.
                string[] parameter = null;

                // Parse answer
                if (Utilities.ParseAnswer(answer, out parameter) == false)
                {
                    AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
                    result.ErrorCode = eResult.SyntaxError;
                    return result;
                }

                // A first token of "N" means no alarm is reported, so all 19 history entries,
                // indices 0 to 18, are cleared.
                if (parameter[0] == "N")
                {
                    for (var i = 0; i < 19; i++)
                    {
                        // Clear alarm
                        Model.AlarmHistory.ClearAlarm(i);
                    }
                }
                else
                {
                    // The device numbers alarms from 1 and AlarmHistory is indexed from 0, hence
                    // number - 1. Example: tokens "3" and "7" set indices 2 and 6, and the loop
                    // below clears the other 17. Tokens that do not convert are skipped without a
                    // log entry.
                    var activeAlarms = new List<int>();
                    for (var i = 0; i < parameter.Length; i++)
                    {
                        int number = 0;

                        if (MibConvert.ConvertToInt(parameter[i], out number))
                        {
                            // Set alarm
                            Model.AlarmHistory.SetAlarm(number - 1);
                            activeAlarms.Add(number - 1);
                        }
                    }

                    // Every index from 0 to 18 that was not named in the reply is cleared.
                    // AlarmHistory therefore mirrors the latest reply instead of accumulating
                    // alarms from earlier reads.
                    for (var i = 0; i < 19; i++)
                    {
                        if (activeAlarms.Contains(i) == false)
                        {
                            // Clear alarm
                            Model.AlarmHistory.ClearAlarm(i);
                        }
                    }
                }
            }
            else
            {
                // When no answer arrives, the flag is cleared, loss of communication is raised and
                // the model is left unchanged, so the alarm history keeps its previous state.
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }

            return result;
        }

        /// <summary>
        /// Retrieve the alarms mask
        /// </summary>
        /// <returns>The command result</returns>
        public override CmdResult RetrieveAlarmMask()
        {
            CmdResult result = new CmdResult("Retrieve Alarm Mask", eResult.Ok);
            string answer;

            const string cmd = "ALARM_MASK;";

            // Send command
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                // Check answer
                result = Utilities.CheckAnswer(answer, "ALARM_MASK", result);

                // Same handling as RetrieveAlarms: a non-Ok check result returns early, and only
                // SyntaxError triggers the 500 ms pause and port flush.
                if (result.ErrorCode != eResult.Ok)
                {
                    if (result.ErrorCode == eResult.SyntaxError)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }

                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                    return result;
                }

                string[] parameter = null;

                // Parse answer
                if (Utilities.ParseAnswer(answer, out parameter) == false)
                {
                    AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
                    result.ErrorCode = eResult.SyntaxError;
                    return result;
                }

                // masked starts empty. A first token of "N" leaves it empty, and the loop below
                // then turns every mask Off.
                var masked = new List<int>();

                if (parameter[0] != "N")
                {
                    for (var i = 0; i < parameter.Length; i++)
                    {
                        int number = 0;

                        // Alarm numbers are 1-based on the device, so token "5" masks index 4.
                        // Tokens that fail to convert are logged and skipped, which leaves that
                        // alarm unmasked.
                        if (MibConvert.ConvertToInt(parameter[i], out number))
                        {
                            masked.Add(number - 1);
                        }
                        else
                        {
                            AddDebugLog(Utilities.Format("Cannot convert Alarm Mask Number ({0})", parameter[i]), Environment.StackTrace);
                        }
                    }
                }

                // All 19 masks are rewritten on every successful read: listed indices become On
                // and all others Off. Example: reply "2,19" leaves only indices 1 and 18 On. No
                // view refresh is requested.
                for (var i = 0; i < 19; i++)
                {
                    if (masked.Contains(i))
                    {
                        Model.SetAlarmMask(i, eOnOff.On);
                    }
                    else
                    {
                        Model.SetAlarmMask(i, eOnOff.Off);
                    }
                }
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }

            return result;
        }

        /// <summary>
        /// Send alarm masks
        /// </summary>
        /// <param name="mask">The masks to send</param>
        /// <returns>The command result</returns>
        public override CmdResult SendAlarmMask(eOnOff[] mask)
        {
            CmdResult result = new CmdResult("Send Alarm Mask", eResult.Ok);

            // At least 19 entries are required, and entries past index 18 are ignored. The check
            // runs before the command is built, so a null or short array never reaches the link.
            if (mask == null || mask.Length < 19)
            {
                AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                result.ErrorCode = eResult.ParamError;
                return result;
            }

            // Create command
            var cmd = "ALARM_MASK=";

            // none stays true until the first On entry. It decides whether a comma separator is
            // needed and whether the "N" placeholder is appended at the end.
            var none = true;

            for (var i = 0; i < 19; i++)
            {
                // Each On entry appends its 1-based alarm number. Example: On at indices 0 and 4
                // with all others Off builds "ALARM_MASK=1,5;". All Off builds "ALARM_MASK=N;".
                if (mask[i] == eOnOff.On)
                {
                    if (none == false)
                    {
                        cmd += ",";
                    }
                    else
                    {
                        none = false;
                    }

                    cmd += (i + 1).ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    // An entry that is neither On nor Off aborts with ParamError while the command
                    // is still being built, so no partial command is sent.
                    if (mask[i] != eOnOff.On && mask[i] != eOnOff.Off)
                    {
                        AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                        result.ErrorCode = eResult.ParamError;
                        return result;
                    }
                }
            }

            if (none)
            {
                cmd += "N";
            }

            cmd += ";";

            string answer;

            // Send command
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                // Check answer
                result = Utilities.CheckAnswer(answer, StrMsg.Ok, result);

                if (result.ErrorCode == eResult.Ok)
                {
                    // The stored masks are updated from the caller's array only after the device
                    // accepted the command, so a rejected command leaves the model as it was. No
                    // view refresh follows.
                    for (var i = 0; i < 19; i++)
                    {
                        Model.SetAlarmMask(i, mask[i]);
                    }
                }
                else
                {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }

            return result;
        }

        #endregion

        #region Configuration

        /// <summary>
        /// Retrieve the configuration
        /// </summary>
        /// <returns>The command result</returns>
        public override CmdResult RetrieveConfiguration()
        {
            CmdResult result = new CmdResult("Retrieve Configuration", eResult.Ok);
            string answer;

            const string cmd = "CONF;";

            // Send command
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                // Check answer
                result = Utilities.CheckAnswer(answer, "CONF", result);

                // Same early exit as the other retrieve methods: a failed check returns before any
                // configuration value is written.
                if (result.ErrorCode != eResult.Ok)
                {
                    if (result.ErrorCode == eResult.SyntaxError)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }

                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                    return result;
                }

                string[] parameter = null;

                // Parse answer
                if (Utilities.ParseAnswer(answer, out parameter) == false)
                {
                    AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
                    result.ErrorCode = eResult.SyntaxError;
                    return result;
                }

                // Five fields are read: user tau, real tau, user operating mode, UTC offset and
                // PPS correction. A shorter reply is only logged; the result stays Ok and no value
                // changes.
                if (parameter.Length >= 5)
                {
                    // tau is reused as the conversion target for every numeric field in this
                    // block, not only for the two tau values.
                    int tau = 0;

                    // User TAU
                    if (MibConvert.ConvertToInt(parameter[0], out tau) == false)
                    {
                        AddDebugLog(Utilities.Format("Cannot convert User Tau ({0})", parameter[0]), Environment.StackTrace);
                        // A tau field that does not convert stores 0 instead of keeping the
                        // previous value. The other numeric fields below follow the same rule.
                        Model.OCX.SetTauUser(0);
                    }
                    else
                    {
                        Model.OCX.SetTauUser(tau);
                    }

                    // Real TAU
                    if (MibConvert.ConvertToInt(parameter[1], out tau) == false)
                    {
                        AddDebugLog(Utilities.Format("Cannot convert Real Tau ({0})", parameter[1]), Environment.StackTrace);
                        Model.OCX.SetTauReal(0);
                    }
                    else
                    {
                        Model.OCX.SetTauReal(tau);
                    }

                    // Operating mode
                    if (parameter[2] == "A")
                    {
                        Model.OCX.SetOperatingModeUser(eOperatingMode.Auto);
                    }
                    else if (parameter[2] == "H")
                    {
                        Model.OCX.SetOperatingModeUser(eOperatingMode.Holdover);
                    }
                    else
                    {
                        AddDebugLog(Utilities.Format("Invalid User Operating Mode ({0})", parameter[2]), Environment.StackTrace);
                        Model.OCX.SetOperatingModeUser(eOperatingMode.NA);
                    }

                    // UTC Offset Sign
                    if (parameter[3].Length > 0 && parameter[3].Substring(0, 1) == "+")
                    {
                        Model.GPS.SetUTCOffsetPositive(true);
                    }
                    else
                    {
                        Model.GPS.SetUTCOffsetPositive(false);
                    }

                    // The colon separates hours from minutes. Example: "+05:30" puts the colon at
                    // position 3, so hours = Substring(1, 2) = "05" gives 5, and minutes =
                    // Substring(4, 2) = "30" gives 30.
                    var positionSign = parameter[3].IndexOf(":", StringComparison.Ordinal);

                    // UTC Offset Hour
                    if (positionSign == -1)
                    {
                        Model.GPS.SetUTCOffsetHour(0);
                    }
                    else
                    {
                        // The substring starts at index 1 to skip the sign character, so the hour
                        // text is everything between the sign and the colon.
                        string hour = parameter[3].Substring(1, positionSign - 1);
                        if (MibConvert.ConvertToInt(hour, out tau) == false)
                        {
                            AddDebugLog(Utilities.Format("Cannot convert Hour of UTC Offset ({0})", hour), Environment.StackTrace);
                            Model.GPS.SetUTCOffsetHour(0);
                        }
                        else
                        {
                            Model.GPS.SetUTCOffsetHour(tau);
                        }
                    }

                    // UTC Offset Minute
                    var minute = parameter[3].Substring(positionSign + 1, parameter[3].Length - (positionSign + 1));
                    // The minute text is everything after the colon, "30" in the "+05:30" example.
                    // A value that does not convert stores 0.
                    if (MibConvert.ConvertToInt(minute, out tau) == false)
                    {
                        AddDebugLog(Utilities.Format("Cannot convert Minute of UTC Offset ({0})", minute), Environment.StackTrace);
                        Model.GPS.SetUTCOffsetMinute(0);
                    }
                    else
                    {
                        Model.GPS.SetUTCOffsetMinute(tau);
                    }

                    // PPS Correction
                    if (MibConvert.ConvertToInt(parameter[4], out tau) == false)
                    {
                        AddDebugLog(Utilities.Format("Cannot convert PPS Correction ({0})", parameter[4]), Environment.StackTrace);
                        Model.GPS.SetPPSCorrection(0);
                    }
                    else
                    {
                        Model.GPS.SetPPSCorrection(tau);
                    }
                }
                else
                {
                    AddDebugLog("Invalid number of parameter in response", Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                // A timeout leaves the configuration values unchanged. This method never calls
                // SetUpdateView, even on success.
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }

            return result;
        }

        #endregion

        #region Operational

        /// <summary>
        /// Retrieve the status
        /// </summary>
        /// <returns>The command result</returns>
        public override CmdResult RetrieveStatus()
        {
            CmdResult result = new CmdResult("Retrieve Status", eResult.Ok);
            string answer;

            const string cmd = "STATUS;";

            // Send command
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                // Check answer
                result = Utilities.CheckAnswer(answer, "STATUS", result);

                // A failed check returns before any status value is compared or written, so the
                // LED, inputs and modes keep their last values.
                if (result.ErrorCode != eResult.Ok)
                {
                    if (result.ErrorCode == eResult.SyntaxError)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }

                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                    return result;
                }

                string[] parameter = null;

                // Parse answer
                if (Utilities.ParseAnswer(answer, out parameter) == false)
                {
                    AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
                    result.ErrorCode = eResult.SyntaxError;
                    return result;
                }

                // Five fields are required: LED state, input 1 state, input 2 state, operating
                // mode and auxiliary input frequency. NTP server status and Ethernet link status
                // are read only when a sixth and seventh field are present.
                if (parameter.Length >= 5)
                {
                    // modif collects whether any setter reported a change, so the view is
                    // refreshed once at the end instead of after each field.
                    var modif = false;

                    // Led State
                    eLedState ledState;

                    // Tokens "0" to "7" map to LED states, and any other token is logged and
                    // stored as NA. The value goes to LED 0, the only LED this method sets.
                    if (parameter[0] == "0")
                    {
                        ledState = eLedState.RedFlash;
                    }
                    else if (parameter[0] == "1")
                    {
                        ledState = eLedState.RedOn;
                    }
                    else if (parameter[0] == "2")
                    {
                        ledState = eLedState.YellowFlash;
                    }
                    else if (parameter[0] == "3")
                    {
                        ledState = eLedState.YellowOn;
                    }
                    else if (parameter[0] == "4")
                    {
                        ledState = eLedState.GreenFlash;
                    }
                    else if (parameter[0] == "5")
                    {
                        ledState = eLedState.GreenOn;
                    }
                    else if (parameter[0] == "6")
                    {
                        ledState = eLedState.None;
                    }
                    else if (parameter[0] == "7")
                    {
                        ledState = eLedState.Restart;
                    }
                    else
                    {
                        AddDebugLog(Utilities.Format("Invalid Led State ({0})", parameter[0]), Environment.StackTrace);
                        ledState = eLedState.NA;
                    }

                    // SetLedState returns whether the stored state changed, and that return is
                    // what feeds modif.
                    if (Model.SetLedState(0, ledState))
                    {
                        modif = true;
                    }

                    // wtrUpdate is raised only when an input's operational state actually changed.
                    // UpdateWTR therefore runs only after such a change.
                    var wtrUpdate = false;

                    // Input 1 + 2
                    for (var i = 0; i < 2; i++)
                    {
                        // parameter[1] and parameter[2] describe inputs 1 and 2. "A", "O", "S" and
                        // "W" set Available, Off, Bad and Wrong with administrative state Unlock,
                        // and "D" sets Deleted with Lock. Example: "D" for input 2 locks it, and a
                        // later "A" unlocks it again.
                        if (parameter[i + 1] == "A")
                        {
                            if (Model.InOut.SetInputOpState(i + 1, eInputOpState.Available))
                            {
                                wtrUpdate = true;
                                modif = true;
                            }

                            if (Model.InOut.SetInputAdmState(i + 1, eAdmState.Unlock))
                            {
                                modif = true;
                            }
                        }
                        else if (parameter[i + 1] == "O")
                        {
                            if (Model.InOut.SetInputOpState(i + 1, eInputOpState.Off))
                            {
                                wtrUpdate = true;
                                modif = true;
                            }

                            if (Model.InOut.SetInputAdmState(i + 1, eAdmState.Unlock))
                            {
                                modif = true;
                            }
                        }
                        else if (parameter[i + 1] == "S")
                        {
                            if (Model.InOut.SetInputOpState(i + 1, eInputOpState.Bad))
                            {
                                wtrUpdate = true;
                                modif = true;
                            }

                            if (Model.InOut.SetInputAdmState(i + 1, eAdmState.Unlock))
                            {
                                modif = true;
                            }
                        }
                        else if (parameter[i + 1] == "D")
                        {
                            if (Model.InOut.SetInputOpState(i + 1, eInputOpState.Deleted))
                            {
                                wtrUpdate = true;
                                modif = true;
                            }

                            if (Model.InOut.SetInputAdmState(i + 1, eAdmState.Lock))
                            {
                                modif = true;
                            }
                        }
                        else if (parameter[i + 1] == "W")
                        {
                            if (Model.InOut.SetInputOpState(i + 1, eInputOpState.Wrong))
                            {
                                wtrUpdate = true;
                                modif = true;
                            }

                            if (Model.InOut.SetInputAdmState(i + 1, eAdmState.Unlock))
                            {
                                modif = true;
                            }
                        }
                        else
                        {
                            // An unrecognized token sets only the operational state to NA. The
                            // administrative state keeps its value, and wtrUpdate is not raised
                            // even if the operational state changed.
                            AddDebugLog(Utilities.Format("Invalid Input Opstate ({0})", parameter[i + 1]), Environment.StackTrace);

                            if (Model.InOut.SetInputOpState(i + 1, eInputOpState.NA))
                            {
                                modif = true;
                            }
                        }
                    }

                    // Operation Mode
                    eOperatingMode operatingMode;

                    // The single letters I, W, F, T, H and S map to Init, WarmUp, FreeRun,
                    // Tracking, Holdover and Synchronized. Anything else is logged and becomes NA.
                    if (parameter[3] == "I")
                    {
                        operatingMode = eOperatingMode.Init;
                    }
                    else if (parameter[3] == "W")
                    {
                        operatingMode = eOperatingMode.WarmUp;
                    }
                    else if (parameter[3] == "F")
                    {
                        operatingMode = eOperatingMode.FreeRun;
                    }
                    else if (parameter[3] == "T")
                    {
                        operatingMode = eOperatingMode.Tracking;
                    }
                    else if (parameter[3] == "H")
                    {
                        operatingMode = eOperatingMode.Holdover;
                    }
                    else if (parameter[3] == "S")
                    {
                        operatingMode = eOperatingMode.Synchronized;
                    }
                    else
                    {
                        AddDebugLog(Utilities.Format("Invalid Operating Mode ({0})", parameter[3]), Environment.StackTrace);
                        operatingMode = eOperatingMode.NA;
                    }

                    var opModeUpdate = false;

                    // The parsed mode is compared with the stored one, so the setter and both
                    // flags act only on a real change.
                    if (Model.OCX.OperatingMode != operatingMode)
                    {
                        // opModeUpdate is raised only when the mode moves into or out of Holdover
                        // or Synchronized. Example: Tracking to Holdover raises it, and Init to
                        // WarmUp does not. Both cases still set modif.
                        if (Model.OCX.OperatingMode == eOperatingMode.Holdover ||
                            Model.OCX.OperatingMode == eOperatingMode.Synchronized ||
                            operatingMode == eOperatingMode.Holdover ||
                            operatingMode == eOperatingMode.Synchronized)
                        {
                            opModeUpdate = true;
                        }

                        Model.OCX.SetOperatingMode(operatingMode);

                        modif = true;
                    }

                    // Auxiliary Input Frequency
                    eFreqType auxInputType;
                    eFreq auxInputFreqAux;

                    // The auxiliary token sets both a frequency type and a frequency. "5M",
                    // "2.048M" and "UNK" all report type Frequency10M with different frequencies.
                    // "E1" pairs with 2M, "DS1" with 1544K, and an unrecognized token gives type
                    // NA with frequency Pps.
                    if (parameter[4] == "PPS")
                    {
                        auxInputType = eFreqType.PPS;
                        auxInputFreqAux = eFreq.Pps;
                    }
                    else if (parameter[4] == "10M")
                    {
                        auxInputType = eFreqType.Frequency10M;
                        auxInputFreqAux = eFreq.Frequency10M;
                    }
                    else if (parameter[4] == "5M")
                    {
                        auxInputType = eFreqType.Frequency10M;
                        auxInputFreqAux = eFreq.Frequency5M;
                    }
                    else if (parameter[4] == "2.048M")
                    {
                        auxInputType = eFreqType.Frequency10M;
                        auxInputFreqAux = eFreq.Frequency2M;
                    }
                    else if (parameter[4] == "UNK")
                    {
                        auxInputType = eFreqType.Frequency10M;
                        auxInputFreqAux = eFreq.Pps;
                    }
                    else if (parameter[4] == "E1")
                    {
                        auxInputType = eFreqType.E1;
                        auxInputFreqAux = eFreq.Frequency2M;
                    }
                    else if (parameter[4] == "DS1")
                    {
                        auxInputType = eFreqType.Ds1;
                        auxInputFreqAux = eFreq.Frequency1544K;
                    }
                    else
                    {
                        AddDebugLog(Utilities.Format("Invalid Frequency ({0})", parameter[4]), Environment.StackTrace);
                        auxInputType = eFreqType.NA;
                        auxInputFreqAux = eFreq.Pps;
                    }

                    // Both values are written to input 2, where this method keeps the auxiliary
                    // input. Either setter reporting a change sets modif.
                    if (Model.InOut.SetInputFreqType(2, auxInputType))
                    {
                        modif = true;
                    }

                    if (Model.InOut.SetAuxInputFrequency(2, auxInputFreqAux))
                    {
                        modif = true;
                    }

                    // NTP Server Status
                    if (parameter.Length >= 7)
                    {
                        // The previous NTP values are captured first because these properties are
                        // assigned directly below; comparing afterwards is how a change is
                        // detected. Tokens "-1" to "14" map to specific server states, and
                        // anything else becomes Unknown.
                        var serverStatus = Model.NTP.ServerStatus;
                        var ethernetLinkStatus = Model.NTP.EthernetLinkStatus;

                        if (parameter[5] == "-1")
                        {
                            Model.NTP.ServerStatus = eNTPServerStatus.None;
                        }
                        else if (parameter[5] == "0")
                        {
                            Model.NTP.ServerStatus = eNTPServerStatus.Ok;
                        }
                        else if (parameter[5] == "1")
                        {
                            Model.NTP.ServerStatus = eNTPServerStatus.LocalClockExceededStratum15;
                        }
                        else if (parameter[5] == "2")
                        {
                            Model.NTP.ServerStatus = eNTPServerStatus.LocalClockDriftRateTooHigh;
                        }
                        else if (parameter[5] == "3")
                        {
                            Model.NTP.ServerStatus = eNTPServerStatus.LocalClockComponentFailure;
                        }
                        else if (parameter[5] == "4")
                        {
                            Model.NTP.ServerStatus = eNTPServerStatus.LocalClockFilterBandFailed;
                        }
                        else if (parameter[5] == "5")
                        {
                            Model.NTP.ServerStatus = eNTPServerStatus.LocalClockRAMFailure;
                        }
                        else if (parameter[5] == "6")
                        {
                            Model.NTP.ServerStatus = eNTPServerStatus.LocalClockROMFailure;
                        }
                        else if (parameter[5] == "7")
                        {
                            Model.NTP.ServerStatus = eNTPServerStatus.LocalClockProcessorFailure;
                        }
                        else if (parameter[5] == "8")
                        {
                            Model.NTP.ServerStatus = eNTPServerStatus.LocalClockOscillatorFailure;
                        }
                        else if (parameter[5] == "9")
                        {
                            Model.NTP.ServerStatus = eNTPServerStatus.LocalClockDDSFailure;
                        }
                        else if (parameter[5] == "10")
                        {
                            Model.NTP.ServerStatus = eNTPServerStatus.RA9DCHP12VFailure;
                        }
                        else if (parameter[5] == "11")
                        {
                            Model.NTP.ServerStatus = eNTPServerStatus.InternalIPMismatch;
                        }
                        else if (parameter[5] == "12")
                        {
                            Model.NTP.ServerStatus = eNTPServerStatus.ORS2SFailure;
                        }
                        else if (parameter[5] == "13")
                        {
                            Model.NTP.ServerStatus = eNTPServerStatus.CPSFailure;
                        }
                        else if (parameter[5] == "14")
                        {
                            Model.NTP.ServerStatus = eNTPServerStatus.GPSFailure;
                        }
                        else
                        {
                            Model.NTP.ServerStatus = eNTPServerStatus.Unknown;
                        }

                        if (serverStatus != Model.NTP.ServerStatus)
                        {
                            modif = true;
                        }

                        // NTP Ethernet Link Status
                        if (parameter[6] == "U")
                        {
                            Model.NTP.EthernetLinkStatus = eNTPEthernetLinkStatus.Up;
                        }
                        else if (parameter[6] == "D")
                        {
                            Model.NTP.EthernetLinkStatus = eNTPEthernetLinkStatus.Down;
                        }
                        else
                        {
                            Model.NTP.EthernetLinkStatus = eNTPEthernetLinkStatus.Unknown;
                        }

                        // "U" and "D" give Up and Down, and any other token gives Unknown. A
                        // change in either NTP value counts toward the single view refresh below.
                        if (ethernetLinkStatus != Model.NTP.EthernetLinkStatus)
                        {
                            modif = true;
                        }
                    }

                    // View
                    if (modif)
                    {
                        // The HBSQ and WTR updates run only inside this block and before
                        // SetUpdateView, so the view refresh happens after those updates. Without
                        // modif neither update runs, even if its own flag were set.
                        if (opModeUpdate)
                        {
                            // Update HBSQ
                            Model.OCX.UpdateHBSQ();
                        }

                        if (wtrUpdate)
                        {
                            // Update WTR
                            Model.InOut.UpdateWTR();
                        }

                        SetUpdateView();
                    }
                }
                else
                {
                    // A reply with fewer than five fields is only logged. The result stays Ok and
                    // nothing in the model changes.
                    AddDebugLog("Invalid number of parameter in response", Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }

            return result;
        }

        #endregion

        #region Input

        /// <summary>
        /// Send inputs configuration
        /// </summary>
        /// <param name="input">The input to configure</param>
        /// <param name="freqType">The frequency to set</param>
        /// <param name="code">The ssm code to set</param>
        /// <returns>The command result</returns>
        public override CmdResult SendInputConfig(int input, eFreqType freqType, eCode code)
        {
            var result = new CmdResult("Send Input Configuration", eResult.Ok);

            // Only inputs 1 and 2 can be configured. The range is checked before any mapping, so
            // an out-of-range input never reaches the link.
            if (input < 1 || input > 2)
            {
                AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                result.ErrorCode = eResult.ParamError;
                return result;
            }

            // wtrCode stays empty for the frequency and PPS types, which send no code field.
            var freq = string.Empty;
            var wtrCode = string.Empty;

            // Each supported type maps to its command token. Any other type, NA included, returns
            // ParamError without sending.
            switch (freqType)
            {
                case eFreqType.Frequency10M:
                    freq = "FR";
                    break;

                case eFreqType.E1:
                    freq = "E1";
                    break;

                case eFreqType.Ds1:
                    freq = "DS1";
                    break;

                case eFreqType.PPS:
                    freq = "PP";
                    break;

                default:
                    AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                    result.ErrorCode = eResult.ParamError;
                    return result;
            }

            // The code is mapped, and so validated, only for E1 and DS1; for the other types any
            // code value is accepted. Type1 maps to "A", Type3 to "B" and Type2 to "H".
            if (freqType == eFreqType.Ds1 || freqType == eFreqType.E1)
            {
                switch (code)
                {
                    case eCode.Type1:
                        wtrCode = "A";
                        break;

                    case eCode.Type3:
                        wtrCode = "B";
                        break;

                    case eCode.Type2:
                        wtrCode = "H";
                        break;

                    default:
                        AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                        result.ErrorCode = eResult.ParamError;
                        return result;
                }
            }

            // Create command
            string cmd;
            // Example: input 1 with PPS builds "INPUT(1)=PP;", and input 2 with E1 and Type2
            // builds "INPUT(2)=E1,H;".
            if (freqType == eFreqType.Frequency10M || freqType == eFreqType.PPS)
            {
                cmd = Utilities.Format("INPUT({0})={1};", input, freq);
            }
            else
            {
                cmd = Utilities.Format("INPUT({0})={1},{2};", input, freq, wtrCode);
            }

            string answer;

            // Send command
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                // Check answer
                result = Utilities.CheckAnswer(answer, StrMsg.Ok, result);

                if (result.ErrorCode == eResult.Ok)
                {
                    var modif = false;

                    // Only a change of frequency type triggers a view refresh. SetInputCode is
                    // called for every accepted command whatever the type, but its return is not
                    // checked.
                    if (Model.InOut.SetInputFreqType(input, freqType))
                    {
                        modif = true;
                    }

                    Model.InOut.SetInputCode(input, code);

                    if (modif)
                    {
                        SetUpdateView();
                    }
                }
                else
                {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }

            return result;
        }

        /// <summary>
        /// Send input administrative state
        /// </summary>
        /// <param name="Input">The input to configure</param>
        /// <param name="AdmState">The administrative state to set</param>
        /// <returns>The command result</returns>
        public override CmdResult SendAdmState(int Input, eAdmState AdmState)
        {
            var result = new CmdResult("Send Input Administrative State", eResult.Ok);

            string state;

            // The state is mapped before the input range is checked, so a bad state and a bad
            // input both end with ParamError and no command. Unlock is sent as "1" and Lock as
            // "0", so locking input 2 sends "ADM_STATE(2)=0;".
            switch (AdmState)
            {
                case eAdmState.Unlock:
                    state = "1";
                    break;

                case eAdmState.Lock:
                    state = "0";
                    break;

                default:
                    AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                    result.ErrorCode = eResult.ParamError;
                    return result;
            }

            if (Input < 1 || Input > 2)
            {
                AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                result.ErrorCode = eResult.ParamError;
                return result;
            }

            // Create command
            string cmd = Utilities.Format("ADM_STATE({0})={1};", Input, state);

            string answer;

            // Send command
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                // Check answer
                result = Utilities.CheckAnswer(answer, StrMsg.Ok, result);

                if (result.ErrorCode == eResult.Ok)
                {
                    // The follow-up steps run only if the stored administrative state actually
                    // changed.
                    if (Model.InOut.SetInputAdmState(Input, AdmState))
                    {
                        // Unlocking sets the operational state to Off locally, ahead of the status
                        // read below.
                        if (AdmState == eAdmState.Unlock)
                        {
                            Model.InOut.SetInputOpState(Input, eInputOpState.Off);
                        }

                        // RetrieveStatus sends its own STATUS command and updates the inputs and
                        // the view. Its result is discarded, so this method returns the ADM_STATE
                        // outcome even if the status read times out.
                        RetrieveStatus();
                    }
                }
                else
                {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }

            return result;
        }

        #endregion

        #region Output

        /// <summary>
        /// Retrieve the production output configuration
        /// </summary>
        /// <returns>The command result</returns>
        public override CmdResult RetrieveProductionOutputConfiguration()
        {
            CmdResult result = new CmdResult("Retrieve Production Output Configuration", eResult.Ok);
            string answer;

            const string cmd = "OUTPUT_CONF;";

            // Send command
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                // Check answer
                result = Utilities.CheckAnswer(answer, "OUTPUT_CONF", result);

                // A failed check returns before the output count or any type is stored.
                if (result.ErrorCode != eResult.Ok)
                {
                    if (result.ErrorCode == eResult.SyntaxError)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }

                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                    return result;
                }

                string[] parameter = null;

                // Parse answer
                if (Utilities.ParseAnswer(answer, out parameter) == false)
                {
                    AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
                    result.ErrorCode = eResult.SyntaxError;
                    return result;
                }

                // The reply is the output count followed by one number-and-type pair per output,
                // so the first type is at index 2 and each next type is two further on. Seventeen
                // tokens hold the count plus eight pairs. Example: "8,1,10M_S,2,E1,..." gives
                // output 1 HqF_G703_10MHz and output 2 E1_G703.
                if (parameter.Length >= 17)
                {
                    int nbOut = 0;

                    // If the count does not convert, nothing is stored, no view refresh happens
                    // and the result stays Ok.
                    if (MibConvert.ConvertToInt(parameter[0], out nbOut))
                    {
                        // Number of output
                        model.InOut.SetNbOutput(nbOut);

                        var pos = 2;

                        // The loop runs as many times as the converted count, so output i + 1
                        // reads its type from parameter[2 + 2i].
                        for (var i = 0; i < nbOut; i++)
                        {
                            // Type
                            if (parameter[pos] == "10M_S")
                            {
                                model.InOut.SetOutputSignalType(i + 1, eOutputSignalType.HqF_G703_10MHz);
                            }
                            else if (parameter[pos] == "1PPS")
                            {
                                model.InOut.SetOutputSignalType(i + 1, eOutputSignalType.Pps);
                            }
                            else if (parameter[pos] == "E1")
                            {
                                model.InOut.SetOutputSignalType(i + 1, eOutputSignalType.E1_G703);
                            }
                            else if (parameter[pos] == "2048K_L")
                            {
                                model.InOut.SetOutputSignalType(i + 1, eOutputSignalType.HqFBal_1M2048K_G703);
                            }
                            else
                            {
                                // An unrecognized type token stores None for that output instead
                                // of failing the read.
                                model.InOut.SetOutputSignalType(i + 1, eOutputSignalType.None);
                            }

                            pos += 2;
                        }

                        // The view is refreshed after every successful parse, whether or not any
                        // type changed.
                        SetUpdateView();
                    }
                }
                else
                {
                    AddDebugLog("Invalid number of parameter in response", Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }

            return result;
        }

        /// <summary>
        /// Send production output configuration
        /// </summary>
        /// <param name="type">The type value to set (length equals 8 or 10)</param>
        /// <returns>The command result</returns>
        public override CmdResult SendProductionOutputConfiguration(eOutputSignalType[] type)
        {
            var result = new CmdResult("Send Production Output Configuration", eResult.Ok);

            // A null array is rejected with ParamError before its length is used.
            if (ReferenceEquals(type, null))
            {
                AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                result.ErrorCode = eResult.ParamError;
                return result;
            }

            // Only 8 or 10 outputs are accepted. Any other length reaches the default branch and
            // returns ParamError without sending.
            var nbOut = type.Length;

            switch (nbOut)
            {
                // After the count, each output is written as its 1-based number and a type token,
                // and the last pair ends with ';' instead of ','. Example for eight outputs:
                // "OUTPUT_CONF=8,1,10M_S,2,E1,3,E1,4,2048K_L,5,1PPS,6,1PPS,7,E1,8,E1;".
                case 8:
                case 10:
                    // Create command
                    var builder = new StringBuilder(string.Format("OUTPUT_CONF={0},", nbOut));

                    // Output 1 + 2 + 3 + 4
                    for (var i = 0; i < 4; i++)
                    {
                        string type1;

                        // Outputs 1 to 4 accept only the 10 MHz, E1 and 2048K types. Pps or None
                        // here returns ParamError, and the partly built command is discarded.
                        switch (type[i])
                        {
                            case eOutputSignalType.HqF_G703_10MHz:
                                type1 = "10M_S";
                                break;

                            case eOutputSignalType.E1_G703:
                                type1 = "E1";
                                break;

                            case eOutputSignalType.HqFBal_1M2048K_G703:
                                type1 = "2048K_L";
                                break;

                            default:
                                AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                                result.ErrorCode = eResult.ParamError;
                                return result;
                        }

                        builder.Append(string.Format("{0},{1},", (i + 1), type1));
                    }

                    // Output 5 + 6 + 7 + 8
                    for (var i = 0; i < 4; i++)
                    {
                        string type5;

                        // Outputs 5 to 8 accept Pps, E1 and 2048K but not the 10 MHz type.
                        switch (type[i + 4])
                        {
                            case eOutputSignalType.Pps:
                                type5 = "1PPS";
                                break;

                            case eOutputSignalType.E1_G703:
                                type5 = "E1";
                                break;

                            case eOutputSignalType.HqFBal_1M2048K_G703:
                                type5 = "2048K_L";
                                break;

                            default:
                                AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                                result.ErrorCode = eResult.ParamError;
                                return result;
                        }

                        // Special case checking
                        if (i == 3 && nbOut == 8)
                        {
                            // With eight outputs, output 8 is the last pair and closes the
                            // command. With ten, a comma follows and outputs 9 and 10 are
                            // appended.
                            builder.Append(string.Format("{0},{1};", (i + 5), type5));
                        }
                        else
                        {
                            builder.Append(string.Format("{0},{1},", (i + 5), type5));
                        }
                    }

                    // Output 9 + 10
                    if (nbOut == 10)
                    {
                        for (var i = 0; i < 2; i++)
                        {
                            string type9;

                            // Outputs 9 and 10 accept all four types, and output 10 always closes
                            // the command with ';'.
                            switch (type[i + 8])
                            {
                                case eOutputSignalType.HqF_G703_10MHz:
                                    type9 = "10M_S";
                                    break;

                                case eOutputSignalType.Pps:
                                    type9 = "1PPS";
                                    break;

                                case eOutputSignalType.E1_G703:
                                    type9 = "E1";
                                    break;

                                case eOutputSignalType.HqFBal_1M2048K_G703:
                                    type9 = "2048K_L";
                                    break;

                                default:
                                    AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                                    result.ErrorCode = eResult.ParamError;
                                    return result;
                            }

                            if (i == 1)
                            {
                                builder.Append(string.Format("{0},{1};", (i + 9), type9));
                            }
                            else
                            {
                                builder.Append(string.Format("{0},{1},", (i + 9), type9));
                            }
                        }
                    }

                    var cmd = builder.ToString();
                    string answer;

                    // Send command
                    if (comm.SendCmd(cmd, out answer, true, IsPolling))
                    {
                        IsPolling = false;
                        SetLossOfCommunication(false);

                        // Check answer
                        result = Utilities.CheckAnswer(answer, StrMsg.Ok, result);

                        if (result.ErrorCode == eResult.Ok)
                        {
                            // Number of output
                            Model.InOut.SetNbOutput(nbOut);

                            // The count is stored first, and then each type is applied from the
                            // caller's array. Only type changes trigger a view refresh; a change
                            // of count alone does not.
                            var modif = false;

                            for (var i = 0; i < nbOut; i++)
                            {
                                if (Model.InOut.SetOutputSignalType(i + 1, type[i]))
                                {
                                    modif = true;
                                }
                            }

                            if (modif)
                            {
                                SetUpdateView();
                            }
                        }
                        else
                        {
                            AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                        }
                    }
                    else
                    {
                        IsPolling = false;
                        AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                        result.ErrorCode = eResult.Timeout;
                        SetLossOfCommunication(true);
                    }
                    // After the exchange the switch breaks to the shared return, so result holds
                    // either the CheckAnswer outcome or Timeout.
                    break;

                default:
                    AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                    result.ErrorCode = eResult.ParamError;
                    break;
            }

            return result;
        }

        #endregion

        #region Security and Optional

        /// <summary>
        /// Retrieve master NTP Keys
        /// </summary>
        /// <returns>The command result</returns>
        public CmdResult RetrieveNTPKeys()
        {
            var result = new CmdResult("Retrieve NTP Keys", eResult.Ok);
            string answer;

            const string cmd = "NTP_KEY;";

            // Send command
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                // Check answer
                result = Utilities.CheckAnswer(answer, "NTP_KEY", result);

                if (result.ErrorCode != eResult.Ok)
                {
                    // A ClosedWindow code triggers the pause and port flush here in addition to a
                    // syntax error, unlike the other retrieve methods.
                    if (result.ErrorCode == eResult.SyntaxError || result.ErrorCode == eResult.ClosedWindow)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }

                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                    return result;
                }

                string[] parameter = null;

                // Parse answer
                if (Utilities.ParseAnswer(answer, out parameter) == false)
                {
                    AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
                    result.ErrorCode = eResult.SyntaxError;
                    return result;
                }

                // Each token is one key, numbered from 1 by its position, and its surrounding
                // double quotes are stripped before storing. Example: a first token "\"k1\""
                // stores k1 as key 1. No view refresh is requested.
                for (var i = 0; i < parameter.Length; i++)
                {
                    parameter[i] = parameter[i].TrimStart('\"');
                    parameter[i] = parameter[i].TrimEnd('\"');

                    Model.NTP.SetKey(i + 1, parameter[i]);
                }
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }

            return result;
        }

        /// <summary>
        /// Send NTP Key
        /// </summary>
        /// <param name="number">The number value to set (between 1 and 4)</param>
        /// <param name="key">The key value to set</param>
        /// <returns>The command result</returns>
        public CmdResult SendNTPKey(int number, string key)
        {
            var result = new CmdResult("Send NTP Keys", eResult.Ok);

            // The key is sent inside double quotes and the command ends at ';', so a key
            // containing either character is rejected with ParamError before anything is sent. A
            // null key passes this check.
            if (key != null && (key.IndexOf('\"') >= 0 || key.IndexOf(';') >= 0))
            {
                AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                result.ErrorCode = eResult.ParamError;
                return result;
            }

            // The longer timeout applies to this command only. ResetCmdTimeout is called after
            // both the answered path and the timeout path.
            comm.SetCmdTimeout(10000);

            // Create command
            var cmd = Utilities.Format("NTP_KEY({0})=\"{1}\";", number, key);
            string answer;

            // Send command
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                // Check answer
                result = Utilities.CheckAnswer(answer, StrMsg.Ok, result);

                if (result.ErrorCode == eResult.Ok)
                {
                    // The key is stored as passed, without quotes, only after the device accepted
                    // it.
                    Model.NTP.SetKey(number, key);
                }
                else
                {
                    // The log entry holds only "NTP_KEY(n)" and the reply, not the full command,
                    // so the key text does not appear in the debug log.
                    AddDebugLog(Utilities.Format("{0}, {1}", Utilities.Format("NTP_KEY({0})", number), answer), Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }

            comm.ResetCmdTimeout();

            return result;
        }

        /// <summary>
        /// Send NTP Apply Changes
        /// </summary>
        /// <returns>The command result</returns>
        public override CmdResult SendNTPApplyChanges()
        {
            var result = new CmdResult("Send NTP Apply Changes", eResult.Ok);

            // This command gets the largest timeout set in this class, 240000. It is set before
            // sending and reset afterwards on every path, and the model is not changed here.
            comm.SetCmdTimeout(240000);

            string answer;
            const string cmd = "APPLY_CHANGES;";

            // Send command
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                // Check answer
                result = Utilities.CheckAnswer(answer, StrMsg.Ok, result);

                if (result.ErrorCode != eResult.Ok)
                {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }

            comm.ResetCmdTimeout();

            return result;
        }

        #endregion

        #region SSM

        /// <summary>
        /// Retrieve output ssm bit
        /// </summary>
        /// <returns>The command result</returns>
        public CmdResult RetrieveOutputSSMBit()
        {
            var result = new CmdResult("Retrieve Output SSM Bit", eResult.Ok);
            string answer;

            var cmd = "SSM_OUT;";

            // Send command
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                // Check answer
                result = Utilities.CheckAnswer(answer, cmd.Substring(0, cmd.Length - 1), result);

                if (result.ErrorCode != eResult.Ok)
                {
                    if (result.ErrorCode == eResult.SyntaxError)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }

                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                    return result;
                }

                string[] parameter = null;

                // Parse answer
                Utilities.ParseAnswer(answer, out parameter);

                // The ParseAnswer return is not checked here; the null and length test guard the
                // indexing instead. Five tokens are read in the order SendOutputSSMBit writes
                // them, Sa4 to Sa8.
                if (parameter != null && parameter.Length >= 5)
                {
                    var saBit = new eSaBit[5];

                    for (var i = 0; i < 5; i++)
                    {
                        // "SSM", "ON" and "OFF" map to their values. Any other token becomes
                        // Unknown rather than failing the read.
                        if (parameter[i] == "SSM")
                        {
                            saBit[i] = eSaBit.Ssm;
                        }
                        else if (parameter[i] == "ON")
                        {
                            saBit[i] = eSaBit.On;
                        }
                        else if (parameter[i] == "OFF")
                        {
                            saBit[i] = eSaBit.Off;
                        }
                        else
                        {
                            saBit[i] = eSaBit.Unknown;
                        }
                    }

                    // All five values are stored together as output 1's array, and the view
                    // refreshes only if that array changed.
                    if (Model.InOut.SetOutputSaBit(1, saBit)) // Only 1 output
                    {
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
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }

            return result;
        }

        /// <summary>
        /// Send output ssm bit
        /// </summary>
        /// <param name="sa4">The sa4 value to set</param>
        /// <param name="sa5">The sa5 value to set</param>
        /// <param name="sa6">The sa6 value to set</param>
        /// <param name="sa7">The sa7 value to set</param>
        /// <param name="sa8">The sa8 value to set</param>
        /// <returns>The command result</returns>
        public CmdResult SendOutputSSMBit(eSaBit sa4, eSaBit sa5, eSaBit sa6, eSaBit sa7, eSaBit sa8)
        {
            var result = new CmdResult("Send Output SSM Bit", eResult.Ok);
            string answer;

            // Create command
            var builder = new StringBuilder();

            builder.Append("SSM_OUT=");

            // Each bit is sent as SSM, ON or OFF in the order Sa4 to Sa8. Any value other than Ssm
            // or On, Unknown included, is sent as OFF. Example: Ssm, On, Off, Off, Off builds
            // "SSM_OUT=SSM,ON,OFF,OFF,OFF;".
            if (sa4 == eSaBit.Ssm)
            {
                builder.Append("SSM,");
            }
            else if (sa4 == eSaBit.On)
            {
                builder.Append("ON,");
            }
            else
            {
                builder.Append("OFF,");
            }

            if (sa5 == eSaBit.Ssm)
            {
                builder.Append("SSM,");
            }
            else if (sa5 == eSaBit.On)
            {
                builder.Append("ON,");
            }
            else
            {
                builder.Append("OFF,");
            }

            if (sa6 == eSaBit.Ssm)
            {
                builder.Append("SSM,");
            }
            else if (sa6 == eSaBit.On)
            {
                builder.Append("ON,");
            }
            else
            {
                builder.Append("OFF,");
            }

            if (sa7 == eSaBit.Ssm)
            {
                builder.Append("SSM,");
            }
            else if (sa7 == eSaBit.On)
            {
                builder.Append("ON,");
            }
            else
            {
                builder.Append("OFF,");
            }

            // Sa8 is the last field, so its token ends the command with ';' instead of ','.
            if (sa8 == eSaBit.Ssm)
            {
                builder.Append("SSM;");
            }
            else if (sa8 == eSaBit.On)
            {
                builder.Append("ON;");
            }
            else
            {
                builder.Append("OFF;");
            }

            var cmd = builder.ToString();

            // Send command
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                // Check answer
                result = Utilities.CheckAnswer(answer, StrMsg.Ok, result);

                if (result.ErrorCode == eResult.Ok)
                {
                    // The model receives the arguments as passed, not the tokens that were sent.
                    var saBit = new[] { sa4, sa5, sa6, sa7, sa8 };

                    if (Model.InOut.SetOutputSaBit(1, saBit))
                    {
                        SetUpdateView();
                    }
                }
                else
                {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }

            return result;
        }

        /// <summary>
        /// Retrieve ssm mode
        /// </summary>
        /// <returns>The command result</returns>
        public CmdResult RetrieveSSMMode()
        {
            var result = new CmdResult("Retrieve SSM Mode", eResult.Ok);
            string answer;

            var cmd = "SSM_MODE;";

            // Send command
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                // Check answer
                result = Utilities.CheckAnswer(answer, "SSM_MODE", result);

                if (result.ErrorCode != eResult.Ok)
                {
                    if (result.ErrorCode == eResult.SyntaxError)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }

                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                    return result;
                }

                string[] parameter = null;

                // Parse answer
                Utilities.ParseAnswer(answer, out parameter);

                if (parameter != null && parameter.Length >= 0)
                {
                    eSSMMode ssmMode;

                    // Only the first token is used: "ON" and "OFF" map directly and anything else
                    // becomes Unknown.
                    if (parameter[0] == "ON")
                    {
                        ssmMode = eSSMMode.On;
                    }
                    else if (parameter[0] == "OFF")
                    {
                        ssmMode = eSSMMode.Off;
                    }
                    else
                    {
                        ssmMode = eSSMMode.Unknown;
                    }

                    if (Model.InOut.SetSSMMode(ssmMode))
                    {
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
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }

            return result;
        }

        /// <summary>
        /// Send ssm mode
        /// </summary>
        /// <param name="mode">The mode value to set</param>
        /// <returns>The command result</returns>
        public CmdResult SendSSMMode(eSSMMode mode)
        {
            var result = new CmdResult("Send SSM Mode", eResult.Ok);
            string answer;

            string cmd;
            // Only On sends ON; Off, Unknown and any other value send OFF. After an OK reply the
            // model is set to the mode as passed.
            if (mode == eSSMMode.On)
            {
                cmd = "SSM_MODE=ON;";
            }
            else
            {
                cmd = "SSM_MODE=OFF;";
            }

            // Send command
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                // Check answer
                result = Utilities.CheckAnswer(answer, StrMsg.Ok, result);

                if (result.ErrorCode == eResult.Ok)
                {
                    if (Model.InOut.SetSSMMode(mode))
                    {
                        SetUpdateView();
                    }
                }
                else
                {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }

            return result;
        }

        /// <summary>
        /// Retrieve input code
        /// </summary>
        /// <param name="input">The input to retrieve</param>
        /// <returns>The command result</returns>
        public CmdResult RetrieveInputCode(int input)
        {
            var result = new CmdResult("Retrieve Input Code", eResult.Ok);
            string answer;

            // The input number is not range-checked. It is placed in the command and in the
            // expected prefix, so "INPUT_CODE(2);" expects the reply to start with
            // "INPUT_CODE(2)".
            var cmd = string.Format("INPUT_CODE({0});", input);

            // Send command
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                // Check answer
                result = Utilities.CheckAnswer(answer, cmd.Substring(0, cmd.Length - 1), result);

                if (result.ErrorCode != eResult.Ok)
                {
                    if (result.ErrorCode == eResult.SyntaxError)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }

                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                    return result;
                }

                string[] parameter = null;

                // Parse answer
                Utilities.ParseAnswer(answer, out parameter);

                // Two tokens are needed. Framing "CAS" or "CCS" maps directly, else NA. CRC "CRC"
                // gives On, "NONE" gives Off and anything else gives Unknown.
                if (parameter != null && parameter.Length >= 2)
                {
                    eFrame frame;

                    if (parameter[0] == "CAS")
                    {
                        frame = eFrame.Cas;
                    }
                    else if (parameter[0] == "CCS")
                    {
                        frame = eFrame.Ccs;
                    }
                    else
                    {
                        frame = eFrame.NA;
                    }

                    eOnOff crc;

                    if (parameter[1] == "CRC")
                    {
                        crc = eOnOff.On;
                    }
                    else if (parameter[1] == "NONE")
                    {
                        crc = eOnOff.Off;
                    }
                    else
                    {
                        crc = eOnOff.Unknown;
                    }

                    // Frame and CRC are stored in one call, so a change in either one triggers the
                    // view refresh.
                    if (Model.InOut.SetInputFrame(input, frame, crc))
                    {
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
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }

            return result;
        }

        /// <summary>
        /// Send input code
        /// </summary>
        /// <param name="input">The input to send</param>
        /// <param name="frame">The frame value to set</param>
        /// <param name="crc">The crc value to set</param>
        /// <returns>The command result</returns>
        public CmdResult SendInputCode(int input, eFrame frame, eOnOff crc)
        {
            var result = new CmdResult("Send Input Code", eResult.Ok);
            string answer;

            string frameValue;

            // Only CAS or CCS framing and On or Off CRC can be sent. Other values return
            // ParamError without a debug entry. Example: input 1 with Ccs and On builds
            // "INPUT_CODE(1)=CCS,CRC;".
            switch (frame)
            {
                case eFrame.Cas:
                    frameValue = "CAS";
                    break;

                case eFrame.Ccs:
                    frameValue = "CCS";
                    break;

                default:
                    result.ErrorCode = eResult.ParamError;
                    return result;
            }

            string crcValue;

            switch (crc)
            {
                case eOnOff.On:
                    crcValue = "CRC";
                    break;

                case eOnOff.Off:
                    crcValue = "NONE";
                    break;

                default:
                    result.ErrorCode = eResult.ParamError;
                    return result;
            }

            // Create command
            var cmd = Utilities.Format("INPUT_CODE({0})={1},{2};", input, frameValue, crcValue);

            // Send command
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                // Check answer
                result = Utilities.CheckAnswer(answer, StrMsg.Ok, result);

                if (result.ErrorCode == eResult.Ok)
                {
                    if (Model.InOut.SetInputFrame(input, frame, crc))
                    {
                        SetUpdateView();
                    }
                }
                else
                {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }

            return result;
        }

        /// <summary>
        /// Retrieve input forced quality
        /// </summary>
        /// <param name="input">The input to retrieve</param>
        /// <returns>The command result</returns>
        public CmdResult RetrieveInputForcedQuality(int input)
        {
            var result = new CmdResult("Retrieve Input Forced Quality", eResult.Ok);
            string answer;

            var cmd = string.Format("SSM_IFQL({0});", input);

            // Send command
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                // Check answer
                result = Utilities.CheckAnswer(answer, cmd.Substring(0, cmd.Length - 1), result);

                if (result.ErrorCode != eResult.Ok)
                {
                    if (result.ErrorCode == eResult.SyntaxError)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }

                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                    return result;
                }

                string[] parameter = null;

                // Parse answer
                Utilities.ParseAnswer(answer, out parameter);

                if (parameter != null && parameter.Length >= 0)
                {
                    eQuality quality;

                    // Six quality tokens are recognized. Any other token, "UNK" included, stores
                    // NA for the input.
                    if (parameter[0] == "PRC")
                    {
                        quality = eQuality.PRC;
                    }
                    else if (parameter[0] == "SSU_A")
                    {
                        quality = eQuality.SSUA;
                    }
                    else if (parameter[0] == "SSU_B")
                    {
                        quality = eQuality.SSUB;
                    }
                    else if (parameter[0] == "SEC")
                    {
                        quality = eQuality.SEC;
                    }
                    else if (parameter[0] == "DNU")
                    {
                        quality = eQuality.DNU;
                    }
                    else if (parameter[0] == "NONE")
                    {
                        quality = eQuality.NONE;
                    }
                    else
                    {
                        quality = eQuality.NA;
                    }

                    if (Model.InOut.SetInputForcedQuality(input, quality))
                    {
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
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }

            return result;
        }

        /// <summary>
        /// Send input forced quality
        /// </summary>
        /// <param name="input">The input to retrieve</param>
        /// <param name="quality">The input forced quality to set</param>
        /// <returns>The command result</returns>
        public CmdResult SendInputForcedQuality(int input, eQuality quality)
        {
            var result = new CmdResult("Send Forced Quality", eResult.Ok);
            string answer;

            string qualityValue;

            // The tokens mirror the read mapping, so a value read back can be sent unchanged. NA,
            // UNK and any other value return ParamError. Example: input 2 with SSUA builds
            // "SSM_IFQL(2)=SSU_A;".
            switch (quality)
            {
                case eQuality.PRC:
                    qualityValue = "PRC";
                    break;

                case eQuality.SSUA:
                    qualityValue = "SSU_A";
                    break;

                case eQuality.SSUB:
                    qualityValue = "SSU_B";
                    break;

                case eQuality.SEC:
                    qualityValue = "SEC";
                    break;

                case eQuality.DNU:
                    qualityValue = "DNU";
                    break;

                case eQuality.NONE:
                    qualityValue = "NONE";
                    break;

                default:
                    result.ErrorCode = eResult.ParamError;
                    return result;
            }

            var cmd = Utilities.Format("SSM_IFQL({0})={1};", input, qualityValue);

            // Send command
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                // Check answer
                result = Utilities.CheckAnswer(answer, StrMsg.Ok, result);

                if (result.ErrorCode == eResult.Ok)
                {
                    if (Model.InOut.SetInputForcedQuality(input, quality))
                    {
                        SetUpdateView();
                    }
                }
                else
                {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }

            return result;
        }

        /// <summary>
        /// Retrieve output forced quality
        /// </summary>
        /// <returns>The command result</returns>
        public CmdResult RetrieveOutputForcedQuality()
        {
            var result = new CmdResult("Retrieve Output Forced Quality", eResult.Ok);
            string answer;

            var cmd = "SSM_OFQL;";

            // Send command
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                // Check answer
                result = Utilities.CheckAnswer(answer, cmd.Substring(0, cmd.Length - 1), result);

                if (result.ErrorCode != eResult.Ok)
                {
                    if (result.ErrorCode == eResult.SyntaxError)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }

                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                    return result;
                }

                string[] parameter = null;

                // Parse answer
                Utilities.ParseAnswer(answer, out parameter);

                if (parameter != null && parameter.Length >= 0)
                {
                    eQuality quality;

                    // Same six tokens as the input forced-quality read, and anything else stores
                    // NA.
                    if (parameter[0] == "PRC")
                    {
                        quality = eQuality.PRC;
                    }
                    else if (parameter[0] == "SSU_A")
                    {
                        quality = eQuality.SSUA;
                    }
                    else if (parameter[0] == "SSU_B")
                    {
                        quality = eQuality.SSUB;
                    }
                    else if (parameter[0] == "SEC")
                    {
                        quality = eQuality.SEC;
                    }
                    else if (parameter[0] == "DNU")
                    {
                        quality = eQuality.DNU;
                    }
                    else if (parameter[0] == "NONE")
                    {
                        quality = eQuality.NONE;
                    }
                    else
                    {
                        quality = eQuality.NA;
                    }

                    // The command carries no output number, so the value is always stored for
                    // output 1.
                    if (Model.InOut.SetOutputForcedQuality(1, quality)) // Only 1 output
                    {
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
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }

            return result;
        }

        /// <summary>
        /// Send output forced quality
        /// </summary>
        /// <param name="quality">The output forced quality to set</param>
        /// <returns>The command result</returns>
        public CmdResult SendOutputForcedQuality(eQuality quality)
        {
            var result = new CmdResult("Send Output Forced Quality", eResult.Ok);
            string answer;

            string qualityValue;

            // Same accepted set as SendInputForcedQuality, but without an input number. Example:
            // DNU builds "SSM_OFQL=DNU;", and output 1 is updated after an OK reply.
            switch (quality)
            {
                case eQuality.PRC:
                    qualityValue = "PRC";
                    break;

                case eQuality.SSUA:
                    qualityValue = "SSU_A";
                    break;

                case eQuality.SSUB:
                    qualityValue = "SSU_B";
                    break;

                case eQuality.SEC:
                    qualityValue = "SEC";
                    break;

                case eQuality.DNU:
                    qualityValue = "DNU";
                    break;

                case eQuality.NONE:
                    qualityValue = "NONE";
                    break;

                default:
                    result.ErrorCode = eResult.ParamError;
                    return result;
            }

            var cmd = Utilities.Format("SSM_OFQL={0};", qualityValue);

            // Send command
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                // Check answer
                result = Utilities.CheckAnswer(answer, StrMsg.Ok, result);

                if (result.ErrorCode == eResult.Ok)
                {
                    if (Model.InOut.SetOutputForcedQuality(1, quality))
                    {
                        SetUpdateView();
                    }
                }
                else
                {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }

            return result;
        }

        /// <summary>
        /// Retrieve input quality
        /// </summary>
        /// <param name="input">The input to retrieve</param>
        /// <returns>The command result</returns>
        public CmdResult RetrieveInputQuality(int input)
        {
            var result = new CmdResult("Retrieve Input Quality", eResult.Ok);
            string answer;

            var cmd = string.Format("SSM_IQL({0});", input);

            // Send command
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                // Check answer
                result = Utilities.CheckAnswer(answer, cmd.Substring(0, cmd.Length - 1), result);

                if (result.ErrorCode != eResult.Ok)
                {
                    if (result.ErrorCode == eResult.SyntaxError)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }

                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                    return result;
                }

                string[] parameter = null;

                // Parse answer
                Utilities.ParseAnswer(answer, out parameter);

                if (parameter != null && parameter.Length >= 0)
                {
                    eQuality quality;

                    // Seven tokens are recognized here, including "UNK", which is stored as
                    // eQuality.UNK. The forced-quality reads would map that token to NA.
                    if (parameter[0] == "PRC")
                    {
                        quality = eQuality.PRC;
                    }
                    else if (parameter[0] == "SSU_A")
                    {
                        quality = eQuality.SSUA;
                    }
                    else if (parameter[0] == "SSU_B")
                    {
                        quality = eQuality.SSUB;
                    }
                    else if (parameter[0] == "SEC")
                    {
                        quality = eQuality.SEC;
                    }
                    else if (parameter[0] == "UNK")
                    {
                        quality = eQuality.UNK;
                    }
                    else if (parameter[0] == "DNU")
                    {
                        quality = eQuality.DNU;
                    }
                    else if (parameter[0] == "NONE")
                    {
                        quality = eQuality.NONE;
                    }
                    else
                    {
                        quality = eQuality.NA;
                    }

                    if (Model.InOut.SetInputQuality(input, quality))
                    {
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
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }

            return result;
        }

        /// <summary>
        /// Retrieve output quality
        /// </summary>
        /// <returns>The command result</returns>
        public CmdResult RetrieveOutputQuality()
        {
            var result = new CmdResult("Retrieve Output Quality", eResult.Ok);
            string answer;

            var cmd = "SSM_OQL;";

            // Send command
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                // Check answer
                result = Utilities.CheckAnswer(answer, cmd.Substring(0, cmd.Length - 1), result);

                if (result.ErrorCode != eResult.Ok)
                {
                    if (result.ErrorCode == eResult.SyntaxError)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }

                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                    return result;
                }

                string[] parameter = null;

                // Parse answer
                Utilities.ParseAnswer(answer, out parameter);

                if (parameter != null && parameter.Length >= 0)
                {
                    eQuality quality;

                    // "UNK" is not recognized in this read and stores NA. The value is kept for
                    // output 1 only.
                    if (parameter[0] == "PRC")
                    {
                        quality = eQuality.PRC;
                    }
                    else if (parameter[0] == "SSU_A")
                    {
                        quality = eQuality.SSUA;
                    }
                    else if (parameter[0] == "SSU_B")
                    {
                        quality = eQuality.SSUB;
                    }
                    else if (parameter[0] == "SEC")
                    {
                        quality = eQuality.SEC;
                    }
                    else if (parameter[0] == "DNU")
                    {
                        quality = eQuality.DNU;
                    }
                    else if (parameter[0] == "NONE")
                    {
                        quality = eQuality.NONE;
                    }
                    else
                    {
                        quality = eQuality.NA;
                    }

                    if (Model.InOut.SetOutputQuality(1, quality)) // Only 1 output
                    {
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
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }

            return result;
        }

        /// <summary>
        /// Retrieve input sa bit
        /// </summary>
        /// <param name="input">The input to retrieve</param>
        /// <returns>The command result</returns>
        public CmdResult RetrieveInputSSMBit(int input)
        {
            var result = new CmdResult("Retrieve Input SSM Bit", eResult.Ok);
            string answer;

            var cmd = string.Format("SSM_IN({0});", input);

            // Send command
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                // Check answer
                result = Utilities.CheckAnswer(answer, cmd.Substring(0, cmd.Length - 1), result);

                if (result.ErrorCode != eResult.Ok)
                {
                    if (result.ErrorCode == eResult.SyntaxError)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }

                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                    return result;
                }

                string[] parameter = null;

                // Parse answer
                Utilities.ParseAnswer(answer, out parameter);

                if (parameter != null && parameter.Length >= 0)
                {
                    eSaInBit saBit;

                    // "SA4" to "SA8" map to the matching eSaInBit values, and any other token
                    // stores None for the input.
                    if (parameter[0] == "SA4")
                    {
                        saBit = eSaInBit.Sa4;
                    }
                    else if (parameter[0] == "SA5")
                    {
                        saBit = eSaInBit.Sa5;
                    }
                    else if (parameter[0] == "SA6")
                    {
                        saBit = eSaInBit.Sa6;
                    }
                    else if (parameter[0] == "SA7")
                    {
                        saBit = eSaInBit.Sa7;
                    }
                    else if (parameter[0] == "SA8")
                    {
                        saBit = eSaInBit.Sa8;
                    }
                    else
                    {
                        saBit = eSaInBit.None;
                    }

                    if (Model.InOut.SetInputSSMBit(input, saBit))
                    {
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
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }

            return result;
        }

        /// <summary>
        /// Send input sa bit
        /// </summary>
        /// <param name="input">The input to send</param>
        /// <param name="bit">The ssm bit value to set</param>
        /// <returns>The command result</returns>
        public CmdResult SendInputSSMBit(int input, eSaInBit bit)
        {
            var result = new CmdResult("Send Input SSM Bit", eResult.Ok);
            string answer;

            string saBit;

            // Only Sa4 to Sa8 can be sent; None and any other value return ParamError without a
            // debug entry. Example: input 1 with Sa5 builds "SSM_IN(1)=SA5;".
            switch (bit)
            {
                case eSaInBit.Sa4:
                    saBit = "SA4";
                    break;

                case eSaInBit.Sa5:
                    saBit = "SA5";
                    break;

                case eSaInBit.Sa6:
                    saBit = "SA6";
                    break;

                case eSaInBit.Sa7:
                    saBit = "SA7";
                    break;

                case eSaInBit.Sa8:
                    saBit = "SA8";
                    break;

                default:
                    result.ErrorCode = eResult.ParamError;
                    return result;
            }

            var cmd = Utilities.Format("SSM_IN({0})={1};", input, saBit);

            // Send command
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                // Check answer
                result = Utilities.CheckAnswer(answer, StrMsg.Ok, result);

                if (result.ErrorCode == eResult.Ok)
                {
                    if (Model.InOut.SetInputSSMBit(input, bit))
                    {
                        SetUpdateView();
                    }
                }
                else
                {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }

            return result;
        }

        /// <summary>
        /// Retrieve unknown map
        /// </summary>
        /// <returns>The command result</returns>
        public CmdResult RetrieveUnknownMap()
        {
            var result = new CmdResult("Retrieve Unknown Map", eResult.Ok);
            string answer;

            var cmd = "UNK_MAP;";

            // Send command
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                // Check answer
                result = Utilities.CheckAnswer(answer, cmd.Substring(0, cmd.Length - 1), result);

                if (result.ErrorCode != eResult.Ok)
                {
                    if (result.ErrorCode == eResult.SyntaxError)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }

                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                    return result;
                }

                string[] parameter = null;

                // Parse answer
                Utilities.ParseAnswer(answer, out parameter);

                if (parameter != null && parameter.Length >= 0)
                {
                    eQuality quality;

                    // Five tokens are recognized. "NONE" and "UNK" are not among them, so either
                    // stores NA.
                    if (parameter[0] == "PRC")
                    {
                        quality = eQuality.PRC;
                    }
                    else if (parameter[0] == "SSU_A")
                    {
                        quality = eQuality.SSUA;
                    }
                    else if (parameter[0] == "SSU_B")
                    {
                        quality = eQuality.SSUB;
                    }
                    else if (parameter[0] == "SEC")
                    {
                        quality = eQuality.SEC;
                    }
                    else if (parameter[0] == "DNU")
                    {
                        quality = eQuality.DNU;
                    }
                    else
                    {
                        quality = eQuality.NA;
                    }

                    if (Model.InOut.SetUnknownMapQuality(quality))
                    {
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
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }

            return result;
        }

        /// <summary>
        /// Send unknown map
        /// </summary>
        /// <param name="quality">The unknown map quality to set</param>
        /// <returns>The command result</returns>
        public CmdResult SendUnknownMap(eQuality quality)
        {
            var result = new CmdResult("Send Unknown Map", eResult.Ok);
            string answer;

            string qualityValue;

            // The accepted set matches the read mapping: NONE, UNK and NA return ParamError.
            // Example: SEC builds "UNK_MAP=SEC;".
            switch (quality)
            {
                case eQuality.PRC:
                    qualityValue = "PRC";
                    break;

                case eQuality.SSUA:
                    qualityValue = "SSU_A";
                    break;

                case eQuality.SSUB:
                    qualityValue = "SSU_B";
                    break;

                case eQuality.SEC:
                    qualityValue = "SEC";
                    break;

                case eQuality.DNU:
                    qualityValue = "DNU";
                    break;

                default:
                    result.ErrorCode = eResult.ParamError;
                    return result;
            }

            var cmd = Utilities.Format("UNK_MAP={0};", qualityValue);

            // Send command
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                // Check answer
                result = Utilities.CheckAnswer(answer, StrMsg.Ok, result);

                if (result.ErrorCode == eResult.Ok)
                {
                    if (Model.InOut.SetUnknownMapQuality(quality))
                    {
                        SetUpdateView();
                    }
                }
                else
                {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }

            return result;
        }

        /// <summary>
        /// Retrieve holdover quality
        /// </summary>
        /// <returns>The command result</returns>
        public CmdResult RetrieveHoldoverQuality()
        {
            var result = new CmdResult("Retrieve Holdover Quality", eResult.Ok);
            string answer;

            var cmd = "HOLDOVER_QL;";

            // Send command
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                // Check answer
                result = Utilities.CheckAnswer(answer, cmd.Substring(0, cmd.Length - 1), result);

                if (result.ErrorCode != eResult.Ok)
                {
                    if (result.ErrorCode == eResult.SyntaxError)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }

                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                    return result;
                }

                string[] parameter = null;

                // Parse answer
                Utilities.ParseAnswer(answer, out parameter);

                if (parameter != null && parameter.Length >= 0)
                {
                    eQuality quality;

                    // Five tokens are recognized, and anything else, "NONE" included, stores NA as
                    // the holdover quality.
                    if (parameter[0] == "PRC")
                    {
                        quality = eQuality.PRC;
                    }
                    else if (parameter[0] == "SSU_A")
                    {
                        quality = eQuality.SSUA;
                    }
                    else if (parameter[0] == "SSU_B")
                    {
                        quality = eQuality.SSUB;
                    }
                    else if (parameter[0] == "SEC")
                    {
                        quality = eQuality.SEC;
                    }
                    else if (parameter[0] == "DNU")
                    {
                        quality = eQuality.DNU;
                    }
                    else
                    {
                        quality = eQuality.NA;
                    }

                    if (Model.InOut.SetHoldoverQuality(quality))
                    {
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
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }

            return result;
        }

        /// <summary>
        /// Send holdover quality
        /// </summary>
        /// <param name="quality">The holdover quality to set</param>
        /// <returns>The command result</returns>
        public CmdResult SendHoldoverQuality(eQuality quality)
        {
            var result = new CmdResult("Send Holdover Quality", eResult.Ok);
            string answer;

            string qualityValue;

            // Same five values as SendUnknownMap, and any other value returns ParamError before
            // sending. Example: SSUB builds "HOLDOVER_QL=SSU_B;".
            switch (quality)
            {
                case eQuality.PRC:
                    qualityValue = "PRC";
                    break;

                case eQuality.SSUA:
                    qualityValue = "SSU_A";
                    break;

                case eQuality.SSUB:
                    qualityValue = "SSU_B";
                    break;

                case eQuality.SEC:
                    qualityValue = "SEC";
                    break;

                case eQuality.DNU:
                    qualityValue = "DNU";
                    break;

                default:
                    result.ErrorCode = eResult.ParamError;
                    return result;
            }

            var cmd = Utilities.Format("HOLDOVER_QL={0};", qualityValue);

            // Send command
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                IsPolling = false;
                SetLossOfCommunication(false);

                // Check answer
                result = Utilities.CheckAnswer(answer, StrMsg.Ok, result);

                if (result.ErrorCode == eResult.Ok)
                {
                    // The holdover quality is stored only after an OK reply, and the view
                    // refreshes only if it changed.
                    if (Model.InOut.SetHoldoverQuality(quality))
                    {
                        SetUpdateView();
                    }
                }
                else
                {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                }
            }
            else
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.Timeout;
                SetLossOfCommunication(true);
            }

            return result;
        }

        #endregion

        #endregion
    }
}
