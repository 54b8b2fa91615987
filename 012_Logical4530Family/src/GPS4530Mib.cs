using System;
using System.Reflection;
using System.Threading;
using CYMETRA;


namespace Logical4530Family
{
    /// <summary>
    /// Driver for the GPS 4530 family. Each retrieve method sends one text command, validates the
    /// echoed keyword, and then copies the parsed fields into the shared model.
    /// </summary>
    public class GPS4530Mib : CommonMib, IGPS4530Mib
    {
        public GPS4530Mib(IModel model, ICMCom comm, eUserMode userMode, IDebugLog debugLog ) 
            : base( eProcessorType.POSIX_NONE, model, comm, userMode, debugLog )
        {
            // AsmName records this plug-in's own assembly name, taken from the running assembly
            // rather than a literal.
            AsmName = Assembly.GetExecutingAssembly().GetName().Name;
            cmdDescription = new CmdDescription();
            polling = new Polling( this, debugLog );
        }

        public override string GetSupportedFamilyString()
        {
            // The supported and detected family strings differ: "GPS 4530" is the display name,
            // while "4530" is the form matched during detection.
            return "GPS 4530";
        }

        public override string GetDetectedFamilyString()
        {
            return "4530";
        }

        public override CmdResult RetrieveAlarmMask()
        {
            CmdResult cmdRet = new CmdResult("Retrieve Alarm Mask", eResult.cmOK);
            string response;
            string cmd = "ALARM_MASK;";
            string[] str = null;

            // A failed send is treated as a timeout and flags loss of communication; any answered
            // command clears that flag again.
            if ( !comm.SendCmd(cmd, out response, true, IsPolling) )
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdRet.ErrorCode = eResult.cmERR_TIMEOUT;
                SetLossOfCommunication(true);
                return cmdRet;
            }
            // IsPolling is cleared after every send, whether it succeeds or times out, so the flag
            // covers only the next single command. A caller polling again must set it again.
            IsPolling = false;
            SetLossOfCommunication(false);

            cmdRet = Utilities.CheckAnswer(response, "ALARM_MASK", cmdRet);
            if (cmdRet.ErrorCode != eResult.cmOK)
            {
                if (cmdRet.ErrorCode == eResult.cmERR_RESP)
                {
                    // After an unexpected reply, the wait lets any late bytes of that reply arrive
                    // so the flush discards them. Otherwise the next command could read them as
                    // its own answer. Other error codes skip the flush.
                    Thread.Sleep(500);      // delay 500
                    comm.FlushPort();
                }
                AddDebugLog(Utilities.Format("{0}, {1}", cmd, response), Environment.StackTrace);
                return cmdRet;
            }

            if (!Utilities.ParseAnswer(response, out str))
            {
                AddDebugLog("ParseAnswer failed", Environment.StackTrace);
                return cmdRet;
            }
            if (str.Length != 0)
            {
                for (int i = 0; i < str.Length; i++)
                {
                    // Only "0" maps to ON; every other token, including an empty one, is stored as
                    // OFF. One model entry is written per field, so the number of indexes set
                    // follows the length of the response rather than a fixed count.
                    if (str[i] == "0")
                    {
                        Model.SetAlarmMask(i, eOnOff.eONOFF_ON );
                    }
                    else
                    {
                        Model.SetAlarmMask(i, eOnOff.eONOFF_OFF );
                    }
                }
            }
            else
            {
                AddDebugLog("Invalid number of parameter in response", Environment.StackTrace);
            }
            return cmdRet;
        }

