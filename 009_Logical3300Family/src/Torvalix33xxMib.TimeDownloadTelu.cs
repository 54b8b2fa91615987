/*
 * Reads and writes one device's time, NTP, daylight saving, power-supply, TELU output and SSM
 * settings, and sends firmware download commands, each as a text command over `comm` tagged with
 * `sessionId`. Most methods follow the same path: build `NAME[sessionId]...;`, send it, clear the
 * loss-of-communication flag once the transport answers, check the reply, then copy the confirmed
 * values into `mModel33xx` and sometimes ask the view to refresh. Read replies are split into
 * fields by `Utilities.ParseAnswer` and converted with fallback defaults. The download methods
 * instead append a CRC to the command and report errors through a bool plus message.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using CYMETRA;


namespace Logical3300Family
{
    public partial class Torvalix33xxMib : CommonMibV2, ITorvalix33xxMib
    {
#region Retrieves

        /// <summary>
        /// Asks the device to make `switchTo` the active NTP server and records that choice in
        /// `SysTimeInfo.NTPActiveServer` only after the device acknowledges it; unlike
        /// `SendNTPAdmState`, no view refresh is requested.
        /// </summary>
        public CmdResult SwitchToNTPServer(eNTPRole switchTo)
        {
            CmdResult retVal = new CmdResult("ACTIVATE NTP Server", eResult.Success);
            string answer;
            // The enum is written by name, so for session 3 the command reads
            // `NTP_ACTIVE_SERVER[3]=<member name>;`.
            string message = Utilities.Format("NTP_ACTIVE_SERVER[{0}]={1};", sessionId, switchTo);

            // A true result means the transport exchange completed and `answer` holds the reply;
            // whether the device accepted the command is decided separately by `CheckAnswer`.
            if (comm.SendCmd(message, out answer, true, this.IsPolling))
            {
                SetLossOfCommunication(false);

                // The reply must match `StrMsg.Ok`; the returned result replaces `retVal`, so its
                // `ErrorCode` decides whether the model is touched.
                retVal = Utilities.CheckAnswer(answer, StrMsg.Ok, retVal);

                if (retVal.ErrorCode == eResult.Success)
                {
                    // Only a confirmed switch reaches the model, so a rejected command leaves the
                    // previous active server recorded.
                    mModel33xx.SysTimeInfo.NTPActiveServer = switchTo;
                }
                else
                    AddDebugLog(Utilities.Format("{0}, {1}", message, answer), Environment.StackTrace);
            }
            else
            {
                // Transport failure is handed to `SendCmdFailed` together with the command and
                // result, and the model is left unchanged.
                SendCmdFailed(answer, message, retVal);
            }

            return retVal;
        }

        /// <summary>
        /// Reads the device's UTC offset as an hour field and a minute field and stores them as a
        /// `HourMinCounter` in `mModel33xx.Time.UTCOffset`.
        /// </summary>
        public CmdResult RetrieveUTCOffset()
        {
            CmdResult rCmd = new CmdResult("Retrieve UTC Offset", eResult.Success);
            string answer;
            string command = String.Format("NTP_UTC_OFFSET[{0}];", sessionId);

            if (comm.SendCmd(command, out answer, true, this.IsPolling))
            {
                SetLossOfCommunication(false);

                // For a read, the reply is checked against the command's own keyword rather than
                // against `StrMsg.Ok`, because the device answers with data instead of a plain
                // acknowledgement.
                rCmd = Utilities.CheckAnswer(answer, "NTP_UTC_OFFSET", rCmd);

                if (rCmd.ErrorCode != eResult.Success)
                {
                    // After a bad-syntax reply the method pauses half a second and flushes the
                    // port before returning, so the next command starts from a flushed port.
                    if (rCmd.ErrorCode == eResult.BadSyntax)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }


                    AddDebugLog(Utilities.Format("{0}, {1}", command, answer), Environment.StackTrace);
                    // Any error returns early, so neither parsing nor a model update happens for a
                    // rejected read.
                    return rCmd;
                }

                string[] pars;
                // `pars` may come back null, which the following length test handles alongside a
                // short field list.
                Utilities.ParseAnswer(answer, out pars);

                if (pars != null && pars.Length >= 2)
                {
                    // Each field falls back to 0 when it does not convert; for example, the fields
                    // `"xx"` and `"30"` give an offset of 0 hours 30 minutes.
                    int hour = Utilities.ConvertWithDefault(pars[0], 0);
                    int min = Utilities.ConvertWithDefault(pars[1], 0);
                    mModel33xx.Time.UTCOffset = new HourMinCounter(hour, min);
                }
                else
                {
                    // A reply with fewer than two fields is only logged; the result still carries
                    // the successful check from above, so callers see Success with an unchanged
                    // model.
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                }
            }
            else
            {
                // could not talk to the box
                SendCmdFailed(answer, command, rCmd);
            }

            return rCmd;
        }

        /// <summary>
        /// Writes a UTC offset and mirrors it into the model once acknowledged; for session 3 with
        /// hour -5 and min 30, the command is `NTP_UTC_OFFSET[3]=-5,30;`.
        /// </summary>
        public CmdResult SendUTCOffset(int hour, int min)
        {
            CmdResult rCmd = new CmdResult("Send NTP UTC Offset", eResult.Success);
            string answer;
            string command = String.Format("NTP_UTC_OFFSET[{0}]={1},{2};", sessionId, hour, min);

            if (comm.SendCmd(command, out answer, true, this.IsPolling))
            {
                SetLossOfCommunication(false);

                rCmd = Utilities.CheckAnswer(answer, StrMsg.Ok, rCmd);

                // The model takes the caller's `hour` and `min` as sent, not values read back from
                // the device.
                if (rCmd.ErrorCode == eResult.Success)
                    mModel33xx.Time.UTCOffset = new HourMinCounter(hour, min);
                else
                    AddDebugLog(Utilities.Format("{0}, {1}", command, answer), Environment.StackTrace);
            }
            else
            {
                // could not talk to the box
                SendCmdFailed(answer, command, rCmd);
            }

            return rCmd;
        }

        /// <summary>
        /// Reads whether NTP is administratively enabled and stores the result in
        /// `SysTimeInfo.NTPEnabled`; no view refresh follows.
        /// </summary>
        public CmdResult RetrieveNTPAdmState()
        {
            CmdResult rCmd = new CmdResult("Retrieve NTP Adm State", eResult.Success);
            string answer;
            string command = String.Format("NTP_ADM_STATE[{0}];", sessionId);

            if (comm.SendCmd(command, out answer, true, this.IsPolling))
            {
                SetLossOfCommunication(false);

                rCmd = Utilities.CheckAnswer(answer, "NTP_ADM_STATE", rCmd);

                if (rCmd.ErrorCode != eResult.Success)
                {
                    if (rCmd.ErrorCode == eResult.BadSyntax)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }


                    AddDebugLog(Utilities.Format("{0}, {1}", command, answer), Environment.StackTrace);
                    return rCmd;
                }

                string[] pars;
                Utilities.ParseAnswer(answer, out pars);

                if (pars != null && pars.Length >= 1)
                {
                    // The field is trimmed before conversion, and anything that does not convert
                    // to an `eSTATUS` is recorded as `DISABLED`.
                    eSTATUS status = Utilities.ConvertWithDefault(pars[0].Trim(), eSTATUS.DISABLED);
                    mModel33xx.SysTimeInfo.NTPEnabled = status;
                }
                else
                {
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                }
            }
            else
            {
                // could not talk to the box
                SendCmdFailed(answer, command, rCmd);
            }

            return rCmd;
        }

        /// <summary>
        /// Enables or disables NTP on the device; on acknowledgement it updates `NTPEnabled` and
        /// requests a view refresh.
        /// </summary>
        public CmdResult SendNTPAdmState(eSTATUS status)
        {
            CmdResult rCmd = new CmdResult("Send NTP Adm State", eResult.Success);
            string answer;
            // The `eSTATUS` value is written by its enum name, the same text the read path
            // converts back.
            string command = String.Format("NTP_ADM_STATE[{0}]={1};", sessionId, status);

            if (comm.SendCmd(command, out answer, true, this.IsPolling))
            {
                SetLossOfCommunication(false);

                rCmd = Utilities.CheckAnswer(answer, StrMsg.Ok, rCmd);

                if (rCmd.ErrorCode == eResult.Success)
                {
                    mModel33xx.SysTimeInfo.NTPEnabled = status;
                    // The view is refreshed unconditionally here, even when the stored state
                    // already equalled `status`.
                    SetUpdateView();
                }
                else
                    AddDebugLog(Utilities.Format("{0}, {1}", command, answer), Environment.StackTrace);
            }
            else
            {
                // could not talk to the box
                SendCmdFailed(answer, command, rCmd);
            }

            return rCmd;
        }

        /// <summary>
        /// Reads the NTP update delay as an integer and passes it to
        /// `SysTimeInfo.SetNTPUpdateDelay`.
        /// </summary>
        public CmdResult RetrieveNTPUpdateDelay()
        {
            CmdResult rCmd = new CmdResult("Retrieve NTP Update Delay", eResult.Success);
            string answer;
            string command = String.Format("NTP_UPDATE_DELAY[{0}];", sessionId);

            if (comm.SendCmd(command, out answer, true, this.IsPolling))
            {
                SetLossOfCommunication(false);

                rCmd = Utilities.CheckAnswer(answer, "NTP_UPDATE_DELAY", rCmd);

                if (rCmd.ErrorCode != eResult.Success)
                {
                    if (rCmd.ErrorCode == eResult.BadSyntax)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }


                    AddDebugLog(Utilities.Format("{0}, {1}", command, answer), Environment.StackTrace);
                    return rCmd;
                }

                string[] pars;
                Utilities.ParseAnswer(answer, out pars);

                if (pars != null && pars.Length >= 1)
                {
                    int delay;

                    // If the field is not an integer, nothing is stored and nothing is logged, and
                    // the method still returns the successful check result.
                    if (MibConvert.ConvertToInt(pars[0], out delay))
                    {
                        // A refresh is requested only when `SetNTPUpdateDelay` returns true, so
                        // the setter decides whether the view needs redrawing.
                        if (mModel33xx.SysTimeInfo.SetNTPUpdateDelay(delay))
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
                // could not talk to the box
                SendCmdFailed(answer, command, rCmd);
            }

            return rCmd;
        }

        /// <summary>
        /// Writes the NTP update delay; after acknowledgement the same `SetNTPUpdateDelay` gate as
        /// the read path decides whether the view refreshes.
        /// </summary>
        public CmdResult SendNTPUpdateDelay(int delay)
        {
            CmdResult rCmd = new CmdResult("Send NTP Update Delay", eResult.Success);
            string answer;
            string command = String.Format("NTP_UPDATE_DELAY[{0}]={1};", sessionId, delay);

            if (comm.SendCmd(command, out answer, true, this.IsPolling))
            {
                SetLossOfCommunication(false);

                rCmd = Utilities.CheckAnswer(answer, StrMsg.Ok, rCmd);

                if (rCmd.ErrorCode == eResult.Success)
                {
                    // The value stored is the caller's `delay`, which `SetNTPUpdateDelay` may
                    // refuse by returning false, in which case no refresh occurs.
                    if (mModel33xx.SysTimeInfo.SetNTPUpdateDelay(delay))
                        SetUpdateView();
                }
                else
                    AddDebugLog(Utilities.Format("{0}, {1}", command, answer), Environment.StackTrace);
            }
            else
            {
                // could not talk to the box
                SendCmdFailed(answer, command, rCmd);
            }

            return rCmd;
        }

        /// <summary>
        /// Sends a sync request with no arguments; success changes nothing in the model and only
        /// requests a view refresh.
        /// </summary>
        public CmdResult SyncNTP()
        {
            CmdResult rCmd = new CmdResult("Send NTP Sync", eResult.Success);
            string answer;
            string command = String.Format("NTP_SYNC[{0}];", sessionId);

            if (comm.SendCmd(command, out answer, true, this.IsPolling))
            {
                SetLossOfCommunication(false);

                rCmd = Utilities.CheckAnswer(answer, StrMsg.Ok, rCmd);

                if (rCmd.ErrorCode == eResult.Success)
                {
                    SetUpdateView();
                }
                else
                    AddDebugLog(Utilities.Format("{0}, {1}", command, answer), Environment.StackTrace);
            }
            else
            {
                // could not talk to the box
                SendCmdFailed(answer, command, rCmd);
            }

            return rCmd;
        }

        /// <summary>
        /// Reads the complete daylight-saving configuration in one reply and replaces
        /// `SysTimeInfo.Dst`, along with `DstEnabled`.
        /// </summary>
        public CmdResult RetrieveDSTAll()
        {
            CmdResult rCmd = new CmdResult("Retrieve DAYLIGHT_SAVING_TIME", eResult.Success);
            string answer;
            string command = String.Format("DAYLIGHT_SAVING_TIME[{0}];", sessionId);

            if (comm.SendCmd(command, out answer, true, this.IsPolling))
            {
                SetLossOfCommunication(false);

                rCmd = Utilities.CheckAnswer(answer, "DAYLIGHT_SAVING_TIME", rCmd);

                if (rCmd.ErrorCode != eResult.Success)
                {
                    if (rCmd.ErrorCode == eResult.BadSyntax)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }


                    AddDebugLog(Utilities.Format("{0}, {1}", command, answer), Environment.StackTrace);
                    return rCmd;
                }

                string[] pars;
                Utilities.ParseAnswer(answer, out pars);

                // At least eight fields are required, in this order: status, start month, start
                // day, start time, end month, end day, end time and offset. This is the same order
                // `SendDSTAll` writes.
                if (pars != null && pars.Length > 7)
                {
                    TimeInfo info = mModel33xx.SysTimeInfo;

                    // An unrecognised status is stored as `DISABLED`; this is written even when
                    // other fields later fall back to defaults.
                    info.DstEnabled = Utilities.ConvertWithDefault(pars[0].Trim(), eSTATUS.DISABLED);

                    DST local = new DST();
                    // The month arrives as a number and is cast to `eMonth`; a field that does not
                    // convert falls back to 3.
                    local.StartMonth = (eMonth)Utilities.ConvertWithDefault(pars[1].Trim(), 3);
                    local.StartDay = new DSTDay(pars[2].Trim());
                    local.StartTime = new HourMinCounter(pars[3].Trim());

                    // The end month falls back to 11 when its field does not convert.
                    local.EndMonth = (eMonth)Utilities.ConvertWithDefault(pars[4].Trim(), 11);
                    local.EndDay = new DSTDay(pars[5].Trim());
                    local.EndTime = new HourMinCounter(pars[6].Trim());
                    local.Offset = new HourMinCounter(pars[7].Trim());
                    // A freshly built `DST` replaces the stored one as a whole, so no field of the
                    // previous configuration survives a successful read.
                    info.Dst = local;
                }
                else
                {
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                }
            }
            else
            {
                // could not talk to the box
                SendCmdFailed(answer, command, rCmd);
            }

            return rCmd;
        }

#endregion Retrieves


#region issue commands

        /// <summary>
        /// Changes only the daylight-saving enable state, leaving the stored rule fields untouched.
        /// For session 3 with `ENABLED`, the command is `DAYLIGHT_SAVING_TIME[3]=ENABLED;`.
        /// </summary>
        public CmdResult SendDSTAdmState(eSTATUS status)
        {
            CmdResult rCmd = new CmdResult("SET DAYLIGHT_SAVING_TIME=admState", eResult.Success);
            string answer;
            string command = String.Format("DAYLIGHT_SAVING_TIME[{0}]={1};", sessionId, status);

            if (comm.SendCmd(command, out answer, true, this.IsPolling))
            {
                SetLossOfCommunication(false);

                rCmd = Utilities.CheckAnswer(answer, StrMsg.Ok, rCmd);

                if (rCmd.ErrorCode == eResult.Success)
                    mModel33xx.SysTimeInfo.DstEnabled = status;
                else
                    AddDebugLog(Utilities.Format("{0}, {1}", command, answer), Environment.StackTrace);
            }
            else
            {
                // could not talk to the box
                SendCmdFailed(answer, command, rCmd);
            }

            return rCmd;
        }

        /// <summary>
        /// Writes a full daylight-saving rule and always marks it enabled, so this call cannot
        /// store a rule in the disabled state.
        /// </summary>
        public CmdResult SendDSTAll(DST dst)
        {
            CmdResult rCmd = new CmdResult("SET DAYLIGHT_SAVING_TIME", eResult.Success);

            // Months are sent as their integer values and times as the `StrTime`/`StrTimeOffset`
            // text. This produces eight comma-separated values after `=`, which `RetrieveDSTAll`
            // reads back as `pars[0]` to `pars[7]`.
            string command = String.Format("DAYLIGHT_SAVING_TIME[{0}]={1},{2},{3},{4},{5},{6},{7},{8};", sessionId,
                                           eSTATUS.ENABLED,
                                           (int)dst.StartMonth, dst.StartDay.Day, dst.StartTime.StrTime,
                                           (int)dst.EndMonth, dst.EndDay.Day, dst.EndTime.StrTime,
                                           dst.Offset.StrTimeOffset);

            string answer;

            if (comm.SendCmd(command, out answer, true, this.IsPolling))
            {
                SetLossOfCommunication(false);

                rCmd = Utilities.CheckAnswer(answer, StrMsg.Ok, rCmd);

                if (rCmd.ErrorCode == eResult.Success)
                {
                    TimeInfo info = mModel33xx.SysTimeInfo;
                    // Once acknowledged, the model mirrors what was sent, with enabled status and
                    // the caller's `dst`.
                    info.DstEnabled = eSTATUS.ENABLED;
                    info.Dst = dst;
                }
                else
                    AddDebugLog(Utilities.Format("{0}, {1}", command, answer), Environment.StackTrace);
            }
            else
            {
                // could not talk to the box
                SendCmdFailed(answer, command, rCmd);
            }

            return rCmd;
        }

        /// <summary>
        /// Reads the administrative state of power supply `num` and stores it as `On` or `Off`
        /// through `SetPSUAdmState`.
        /// </summary>
        public CmdResult RetrievePSUAdmState(int num)
        {
            CmdResult rCmd = new CmdResult("Retrieve PSU Administrative State", eResult.Success);
            string answer;
            string command = String.Format("PSU_ADM_STATE[{0}]({1});", sessionId, num);

            if (comm.SendCmd(command, out answer, true, this.IsPolling))
            {
                SetLossOfCommunication(false);

                // The expected reply keyword includes the index; for `num` 2 it is
                // `PSU_ADM_STATE(2)`.
                rCmd = Utilities.CheckAnswer(answer, String.Format("PSU_ADM_STATE({0})", num), rCmd);

                if (rCmd.ErrorCode != eResult.Success)
                {
                    if (rCmd.ErrorCode == eResult.BadSyntax)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }

                    AddDebugLog(Utilities.Format("{0}, {1}", command, answer), Environment.StackTrace);
                    return rCmd;
                }

                string[] pars;
                Utilities.ParseAnswer(answer, out pars);

                if (pars != null && pars.Length >= 1)
                {
                    eOnOff state;

                    // Only the exact text `ENABLED` counts as on; the field is not trimmed, so any
                    // other text, including different case or surrounding spaces, maps to `Off`.
                    if (pars[0] == "ENABLED")
                        state = eOnOff.On;
                    else
                        state = eOnOff.Off;
                    
                    // A view refresh follows only when `SetPSUAdmState` returns true.
                    if (mModel33xx.SetPSUAdmState(num, state))
                        SetUpdateView();
                }
                else
                {
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                }
            }
            else
            {
                // could not talk to the box
                SendCmdFailed(answer, command, rCmd);
            }

            return rCmd;
        }

        /// <summary>
        /// Sets power supply `num` to `ENABLED` or `DISABLED`; for session 3, supply 2 and `enable`
        /// true, the command is `PSU_ADM_STATE[3](2)=ENABLED;`.
        /// </summary>
        public CmdResult SendPSUAdmState(int num, bool enable)
        {
            CmdResult rCmd = new CmdResult("Send PSU Administrative State", eResult.Success);
            string answer;

            string state;
            if (enable) state = "ENABLED";
            else state = "DISABLED";

            string command = String.Format("PSU_ADM_STATE[{0}]({1})={2};", sessionId, num, state);

            if (comm.SendCmd(command, out answer, true, this.IsPolling))
            {
                SetLossOfCommunication(false);

                rCmd = Utilities.CheckAnswer(answer, StrMsg.Ok, rCmd);

                if (rCmd.ErrorCode == eResult.Success)
                {
                    eOnOff setState;
                    if (enable) setState = eOnOff.On;
                    else setState = eOnOff.Off;

                    // The model takes the requested state, not a value read back, and the view
                    // refreshes only if the setter returns true.
                    if (mModel33xx.SetPSUAdmState(num, setState))
                        SetUpdateView();
                }
                else
                    AddDebugLog(Utilities.Format("{0}, {1}", command, answer), Environment.StackTrace);
            }
            else
            {
                // could not talk to the box
                SendCmdFailed(answer, command, rCmd);
            }

            return rCmd;
        }

        /// <summary>
        /// Reads the device clock and stores it as a `DateTime` in `mModel33xx.Time.CurrentTime`.
        /// </summary>
        public CmdResult RetrieveDateTime()
        {
            CmdResult rCmd = new CmdResult("Retrieve Date Time", eResult.Success);
            string answer;
            string command = String.Format("TIME[{0}];", sessionId);

            if (comm.SendCmd(command, out answer, true, this.IsPolling))
            {
                SetLossOfCommunication(false);

                rCmd = Utilities.CheckAnswer(answer, "TIME", rCmd);

                if (rCmd.ErrorCode != eResult.Success)
                {
                    if (rCmd.ErrorCode == eResult.BadSyntax)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }

                    AddDebugLog(Utilities.Format("{0}, {1}", command, answer), Environment.StackTrace);
                    return rCmd;
                }

                string[] pars;
                Utilities.ParseAnswer(answer, out pars);

                // Two fields suffice, the time and then the date; further fields are ignored.
                if (pars != null && pars.Length >= 2)
                {
                    int date, month, year, hour, min, sec;

                    // The device answers time as "hh:mm:ss" in pars[0] (the layout SendDateTime
                    // writes) and date as
                    // "dd.MM.yyyy" in pars[1]; each field is cut by fixed offsets, so a shorter
                    // field throws ArgumentOutOfRangeException from Substring rather than falling
                    // back to a default.
                    hour = Utilities.ConvertWithDefault(pars[0].Substring(0, 2), 0);
                    min = Utilities.ConvertWithDefault(pars[0].Substring(3, 2), 0);
                    sec = Utilities.ConvertWithDefault(pars[0].Substring(6, 2), 0);

                    date = Utilities.ConvertWithDefault(pars[1].Substring(0, 2), 0);
                    month = Utilities.ConvertWithDefault(pars[1].Substring(3, 2), 0);
                    year = Utilities.ConvertWithDefault(pars[1].Substring(6, 4), 0);

                    // A field that fails conversion becomes 0. `DateTime` rejects a zero day,
                    // month or year with an `ArgumentOutOfRangeException`, so such a reply throws
                    // here rather than storing a default time.
                    mModel33xx.Time.CurrentTime = new DateTime(year, month, date, hour, min, sec);
                }
                else
                {
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                }
            }
            else
            {
                // could not talk to the box
                SendCmdFailed(answer, command, rCmd);
            }

            return rCmd;
        }

        /// <summary>
        /// Writes the device clock as a time field followed by a date field and, once acknowledged,
        /// stores the caller's `timestamp` unchanged.
        /// </summary>
        public CmdResult SendDateTime(DateTime timestamp)
        {
            CmdResult rCmd = new CmdResult("Send Date Time", eResult.Success);
            string answer;

            // Day and month are padded to two digits and the year is written unpadded. For
            // example, day 5 and month 3 become `05.03.` followed by the year.
            string date = String.Format("{0:00}.{1:00}.{2}",
                timestamp.Day, timestamp.Month, timestamp.Year);
            string time = String.Format("{0:00}:{1:00}:{2:00}",
                timestamp.Hour, timestamp.Minute, timestamp.Second);

            // Time comes before date, the same order `RetrieveDateTime` expects; 7:08:09 is sent
            // as `07:08:09`.
            string command = String.Format("TIME[{0}]={1},{2};", sessionId, time, date);

            if (comm.SendCmd(command, out answer, true, this.IsPolling))
            {
                SetLossOfCommunication(false);

                rCmd = Utilities.CheckAnswer(answer, StrMsg.Ok, rCmd);

                if (rCmd.ErrorCode == eResult.Success)
                    mModel33xx.Time.CurrentTime = timestamp;
                else
                    AddDebugLog(Utilities.Format("{0}, {1}", command, answer), Environment.StackTrace);
            }
            else
            {
                // could not talk to the box
                SendCmdFailed(answer, command, rCmd);
            }

            return rCmd;
        }

#endregion Issue Commands


#region File Download commands

        /// <summary>
        /// Opens a download of type `lStrType` by announcing the packet count and an overall CRC.
        /// It returns false with the reply's error message in `oError` when the device does not
        /// accept it.
        /// </summary>
        public bool SendStartDownload(string lStrType, uint pNbPacket, uint pCrc, out string oError)
        {
            CmdResult rCmd = new CmdResult("Send Start Download", eResult.Success);
            oError = string.Empty;
            string command;
            string answer;
            string lStrNbPacket = pNbPacket.ToString();
            // The CRC is written as eight uppercase hex digits; for example, 0x1A2B becomes
            // `00001A2B`.
            string lStrCrc = pCrc.ToString("X8");
            // The trailing comma is part of the text the command checksum covers. For session 3
            // with 12 packets, this gives `DWNLD[3](type)=12,00001A2B,` before the checksum.
            command = string.Format("DWNLD[{0}]({1})={2},{3},", sessionId, lStrType, lStrNbPacket, lStrCrc);          
            // The checksum is computed over everything built so far and appended, followed by the
            // closing semicolon.
            command = command + Crc32.GetCRCFromCommand(command) + ";";
            // These download commands only set or clear the loss-of-communication flag and do not
            // call `SendCmdFailed`.
            if (comm.SendCmd(command, out answer, true, this.IsPolling))
            {
                SetLossOfCommunication(false);
            }
            else
            {
                SetLossOfCommunication(true);
            }
            // The reply check runs whether or not the send succeeded. This overload fills `rCmd`
            // by reference and uses `debugLog`, and its message becomes `oError` on failure.
            if (!Utilities.CheckAnswer(answer, ref rCmd, this.debugLog, "DWNLD"))
            {
                oError = rCmd.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sends one packet's address and data, with a command checksum, and reports rejection
        /// through `oError`.
        /// </summary>
        public bool SendPacket(Packet pPacket, out string oError)
        {
            CmdResult rCmd = new CmdResult("Send Packet", eResult.Success);
            oError = string.Empty;
            string command, answer;
            string lStrAddress = pPacket.StrAddress;
            // The count is in 4-byte words using integer division, so 10 data bytes give 2, and
            // any trailing bytes beyond a multiple of four are not counted.
            int lNbLW = pPacket.Data.Length / 4;

            // Address and data use the packet's own string forms, and the trailing comma again
            // precedes the checksum.
            command = string.Format("DWNLD_PACKET[{0}]={1},{2},{3},", sessionId, lStrAddress, lNbLW, pPacket.StrData);

            // As with the start command, the checksum covers the whole command text up to and
            // including the last comma.
            command = command + Crc32.GetCRCFromCommand(command) + ";";
            if (comm.SendCmd(command, out answer, true, this.IsPolling))
            {
                SetLossOfCommunication(false);
            }
            else
            {
                SetLossOfCommunication(true);
            }
            if (!Utilities.CheckAnswer(answer, ref rCmd, this.debugLog, "DWNLD_PACKET"))
            {
                oError = rCmd.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sends the closing download command, which has no arguments or checksum; the full reply
        /// check result is returned through `oCmdResult`.
        /// </summary>
        public bool FinalizeDownload(eDownloadAppType pType, out CmdResult oCmdResult)
        {
            oCmdResult = new CmdResult("Send Finalize Download", eResult.Success);
            string command;
            string answer;
            string instance = "DWNLD_FINALIZE_OTHER";

            // The four CBU FPGA types use `DWNLD_FINALIZE_CBU`; every other type keeps
            // `DWNLD_FINALIZE_OTHER`.
            if (pType == eDownloadAppType.CBUFpga || pType == eDownloadAppType.CBUFpgav2 || pType == eDownloadAppType.CBUFpga33xx || pType == eDownloadAppType.CBUFpga32xx)
            {
                instance = "DWNLD_FINALIZE_CBU";
            }

            command = string.Format("{0}[{1}];", instance, sessionId);

            if (comm.SendCmd(command, out answer, true, this.IsPolling))
            {
                SetLossOfCommunication(false);
            }
            else
            {
                SetLossOfCommunication(true);
            }

            // The chosen command name doubles as the expected reply keyword.
            if (!Utilities.CheckAnswer(answer, ref oCmdResult, this.debugLog, instance))
            {
                return false;
            }

            return true;
        }
#endregion File Download commands

#region TELU Bits

        /// <summary>
        /// Reads one TELU output's settings. The number of reply fields decides how many settings
        /// are applied, and each setter reports whether it changed anything.
        /// </summary>
        public CmdResult RetrieveTELUBitsConfig(int output)
        {
            CmdResult rCmd = new CmdResult("Retrieve TELU Bits Config", eResult.Success);
            string answer;
            string message = String.Format("TELU_BITS[{0}]({1});", sessionId, output);

            if (comm.SendCmd(message, out answer, true, this.IsPolling))
            {
                SetLossOfCommunication(false);

                // The expected keyword carries the output index; for output 1 it is
                // `TELU_BITS(1)`.
                rCmd = Utilities.CheckAnswer(answer, string.Format("TELU_BITS({0})", output), rCmd);
                if (rCmd.ErrorCode != eResult.Success)
                {
                    if (rCmd.ErrorCode == eResult.BadSyntax)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }

                    AddDebugLog(Utilities.Format("{0}, {1}", message, answer), Environment.StackTrace);
                    return rCmd;
                }

                string[] pars;
                Utilities.ParseAnswer(answer, out pars);

                // Any non-empty reply is accepted, but only the frequency type is guaranteed. A
                // single-field reply, as for a `2048KHZ` output, sets only that.
                if (pars != null && pars.Length != 0)
                {
                    TELU telu = mModel33xx.Telu;
                    // The five Sa bits start as `NA` and are overwritten only on the full
                    // twelve-field path, so the list always has five entries.
                    List<eOnOff> lSabits = new List<eOnOff> { eOnOff.NA, eOnOff.NA, eOnOff.NA, eOnOff.NA, eOnOff.NA };
                    bool change = false;

                    string freqType = pars[0].Trim();
                    if (telu.SetFreqType(output, freqType))
                        change = true;

                    // Five to eleven fields apply code, frame, AIS and idle code from `pars[1]` to
                    // `pars[4]`; this is the layout `SendTELUBitsT1` writes. Fields 5 to 10 of an
                    // eleven-field reply are not read.
                    if (pars.Length > 4) //only E1 or T1
                    {
                        // SetCode, SetFrame, SetAIS, SetIdleCode, SetCRC4, SetSaBit, SetSSMBit
                        if (telu.SetCode(output, pars[1].Trim()))
                            change = true;
                        if (telu.SetFrame(output, pars[2].Trim()))
                            change = true;

                        eOnOff ais = Utilities.ConvertWithDefault(pars[3].Trim(), eOnOff.NA);

                        if (telu.SetAIS(output, ais))
                            change = true;

                        int idleCode = Utilities.ConvertWithDefault(pars[4], 0);
                        if (telu.SetIdleCode(output, idleCode))
                            change = true;
                    }

                    // Twelve or more fields also apply CRC4, the Sa bits and the SSM bit, matching
                    // the twelve values `SendTELUBitsE1` writes.
                    if (pars.Length > 11)  //only E1
                    {
                        eOnOff lCRC4Mode = Utilities.ConvertWithDefault(pars[5].Trim(), eOnOff.NA);

                        if (telu.SetCRC4(output, lCRC4Mode))
                            change = true;

                        // Sa bits come from `pars[6]` to `pars[10]`; any field that does not
                        // convert stays `NA`.
                        for (int i = 0; i < 5; i++)
                        {
                            lSabits[i] = Utilities.ConvertWithDefault(pars[6 + i].Trim(), eOnOff.NA);
                        }
                        if (telu.SetSaBit(output, lSabits))
                            change = true;

                        // The SSM bit is passed as trimmed text without conversion.
                        string lSSMBit = pars[11].Trim();

                        if (telu.SetSSMBit(output, lSSMBit))
                            change = true;
                    }

                    // One refresh covers all setters, and it happens only if at least one of them
                    // returned true.
                    if (change)
                        SetUpdateView();
                }
                else
                {
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                }
            }
            else
            {
                // could not talk to the box
                SendCmdFailed(answer, message, rCmd);
            }

            return rCmd;
        }

        /// <summary>
        /// Routes a TELU write by exact, case-sensitive frequency type. Only `2048KHZ`, `E1` and
        /// `T1` are sent; any other text returns `ApplicationError` without contacting the device.
        /// </summary>
        public CmdResult SendTELUBitsConfig(int output, string freqType, string code = "NA", string frame = "NA", eOnOff ais = eOnOff.NA, int idleCode = 0, eOnOff crc4 = eOnOff.NA, List<eOnOff> sabit = null, string ssmbit = "NA")
        {
            // A missing Sa list becomes five `NA` entries, because the E1 path indexes entries 0
            // to 4.
            if (sabit == null)
                sabit = new List<eOnOff> { eOnOff.NA, eOnOff.NA, eOnOff.NA, eOnOff.NA, eOnOff.NA };

            // The T1 branch drops `crc4`, `sabit` and `ssmbit`, and the 2048KHZ branch uses only
            // `freqType`.
            if (freqType.Equals("2048KHZ"))
                return SendTELUBitsFreq(output, freqType);
            else if (freqType.Equals("E1"))
                return SendTELUBitsE1(output, freqType, code, frame, ais, idleCode, crc4, sabit, ssmbit);
            else if (freqType.Equals("T1"))
                return SendTELUBitsT1(output, freqType, code, frame, ais, idleCode);
            else
                return new CmdResult("Send TELU Bits Config", eResult.ApplicationError);
        }

        /// <summary>
        /// Sends only the frequency type and, once acknowledged, stores it, refreshing the view
        /// when `SetFreqType` returns true.
        /// </summary>
        private CmdResult SendTELUBitsFreq(int output, string freqType)
        {
            CmdResult rCmd = new CmdResult("Send TELU Bits Config", eResult.Success);
            string command = String.Format("TELU_BITS[{0}]({1})={2};", sessionId, output, freqType);
            string answer;

            if (comm.SendCmd(command, out answer, true, this.IsPolling))
            {
                SetLossOfCommunication(false);

                rCmd = Utilities.CheckAnswer(answer, StrMsg.Ok, rCmd);

                if (rCmd.ErrorCode == eResult.Success)
                {
                    if (mModel33xx.Telu.SetFreqType(output, freqType))
                        SetUpdateView();
                }
                else
                    AddDebugLog(Utilities.Format("{0}, {1}", command, answer), Environment.StackTrace);
            }
            else
            {
                // could not talk to the box
                SendCmdFailed(answer, command, rCmd);
            }

            return rCmd;
        }

        /// <summary>
        /// Sends every E1 setting in one command. After acknowledgement it applies all of them
        /// through the same setters as the read path, refreshing once if any returned true.
        /// </summary>
        private CmdResult SendTELUBitsE1(int output, string freqType, string code, string frame, eOnOff ais, int idleCode, eOnOff crc4, List<eOnOff> sabit, string ssmbit)
        {
            CmdResult rCmd = new CmdResult("Send TELU Bits Config", eResult.Success);

            // Indexes 0 to 4 are read, so `sabit` must hold at least five entries.
            string sa = String.Format("{0},{1},{2},{3},{4}", DeviceText.Of(sabit[0]), DeviceText.Of(sabit[1]), DeviceText.Of(sabit[2]), DeviceText.Of(sabit[3]), DeviceText.Of(sabit[4]));
            // The command lists twelve values after `=`: frequency type, code, frame, AIS, idle
            // code, CRC4, five Sa bits and the SSM bit. This lets `RetrieveTELUBitsConfig` take
            // its full path when the same layout is read back.
            string command = String.Format("TELU_BITS[{0}]({1})={2},{3},{4},{5},{6},{7},{8},{9};", 
                sessionId, output, freqType, code, frame, DeviceText.Of(ais), idleCode, DeviceText.Of(crc4), sa, ssmbit);

            string answer;

            if (comm.SendCmd(command, out answer, true, this.IsPolling))
            {
                SetLossOfCommunication(false);

                rCmd = Utilities.CheckAnswer(answer, StrMsg.Ok, rCmd);

                if (rCmd.ErrorCode == eResult.Success)
                {
                    TELU telu = mModel33xx.Telu;
                    bool change = false;

                    // SetCode, SetFrame, SetAIS, SetIdleCode, SetCRC4, SetSaBit, SetSSMBit
                    if (telu.SetFreqType(output, freqType))
                        change = true;
                    if (telu.SetCode(output, code))
                        change = true;
                    if (telu.SetFrame(output, frame))
                        change = true;
                    if (telu.SetAIS(output, ais))
                        change = true;
                    if (telu.SetIdleCode(output, idleCode))
                        change = true;
                    if (telu.SetCRC4(output, crc4))
                        change = true;
                    if (telu.SetSaBit(output, sabit))
                        change = true;
                    if (telu.SetSSMBit(output, ssmbit))
                        change = true;

                    if (change)
                        SetUpdateView();
                }
                else
                    AddDebugLog(Utilities.Format("{0}, {1}", command, answer), Environment.StackTrace);
            }
            else
            {
                // could not talk to the box
                SendCmdFailed(answer, command, rCmd);
            }

            return rCmd;
        }

        /// <summary>
        /// Sends the T1 subset of settings and, on acknowledgement, applies frequency type, code,
        /// frame, AIS and idle code, refreshing once if any setter returned true.
        /// </summary>
        private CmdResult SendTELUBitsT1(int output, string freqType, string code, string frame, eOnOff ais, int idleCode)
        {
            CmdResult rCmd = new CmdResult("Send TELU Bits Config", eResult.Success);
            // Five values follow `=`, the layout the read path handles with `pars[1]` to
            // `pars[4]`.
            string command = String.Format("TELU_BITS[{0}]({1})={2},{3},{4},{5},{6};",
                sessionId, output, freqType, code, frame, DeviceText.Of(ais), idleCode);

            string answer;

            if (comm.SendCmd(command, out answer, true, this.IsPolling))
            {
                SetLossOfCommunication(false);

                rCmd = Utilities.CheckAnswer(answer, StrMsg.Ok, rCmd);

                if (rCmd.ErrorCode == eResult.Success)
                {
                    TELU telu = mModel33xx.Telu;
                    bool change = false;

                    // SetCode, SetFrame, SetAIS, SetIdleCode
                    if (telu.SetFreqType(output, freqType))
                        change = true;
                    if (telu.SetCode(output, code))
                        change = true;
                    if (telu.SetFrame(output, frame))
                        change = true;
                    if (telu.SetAIS(output, ais))
                        change = true;
                    if (telu.SetIdleCode(output, idleCode))
                        change = true;

                    if (change)
                        SetUpdateView();
                }
                else
                    AddDebugLog(Utilities.Format("{0}, {1}", command, answer), Environment.StackTrace);
            }
            else
            {
                // could not talk to the box
                SendCmdFailed(answer, command, rCmd);
            }

            return rCmd;
        }


#endregion TELU Bits

#region SSM

        /// <summary>
        /// Reads the SSM mode and, when present, the two quality fields, then stores them on
        /// `mModel33xx.Telu`.
        /// </summary>
        public CmdResult RetrieveSSM()
        {
            CmdResult rCmd = new CmdResult("Retrieve SSM Mode", eResult.Success);
            string answer;
            string command = String.Format("SSM[{0}];", sessionId);

            if (comm.SendCmd(command, out answer, true, this.IsPolling))
            {
                SetLossOfCommunication(false);

                rCmd = Utilities.CheckAnswer(answer, "SSM", rCmd);

                if (rCmd.ErrorCode != eResult.Success)
                {
                    if (rCmd.ErrorCode == eResult.BadSyntax)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }


                    AddDebugLog(Utilities.Format("{0}, {1}", command, answer), Environment.StackTrace);
                    return rCmd;
                }

                string[] pars;
                Utilities.ParseAnswer(answer, out pars);

                if (pars != null && pars.Length >= 1)
                {
                    bool change = false;
                    TELU telu = mModel33xx.Telu;

                    // The mode field is trimmed and falls back to `NA` if it does not convert.
                    eOnOff status = Utilities.ConvertWithDefault(pars[0].Trim(), eOnOff.NA);
                    telu.SetSSMMode(status);

                    // Quality is applied only when both of its fields are present, and those
                    // fields are passed without trimming.
                    if (pars.Length >= 3)
                    {
                        telu.SetSSMQuality(pars[1], pars[2]);
                    }

                    // Unlike the TELU bits read, the setters' results are not consulted, so every
                    // reply with at least one field triggers a view refresh.
                    change = true;

                    if (change)
                        SetUpdateView();
                }
                else
                {
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                }
            }
            else
            {
                // could not talk to the box
                SendCmdFailed(answer, command, rCmd);
            }

            return rCmd;
        }

#endregion SSM
    }
}