        public override CmdResult SendAlarmMask( eOnOff[] mask )
        {
            CmdResult cmdRet = new CmdResult("Send Alarm Mask", eResult.cmOK );
            string response;
            string[] maskTable = new string[7];
            
            // Check the input parameter
            if (mask == null || mask.Length < 7)
            {
                AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                cmdRet.ErrorCode = eResult.cmERR_PARAM;
                return cmdRet;
            }
            // Fill the data table
            for (int i = 0; i < 7; i++)
            {
                if (mask[i] == eOnOff.eONOFF_ON)
                {
                    // The device uses inverted polarity: "0" enables an alarm and "1" masks it.
                    // RetrieveAlarmMask applies the same mapping in reverse, so change both
                    // together.
                    maskTable[i] = "0";
                }
                else if (mask[i] == eOnOff.eONOFF_OFF)
                {
                    maskTable[i] = "1";
                }
                else
                {
                    // An eOnOff value other than ON or OFF stops the method before anything is
                    // sent, so the device never gets a partly built mask. Unlike the length check
                    // above, this path writes no debug log.
                    cmdRet.ErrorCode = eResult.cmERR_PARAM;
                    return cmdRet;
                }
            }


            // The command always carries exactly seven fields, so entries of mask beyond index 6
            // are ignored and never reach the device or the model.
            string cmd = Utilities.Format("ALARM_MASK={0},{1},{2},{3},{4},{5},{6};",
                maskTable[0], maskTable[1], maskTable[2], maskTable[3], maskTable[4], maskTable[5], maskTable[6]);
            if ( !comm.SendCmd(cmd, out response, true, IsPolling) )
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdRet.ErrorCode = eResult.cmERR_TIMEOUT;
                SetLossOfCommunication(true);
                return cmdRet;
            }
            IsPolling = false;
            SetLossOfCommunication(false);

            cmdRet = Utilities.CheckAnswer(response, StrMsg.Ok, cmdRet);
            if (cmdRet.ErrorCode == eResult.cmOK)
            {
                // The model is written only after the device confirms the command, so a timeout or
                // rejected reply leaves the console showing the previous mask.
                for (int i = 0; i < 7; i++)
                {
                    Model.SetAlarmMask(i, mask[i] );
                }
            }
            else
            {
                AddDebugLog(Utilities.Format("{0}, {1}", cmd, response), Environment.StackTrace);
            }
            return cmdRet;
        }

        public override CmdResult RetrieveAlarms()
        {
            CmdResult cmdRet = new CmdResult("Retrieve Alarms", eResult.cmOK);
            string response;
            string cmd = "ALARM;";
            string[] str = null;

            if ( !comm.SendCmd(cmd, out response, true, IsPolling) )
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdRet.ErrorCode = eResult.cmERR_TIMEOUT;
                SetLossOfCommunication(true);
                return cmdRet;
            }
            IsPolling = false;
            SetLossOfCommunication(false);

            cmdRet = Utilities.CheckAnswer(response, "ALARM", cmdRet);
            if (cmdRet.ErrorCode != eResult.cmOK)
            {
                if (cmdRet.ErrorCode == eResult.cmERR_RESP)
                {
                    Thread.Sleep(500);      // delay 500
                    comm.FlushPort();
                }
                AddDebugLog(Utilities.Format("{0}, {1}", cmd, response), Environment.StackTrace);
                return cmdRet;
            }

            if (!Utilities.ParseAnswer(response, out str))
            {
                AddDebugLog("ParseAnswer failed", Environment.StackTrace);
                return cmdRet;
            }
            // The field order is fixed: warm-up, holdover, fast track, output fault, squelch, GPS
            // timing, antenna fault. Only "1" raises an alarm; any other token clears it. Extra
            // fields are ignored, and fewer than seven leave every alarm unchanged.
            if (str.Length >= 7)
            {
                if (str[0] == "1")
                {
                    // The alarm history is keyed by the enum's hash code, which for an enum is its
                    // underlying integer value.
                    Model.AlarmHistory.SetAlarm(eAlarmKey4530.START_UP_WARM_UP_KEY.GetHashCode());
                }
                else
                {
                    Model.AlarmHistory.ClearAlarm(eAlarmKey4530.START_UP_WARM_UP_KEY.GetHashCode());
                }

                if (str[1] == "1")
                {
                    Model.AlarmHistory.SetAlarm(eAlarmKey4530.HOLDOVER_KEY.GetHashCode());
                }
                else
                {
                    Model.AlarmHistory.ClearAlarm(eAlarmKey4530.HOLDOVER_KEY.GetHashCode());
                }

                if (str[2] == "1")
                {
                    Model.AlarmHistory.SetAlarm(eAlarmKey4530.TRACKED_FAST_KEY.GetHashCode());
                }
                else
                {
                    Model.AlarmHistory.ClearAlarm(eAlarmKey4530.TRACKED_FAST_KEY.GetHashCode());
                }

                if (str[3] == "1")
                {
                    Model.AlarmHistory.SetAlarm(eAlarmKey4530.OUTPUT_SIGNAL_FAULT_KEY.GetHashCode());
                }
                else
                {
                    Model.AlarmHistory.ClearAlarm(eAlarmKey4530.OUTPUT_SIGNAL_FAULT_KEY.GetHashCode());
                }

                if (str[4] == "1")
                {
                    Model.AlarmHistory.SetAlarm(eAlarmKey4530.OUTPUT_SQUELCHED_KEY.GetHashCode());
                }
                else
                {
                    Model.AlarmHistory.ClearAlarm(eAlarmKey4530.OUTPUT_SQUELCHED_KEY.GetHashCode());
                }

                if (str[5] == "1")
                {
                    Model.AlarmHistory.SetAlarm(eAlarmKey4530.GPS_TIMING_KEY.GetHashCode());
                }
                else
                {
                    Model.AlarmHistory.ClearAlarm(eAlarmKey4530.GPS_TIMING_KEY.GetHashCode());
                }

                if (str[6] == "1")
                {
                    Model.AlarmHistory.SetAlarm(eAlarmKey4530.GPS_ANTENNA_FAULT_KEY.GetHashCode());
                }
                else
                {
                    Model.AlarmHistory.ClearAlarm(eAlarmKey4530.GPS_ANTENNA_FAULT_KEY.GetHashCode());
                }
            }
            else
            {
                AddDebugLog("Invalid number of parameter in response", Environment.StackTrace);
            }
            return cmdRet;
        }

        public override CmdResult RetrieveConfiguration()
        {
            CmdResult cmdRet = new CmdResult("Retrieve Configuration", eResult.cmOK);
            string response;
            string cmd = "CONF;";
            string[] str = null;
            string minute;
            bool update;
            int tmpInt = 0;

            if ( !comm.SendCmd(cmd, out response, true, IsPolling) )
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdRet.ErrorCode = eResult.cmERR_TIMEOUT;
                SetLossOfCommunication(true);
                return cmdRet;
            }
            IsPolling = false;
            SetLossOfCommunication(false);

            cmdRet = Utilities.CheckAnswer( response, "CONF", cmdRet );
            if ( cmdRet.ErrorCode != eResult.cmOK )
            {
                if ( cmdRet.ErrorCode == eResult.cmERR_RESP )
                {
                    Thread.Sleep(500);      // delay 500
                    comm.FlushPort();
                }
                AddDebugLog( Utilities.Format( "{0}, {1}", cmd, response ), Environment.StackTrace );
                return cmdRet;
            }

            if ( !Utilities.ParseAnswer( response, out str ) )
            {
                AddDebugLog( "ParseAnswer failed", Environment.StackTrace );
                return cmdRet;
            }
            // A reply with fewer than seven fields changes nothing in the model. Only the first
            // seven fields are read.
            if ( str.Length >= 7 )
            {
                // Set user tau
                update = false;
                if (MibConvert.ConvertToInt(str[0], out tmpInt))
                {
                    if (Model.OCX.SetTauUser(tmpInt))
                    {
                        update = true;
                    }
                }
                else
                {
                    AddDebugLog(Utilities.Format("Cannot convert User Tau ({0})", str[0]), Environment.StackTrace);
                }

                // Set real tau
                if (MibConvert.ConvertToInt(str[1], out tmpInt))
                {
                    if (Model.OCX.SetTauReal(tmpInt))
                    {
                        update = true;
                    }
                }
                else
                {
                    AddDebugLog(Utilities.Format("Cannot convert Real Tau ({0})", str[1]), Environment.StackTrace);
                }

                // Set user operating mode
                eOperatingMode eUserOperatingMode;
                if (str[2] == "A")
                {
                    eUserOperatingMode = eOperatingMode.eOPMODE_AUTOMATIC;
                }
                else if (str[2] == "H")
                {
                    eUserOperatingMode = eOperatingMode.eOPMODE_HOLDOVER;
                }
                else
                {
                    AddDebugLog(Utilities.Format("Invalid User Operating Mode ({0})", str[2]), Environment.StackTrace);
                    // An unknown mode letter is still written to the model as NA, so the console
                    // shows an unknown state instead of a stale one.
                    eUserOperatingMode = eOperatingMode.eOPMODE_NA;
                }
                if (Model.OCX.SetOperatingModeUser(eUserOperatingMode))
                {
                    update = true;
                }

                // Set operating mode
                eOperatingMode eOpMode;
                if (str[3] == "I")
                {
                    eOpMode = eOperatingMode.eOPMODE_INITIALIZATION;
                }
                else if (str[3] == "W")
                {
                    eOpMode = eOperatingMode.eOPMODE_WARM_UP;
                }
                else if (str[3] == "F")
                {
                    eOpMode = eOperatingMode.eOPMODE_FAST_TRACK;
                }
                else if (str[3] == "T")
                {
                    eOpMode = eOperatingMode.eOPMODE_FULL_TRACK;
                }
                else if (str[3] == "H")
                {
                    eOpMode = eOperatingMode.eOPMODE_HOLDOVER;
                }
                else if (str[3] == "S")
                {
                    eOpMode = eOperatingMode.eOPMODE_SELF_TUNE;
                }
                else
                {
                    AddDebugLog(Utilities.Format("Invalid Operating Mode ({0})", str[3]), Environment.StackTrace);
                    // As with the user mode, an unrecognised letter stores NA rather than keeping
                    // the previous mode.
                    eOpMode = eOperatingMode.eOPMODE_NA;
                }
                if (Model.OCX.SetOperatingMode(eOpMode))
                {
                    update = true;
                }

                // UTC Offset
                if (str[4].Length > 0 && str[4].Substring(0, 1) == "+")
                {
                    Model.GPS.SetUTCOffsetPositive(true);
                }
                else
                {
                    Model.GPS.SetUTCOffsetPositive(false);
                }

                int index = str[4].IndexOf(":", StringComparison.Ordinal);
                if (index == -1)
                {
                    Model.GPS.SetUTCOffsetHour(0);
                }
                else
                {
                    // The hour text starts at index 1 on the assumption that the first character
                    // is a sign. For example, "-03:00" yields "03".
                    string hour = str[4].Substring(1, index - 1);
                    if (!MibConvert.ConvertToInt(hour, out tmpInt))
                    {
                        AddDebugLog(Utilities.Format("Cannot convert Hour of UTC offset ({0})", hour), Environment.StackTrace);
                        Model.GPS.SetUTCOffsetHour(0);
                    }
                    else
                    {
                        Model.GPS.SetUTCOffsetHour(tmpInt);
                    }
                }
                // When there is no colon, index is -1 and the whole field is passed to the minute
                // conversion, while the hour was already forced to 0.
                minute = str[4].Substring(index + 1, str[4].Length - (index + 1));
                if (!MibConvert.ConvertToInt(minute, out tmpInt))
                {
                    AddDebugLog(Utilities.Format("Cannot convert Minute of UTC offset ({0})", minute), Environment.StackTrace);
                    Model.GPS.SetUTCOffsetMinute(0);
                }
                else
                {
                    Model.GPS.SetUTCOffsetMinute(tmpInt);
                }

                // Set cable delay
                int value = 0;
                // The cable delay and the user offset share value. Each conversion result is used
                // only when that conversion succeeds.
                if (MibConvert.ConvertToInt(str[5], out value))
                {
                    if (Model.GPS.SetPPSCableDelay(value))
                    {
                        update = true;
                    }
                }
                else
                {
                    AddDebugLog(Utilities.Format("Cannot convert PPS Cable Delay ({0})", str[5]), Environment.StackTrace);
                }

                // Set user offset
                if (MibConvert.ConvertToInt(str[6], out value))
                {
                    if (Model.GPS.SetPPSUserOffset(value))
                    {
                        update = true;
                    }
                }
                else
                {
                    AddDebugLog(Utilities.Format("Cannot convert PPS User Offset ({0})", str[6]), Environment.StackTrace);
                }

                // Update view
                if (update)
                {
                    SetUpdateView();
                }
            }
            else
            {
                AddDebugLog( "Invalid number of parameter in response", Environment.StackTrace );
            }
            return cmdRet;
        }

        public override CmdResult RetrieveStatus()
        {
            CmdResult cmdRet = new CmdResult("Retrieve Status", eResult.cmOK);
            string response;
            string cmd = "STATUS;";
            string[] str = null;

            if ( !comm.SendCmd(cmd, out response, true, IsPolling ) )
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdRet.ErrorCode = eResult.cmERR_TIMEOUT;
                SetLossOfCommunication(true);
                return cmdRet;
            }
            IsPolling = false;
            SetLossOfCommunication(false);

            cmdRet = Utilities.CheckAnswer(response, "STATUS", cmdRet);
            if (cmdRet.ErrorCode != eResult.cmOK)
            {
                if (cmdRet.ErrorCode == eResult.cmERR_RESP)
                {
                    Thread.Sleep(500);              // delay 500
                    comm.FlushPort();
                }
                AddDebugLog(Utilities.Format("{0}, {1}", cmd, response), Environment.StackTrace);
                return cmdRet;
            }

            if (!Utilities.ParseAnswer(response, out str))
            {
                AddDebugLog("ParseAnswer failed", Environment.StackTrace);
                return cmdRet;
            }
            // Only the first two fields are used. A shorter reply leaves the LED and input state
            // unchanged.
            if (str.Length >= 2)
            {
                bool update = false;
                eLedState state;
                if (str[0] == "0")
                {
                    state = eLedState.eLedState_INITIALIZATION;
                }
                else if (str[0] == "1")
                {
                    state = eLedState.eLedState_WARM_UP;
                }
                else if (str[0] == "2")
                {
                    state = eLedState.eLedState_TRACKING;
                }
                else if (str[0] == "3")
                {
                    state = eLedState.eLedState_HOLDOVER;
                }
                else if (str[0] == "4")
                {
                    state = eLedState.eLedState_SELF_TUNE;
                }
                else if (str[0] == "5")
                {
                    state = eLedState.eLedState_UNLOCK;
                }
                else
                {
                    AddDebugLog(Utilities.Format("Invalid Led State ({0})", str[0]), Environment.StackTrace);
                    state = eLedState.eLedState_NA;
                }
                // The LED state is stored at index 0 and input state at index 1 below; the indexes
                // are fixed for this family. An unknown code stores NA.
                if (Model.SetLedState(0, state))
                {
                    update = true;
                }

                // This initial value is only a placeholder. It is read back only in the "O" branch
                // after GetInputOpState fills it.
                eInputOpState opState = eInputOpState.eInputOpState_DISABLED;
                if (str[1] == "D")
                {
                    if (Model.InOut.SetInputOpState(1, eInputOpState.eInputOpState_DISABLED ))
                    {
                        update = true;
                    }
                    if (Model.InOut.SetInputAdmState(1, eAdmState.eAdmState_DISABLED ))
                    {
                        update = true;
                    }
                }
                else if (str[1] == "A")
                {
                    if (Model.InOut.SetInputOpState(1, eInputOpState.eInputOpState_OK))
                    {
                        update = true;
                    }
                    if (Model.InOut.SetInputAdmState(1, eAdmState.eAdmState_ENABLED))
                    {
                        update = true;
                    }
                }
                else if (str[1] == "W")
                {
                    if (Model.InOut.SetInputOpState(1, eInputOpState.eInputOpState_WTR))
                    {
                        update = true;
                    }
                    if (Model.InOut.SetInputAdmState(1, eAdmState.eAdmState_ENABLED))
                    {
                        update = true;
                    }
                }
                else if (str[1] == "O")
                {
                    // Leaving the WTR state must restart the wait-to-restore bookkeeping. The
                    // previous state is sampled before it is overwritten, and the recalculation
                    // runs only when the state really changed.
                    bool recalculateWTR = false;
                    Model.InOut.GetInputOpState(1, out opState);
                    if (opState == eInputOpState.eInputOpState_WTR)
                    {
                        recalculateWTR = true;
                    }
                    if (Model.InOut.SetInputOpState(1, eInputOpState.eInputOpState_DISABLED ))
                    {
                        update = true;
                        if (recalculateWTR)
                        {
                            Model.InOut.UpdateWTR();
                        }
                    }
                    if (Model.InOut.SetInputAdmState(1, eAdmState.eAdmState_ENABLED))
                    {
                        update = true;
                    }
                }
                else if( str[1] == "S" )
                {
                    if ( Model.InOut.SetInputOpState(1, eInputOpState.eInputOpState_GPS_SIG_NOT_READY ))
                    {
                        update = true;
                    }
                    if (Model.InOut.SetInputAdmState(1, eAdmState.eAdmState_ENABLED))
                    {
                        update = true;
                    }
                }
                else
                {
                    // An unknown input code marks the input as ERROR but leaves its administrative
                    // state as it was.
                    AddDebugLog(Utilities.Format("Invalid Input Opstate ({0})", str[1]), Environment.StackTrace);
                    if (Model.InOut.SetInputOpState(1, eInputOpState.eInputOpState_ERROR))
                    {
                        update = true;
                    }
                }
                if (update)
                {
                    SetUpdateView();
                }
            }

            else
            {
                AddDebugLog("Invalid number of parameter in response", Environment.StackTrace);
            }
            return cmdRet;
        }

        public override CmdResult RetrieveWTR()
        {
            CmdResult cmdRet = new CmdResult("Retrieve Wait to Restore Time", eResult.cmOK);
            string response;
            string cmd = "WTR;";
            string[] str = null;
            bool update;
            int value = 0;
            int remainingWtr = 0;

            if ( !comm.SendCmd(cmd, out response, true, IsPolling) )
            {
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                cmdRet.ErrorCode = eResult.cmERR_TIMEOUT;
                SetLossOfCommunication(true);
                return cmdRet;
            }
            IsPolling = false;
            SetLossOfCommunication(false);

            cmdRet = Utilities.CheckAnswer(response, "WTR", cmdRet);
            if (cmdRet.ErrorCode != eResult.cmOK)
            {
                if (cmdRet.ErrorCode == eResult.cmERR_RESP)
                {
                    Thread.Sleep(500);      // delay 500
                    comm.FlushPort();
                }
                AddDebugLog(Utilities.Format("{0}, {1}", cmd, response), Environment.StackTrace);
                return cmdRet;
            }

            if (!Utilities.ParseAnswer(response, out str))
            {
                AddDebugLog("ParseAnswer failed", Environment.StackTrace);
                return cmdRet;
            }

            // Both values are parsed independently, so a bad first field does not block the update
            // of the remaining time.
            if (str.Length >= 2)
            {
                update = false;
                if (MibConvert.ConvertToInt(str[0], out value))
                {
                    // The device reports WTR in units ten times coarser than the model stores. For
                    // example, "30" is stored as 300. The remaining time below is scaled the
                    // same way.
                    value *= 10;
                    if (Model.InOut.SetWTR(value))
                    {
                        update = true;
                    }
                }
                else
                {
                    AddDebugLog(Utilities.Format("Cannot convert WTR ({0})", str[0]), Environment.StackTrace);
                }
                if (MibConvert.ConvertToInt(str[1], out remainingWtr))
                {
                    remainingWtr *= 10;
                    // The remaining time applies to input 1, the same input whose state
                    // RetrieveStatus maintains.
                    if (Model.InOut.SetRemainingWtr(1, remainingWtr))
                    {
                        update = true;
                    }
                }
                else
                {
                    AddDebugLog(Utilities.Format("Cannot convert remaining WTR ({0})", str[1]), Environment.StackTrace);
                }
                if (update)
                {
                    // A WTR change triggers the WTR recalculation instead of SetUpdateView as the
                    // other retrieve methods use.
                    Model.InOut.UpdateWTR();
                }
            }
            else
            {
                AddDebugLog("Invalid number of parameter in response", Environment.StackTrace);
            }
            
            return cmdRet;
        }
    }
}
