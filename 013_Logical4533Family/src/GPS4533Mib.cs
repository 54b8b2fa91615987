using System;
using System.Reflection;
using System.Threading;

using CYMETRA;


namespace Logical4533Family
{
    /// <summary>
    /// Controller for one device family. Each retrieve sends a text command, checks that the reply
    /// echoes the command name, parses its fields into the model and reports timeouts as a loss of
    /// communication.
    /// </summary>
    public class GPS4533Mib: CommonMib, IGPS4533Mib
    {
    // ****************************************************************
    #region ...     Constructor and Overrides                               ...

    public GPS4533Mib(IModel model, ICMCom comm, eUserMode userMode, IDebugLog debugLog) :
        base(eProcessorType.Amd_133_Mhz, model, comm, userMode, debugLog)
    {
        // AsmName is taken from the assembly running this code, so it names this family's module,
        // not the caller's.
        AsmName = Assembly.GetExecutingAssembly().GetName().Name;
        // Polling is created last, after the base constructor has set up comm and the model it
        // relies on.
        polling = new Polling(this, debugLog);
    }


    //-----------------------------------------------------------------
    public override string GetSupportedFamilyString()
    {
        return "GPS 4533";
    }

    //-----------------------------------------------------------------
    public override string GetDetectedFamilyString()
    {
        return "4533";
    }

    #endregion  // Constructor and Overrides


    // ****************************************************************
    #region ...     Retrieve                                                ...

    //--- Retrieve Alarm Mask ----------------------------------------
    //                                      Index/LogicalName
    // 0    - Start Up & Warm Up 
    // 1    - Holdover 
    // 2    - Tracked with ...
    // 3    - Output Signal Fault
    // 4    - Output Squelched
    // 5    - GPS Timing 
    // 6    - GPS Antenna Fault 
    // 7    - Retiming Input Fail 
    // 8    - Retiming Bypass Active
    // 9    - Slip Error Rate Exceeded
    // 10   - Retiming Slip Overflow
    // 11   - Retiming Output Failure

    //-----------------------------------------------------------------
    public override CmdResult RetrieveAlarmMask()
    {
        CmdResult result = new CmdResult("Retrieve Alarm Mask", eResult.OK);

        String answer;
        String cmdStr = "ALARM_MASK;";
        String[] param = null;

        // initial use, normal polling(low) or high polling
        if (comm.SendCmd(cmdStr, out answer, true, IsPolling))
        {
            // Polling is cleared after every send, success or timeout, so the flag only affects
            // the one command that follows its setting.
            IsPolling = false;
            SetLossOfCommunication(false); 

            result = Utilities.CheckAnswer(answer, "ALARM_MASK", result);
            if (result.ErrorCode != eResult.OK)
            {
                // After a syntax error the port is given half a second and then flushed, so
                // leftover bytes from a garbled reply do not get mixed into the next command's
                // answer.
                if ( result.ErrorCode==eResult.SYNTAX_ERROR )
                {
                    Thread.Sleep(500);
                    comm.FlushPort();
                }

                AddDebugLog(Utilities.Format("{0}, {1}", cmdStr, answer), System.Environment.StackTrace);
                return result;                
            }

            if (!Utilities.ParseAnswer(answer, out param))
            {
                AddDebugLog(StrMsg.SyntaxError, System.Environment.StackTrace);
                result.ErrorCode = eResult.SYNTAX_ERROR;
                return result;
            }

            // One model entry is set per field received, so a reply with more or fewer than twelve
            // fields changes that many indexes; an empty reply is only logged, and the result
            // stays OK.
            if (param != null && param.Length > 0 )
            {
                for (int i = 0; i < param.Length; i++)
                {
                    // A "0" on the wire means the alarm is enabled (ON) and any other value means
                    // disabled (OFF), the reverse of the alarm state codes.
                    if (param[i] == "0")
                    {
                        Model.SetAlarmMask(i, eOnOff.ON);
                    }
                    else
                    {
                        Model.SetAlarmMask(i, eOnOff.OFF);
                    }    
                }
            }
            else
            {
                AddDebugLog("Invalid number of parameter in response", System.Environment.StackTrace);
            }
        }
        else
        {
            IsPolling = false;
            AddDebugLog(StrMsg.Timeout, System.Environment.StackTrace);
            result.ErrorCode = eResult.COMMUNICATION_ERROR;

            SetLossOfCommunication(true); 
        }

        return result;
    }

    #endregion  // Retrieve


    // ****************************************************************
    #region ...     Send                                            ...

    //--- Send Alarm Mask ------------------------------------------------
    //                                  Enabled     Disabled
    // 0    - Start Up & Warm Up        0           1
    // 1    - Holdover                  0           1
    // 2    - Tracked with ...          0           1
    // 3    - Output Signal Fault       0           1
    // 4    - Output Squelched          0           1
    // 5    - GPS Timing                0           1
    // 6    - GPS Antenna Fault         0           1
    // 7    - Retiming Input Fail       0           1
    // 8    - Retiming Bypass Active    0           1
    // 9    - Slip Error Rate Exceeded  0           1
    // 10   - Retiming Slip Overflow    0           1
    // 11   - Retiming Output Failure   0           1

    //-----------------------------------------------------------------
    public override CmdResult SendAlarmMask(eOnOff[] mask)
    {
        CmdResult result = new CmdResult("Send Alarm Mask", eResult.OK);

        // check parameter
        if ( mask==null || mask.Length < 12 )
        {
            AddDebugLog(StrMsg.ParamError, System.Environment.StackTrace);
            result.ErrorCode = eResult.INVALID_PARAMETER;
            return result;
        }

        String answer;
        String[] str = new String[12];
        // The whole mask is checked before anything is sent; a single value other than ON or OFF
        // aborts the command with nothing written to the device.
        for (int i=0; i<12; i++)
        {
            if (mask[i] == eOnOff.ON)
            {
                // Enabled is sent as "0" and disabled as "1", matching the mapping used when the
                // mask is read back.
                str[i] = "0";
            }
            else if (mask[i] == eOnOff.OFF)
            {
                str[i] = "1";
            }
            else   // invalid parameter
            {
                AddDebugLog(StrMsg.ParamError, System.Environment.StackTrace);
                result.ErrorCode = eResult.INVALID_PARAMETER;
                return result;
            }
        }

        String cmdStr = Utilities.Format("ALARM_MASK={0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11};",
                                    str[0], str[1], str[2], str[3], str[4], str[5],
                                    str[6], str[7], str[8], str[9], str[10], str[11]);

        if (comm.SendCmd(cmdStr, out answer, true, IsPolling))
        {
            IsPolling = false;
            SetLossOfCommunication(false); 

            // A set command is answered with the plain OK reply rather than an echo of the command
            // name.
            result = Utilities.CheckAnswer(answer, StrMsg.Ok, result);

            // The model is updated only after the device acknowledges, so the shown mask never
            // gets ahead of the device.
            if (result.ErrorCode == eResult.OK)
            {
                for (int i = 0; i < 12; i++)
                {
                    Model.SetAlarmMask(i, mask[i]);
                }
            }
            else
            {
                AddDebugLog(Utilities.Format("{0}, {1}", cmdStr, answer), System.Environment.StackTrace);
            }
        }
        else
        {
            IsPolling = false;
            AddDebugLog(StrMsg.Timeout, System.Environment.StackTrace);
            result.ErrorCode = eResult.COMMUNICATION_ERROR;

            SetLossOfCommunication(true); 
        }

        return result;
    }

    #endregion  // Send


    #region     ... Retrieving items...

    //--- Retrieve Alarm -----------------------------------------------
    //                                     Alarm       Cleared
    // 0    - Start Up & Warm Up           1           0
    // 1    - Holdover                     1           0
    // 2    - Tracked with ...             1           0
    // 3    - Output Signal Fault          1           0
    // 4    - Output Squelched             1           0
    // 5    - GPS Timing                   1           0
    // 6    - GPS Antenna Fault            1           0
    // 7    - Retiming Input Fail          1           0
    // 8    - Retiming Bypass Active       1           0
    // 9    - Slip Error Rate Exceeded     1           0
    // 10   - Retiming Slip Overflow       1           0
    // 11   - Retiming Output Failure      1           0

    //-----------------------------------------------------------------
    public override CmdResult RetrieveAlarms()
    {
        CmdResult result = new CmdResult("Retrieve Alarms", eResult.OK);

        String answer;
        String cmdStr = "ALARM;";
        String[] param = null;
        
        if (comm.SendCmd(cmdStr, out answer, true, IsPolling))
        {
            IsPolling = false;
            SetLossOfCommunication(false); 

            result = Utilities.CheckAnswer(answer, "ALARM", result);
            if (result.ErrorCode != eResult.OK)
            {
                if ( result.ErrorCode==eResult.SYNTAX_ERROR )
                {
                    Thread.Sleep(500);
                    comm.FlushPort();
                }

                AddDebugLog(Utilities.Format("{0}, {1}", cmdStr, answer), System.Environment.StackTrace);
                return result;                
            }

            if (!Utilities.ParseAnswer(answer, out param))
            {
                AddDebugLog(StrMsg.SyntaxError, System.Environment.StackTrace);
                result.ErrorCode = eResult.SYNTAX_ERROR;
                return result;
            }

            // Fewer than twelve fields leaves every alarm as it was and only logs; the result
            // stays OK.
            if (param != null && param.Length >= 12 )
            {
                // 0    - Start Up & Warm Up 
                if (param[0] == "1")
                {
                    // Alarm keys are passed as the enum's hash code, which for an enum is its
                    // underlying integer value.
                    Model.AlarmHistory.SetAlarm(eAlarmKey4533.START_UP_WARM_UP_KEY.GetHashCode());
                }
                else
                {
                    Model.AlarmHistory.ClearAlarm(eAlarmKey4533.START_UP_WARM_UP_KEY.GetHashCode());
                }

                // 1    - Holdover 
                if (param[1] == "1")
                {
                    Model.AlarmHistory.SetAlarm(eAlarmKey4533.HOLDOVER_KEY.GetHashCode());
                }
                else
                {
                    Model.AlarmHistory.ClearAlarm(eAlarmKey4533.HOLDOVER_KEY.GetHashCode());
                }

                // 2    - Tracked with ...
                if (param[2] == "1")
                {
                    Model.AlarmHistory.SetAlarm(eAlarmKey4533.TRACKED_FAST_KEY.GetHashCode());
                }
                else
                {
                    Model.AlarmHistory.ClearAlarm(eAlarmKey4533.TRACKED_FAST_KEY.GetHashCode());
                }

                // 3    - Output Signal Fault
                if (param[3] == "1")
                {
                    Model.AlarmHistory.SetAlarm(eAlarmKey4533.OUTPUT_SIGNAL_FAULT_KEY.GetHashCode());
                }
                else
                {
                    Model.AlarmHistory.ClearAlarm(eAlarmKey4533.OUTPUT_SIGNAL_FAULT_KEY.GetHashCode());
                }

                // 4    - Output Squelched
                if (param[4] == "1")
                {
                    Model.AlarmHistory.SetAlarm(eAlarmKey4533.OUTPUT_SQUELCHED_KEY.GetHashCode());
                }
                else
                {
                    Model.AlarmHistory.ClearAlarm(eAlarmKey4533.OUTPUT_SQUELCHED_KEY.GetHashCode());
                }

                // 5    - GPS Timing 
                if (param[5] == "1")
                {
                    Model.AlarmHistory.SetAlarm(eAlarmKey4533.GPS_TIMING_KEY.GetHashCode());
                }
                else
                {
                    Model.AlarmHistory.ClearAlarm(eAlarmKey4533.GPS_TIMING_KEY.GetHashCode());
                }

                // 6    - GPS Antenna Fault 
                if (param[6] == "1")
                {
                    Model.AlarmHistory.SetAlarm(eAlarmKey4533.GPS_ANTENNA_FAULT_KEY.GetHashCode());
                }
                else
                {
                    Model.AlarmHistory.ClearAlarm(eAlarmKey4533.GPS_ANTENNA_FAULT_KEY.GetHashCode());
                }

                // 7    - Retiming Input Fail
                if (param[7] == "1")
                {
                    Model.AlarmHistory.SetAlarm(eAlarmKey4533.RETIMING_INPUT_FAILURE_KEY.GetHashCode());
                }
                else
                {
                    Model.AlarmHistory.ClearAlarm(eAlarmKey4533.RETIMING_INPUT_FAILURE_KEY.GetHashCode());
                }

                // 8    - Retiming Bypass Active
                if (param[8] == "1")
                {
                    Model.AlarmHistory.SetAlarm(eAlarmKey4533.RETIMING_BYPASS_ACTIVE_KEY.GetHashCode());
                }
                else
                {
                    Model.AlarmHistory.ClearAlarm(eAlarmKey4533.RETIMING_BYPASS_ACTIVE_KEY.GetHashCode());
                }

                // 9    - Slip Error Rate Exceeded
                if (param[9] == "1")
                {
                    Model.AlarmHistory.SetAlarm(eAlarmKey4533.SLIP_ERROR_RATE_EXCEEDED_KEY.GetHashCode());
                }
                else
                {
                    Model.AlarmHistory.ClearAlarm(eAlarmKey4533.SLIP_ERROR_RATE_EXCEEDED_KEY.GetHashCode());
                }

                // 10   - Retiming Slip Overflow
                if (param[10] == "1")
                {
                    Model.AlarmHistory.SetAlarm(eAlarmKey4533.RETIMING_SLIP_OVERFLOW_KEY.GetHashCode());
                }
                else
                {
                    Model.AlarmHistory.ClearAlarm(eAlarmKey4533.RETIMING_SLIP_OVERFLOW_KEY.GetHashCode());
                }

                // 11   - Retiming Output Failure
                if (param[11] == "1")
                {
                    Model.AlarmHistory.SetAlarm(eAlarmKey4533.RETIMING_OUTPUT_FAILURE_KEY.GetHashCode());
                }
                else
                {
                    Model.AlarmHistory.ClearAlarm(eAlarmKey4533.RETIMING_OUTPUT_FAILURE_KEY.GetHashCode());
                }
            }
            else
            {
                AddDebugLog("Invalid number of parameter in response", System.Environment.StackTrace);
            }
        }
        else
        {
            IsPolling = false;
            AddDebugLog(StrMsg.Timeout, System.Environment.StackTrace);
            result.ErrorCode = eResult.COMMUNICATION_ERROR;

            SetLossOfCommunication(true); 
        }

        return result;
    }
    
    
    //--- Retrieve Configuration ------------------------------------------
    //  Configuration Retrieving Item   LogicalName (Value)
    //  User/System Timing Constant     CONF.0 (Integer)
    //  Real Time Constant              CONF.1 (Integer)
    //  Operating Mode                  CONF.2 (A//H)
    //  Initialization Mode             CONF.3 (I/W/F/T/H/S)
    //  UTC Timing Offset               CONF.4 (+-HH:MN)
    //  PPS Cable Delay                 CONF.5 (Integer, ns)
    //  PPS User Offset                 CONF.6 (Integer, ns)
    //-----------------------------------------------------------------

    //-----------------------------------------------------------------
    public override CmdResult RetrieveConfiguration()
    {
        CmdResult result = new CmdResult("Retrieve Configuration", eResult.OK);

        String answer;
        String cmdStr = "CONF;";
        String[] param = null;
        Boolean needUpdateView;
        int value = 0, hour = 0;
        eOperatingMode mode;
        int pos;
        String hourStr, minuteStr;

        if (comm.SendCmd(cmdStr, out answer, true, IsPolling))
        {
            IsPolling = false;
            SetLossOfCommunication(false); 

            result = Utilities.CheckAnswer(answer, "CONF", result);
            if (result.ErrorCode != eResult.OK)
            {
                if ( result.ErrorCode==eResult.SYNTAX_ERROR )
                {
                    Thread.Sleep(500);
                    comm.FlushPort();
                }

                AddDebugLog(Utilities.Format("{0}, {1}", cmdStr, answer), System.Environment.StackTrace);
                return result;
            }

            if (!Utilities.ParseAnswer(answer, out param))
            {
                AddDebugLog(StrMsg.SyntaxError, System.Environment.StackTrace);
                result.ErrorCode = eResult.SYNTAX_ERROR;
                return result;
            }

            // Replies with fewer than seven fields are only logged; the result stays OK and the
            // model is left untouched.
            if (param != null && param.Length >= 7 )
            {
                // Set when any setter reports a change; the view is refreshed once at the end, not
                // once per field.
                needUpdateView = false;

                // CONF.0
                if (MibConvert.ConvertToInt(param[0], out value))
                {
                    if (Model.OCX.SetTauUser(value))
                    {
                        needUpdateView = true;
                    }
                }
                else
                {
                    AddDebugLog(Utilities.Format("Cannot convert User Tau ({0})", param[0]), System.Environment.StackTrace);
                }

                // CONF.1
                if (MibConvert.ConvertToInt(param[1], out value))
                {
                    if (Model.OCX.SetTauReal(value))
                    {
                        needUpdateView = true;
                    }
                }
                else
                {
                    AddDebugLog(Utilities.Format("Cannot convert Real Tau ({0})", param[1]), System.Environment.StackTrace);
                }

                // CONF.2
                if (param[2] == "A")
                {
                    mode = eOperatingMode.AUTO;
                }
                else if (param[2] == "H")
                {
                    mode = eOperatingMode.HOLDOVER;
                }
                else
                {
                    AddDebugLog(Utilities.Format("Invalid User Operating Mode ({0})", param[2]), System.Environment.StackTrace);
                    // An unknown mode letter is still written to the model as IDLE, so the shown
                    // mode never keeps a stale value.
                    mode = eOperatingMode.IDLE;
                }
                if (Model.OCX.SetOperatingModeUser(mode))
                {
                    needUpdateView = true;
                }
            
                // CONF.3
                if (param[3] == "I")
                {
                    mode = eOperatingMode.AUTO_STARTUP;
                }
                else if (param[3] == "W")
                {
                    mode = eOperatingMode.WARM_UP;
                }
                else if (param[3] == "F")
                {
                    mode = eOperatingMode.FAST_TRACKING;
                }
                else if (param[3] == "T")
                {
                    mode = eOperatingMode.TRACKING;
                }
                else if (param[3] == "H")
                {
                    mode = eOperatingMode.HOLDOVER;
                }
                else if (param[3] == "S")
                {
                    mode = eOperatingMode.START_UP;
                }
                else
                {
                    AddDebugLog(Utilities.Format("Invalid Operating Mode ({0})", param[3]), System.Environment.StackTrace);
                    mode = eOperatingMode.IDLE;
                }
                if (Model.OCX.SetOperatingMode(mode))
                {
                    needUpdateView = true;

                    // The HBSQ update runs only when the mode actually changed and the new mode is
                    // holdover.
                    if (Model.OCX.OperatingMode == eOperatingMode.HOLDOVER)
                    {
                        Model.OCX.UpdateHBSQ();
                    }
                }


                // CONF.4
                if (param[4].Length > 0 && param[4].Substring(0, 1) == "+")
                {
                    Model.GPS.SetUTCOffsetPositive(true);
                }
                else
                {
                    Model.GPS.SetUTCOffsetPositive(false);
                }

                pos = param[4].IndexOf(":", StringComparison.Ordinal);
                if (pos == -1)
                {
                    Model.GPS.SetUTCOffsetHour(0);
                }
                else
                {
                    // The hour starts at index 1, which assumes a sign character at index 0; a
                    // field without a sign loses its first digit.
                    hourStr = param[4].Substring(1, pos - 1);
                    if (!MibConvert.ConvertToInt(hourStr, out hour))
                    {
                        AddDebugLog(Utilities.Format("Cannot convert Hour of UTC Offset ({0})", hourStr), System.Environment.StackTrace);
                        Model.GPS.SetUTCOffsetHour(0);
                    }
                    else
                    {
                        Model.GPS.SetUTCOffsetHour(hour);
                    }
                }

                // When no colon is found, pos is -1, so the whole field, sign included, is parsed
                // as minutes; with "+05:30" pos is 3, the hour is "05" and the minutes are "30".
                minuteStr = param[4].Substring(pos + 1, param[4].Length - (pos + 1));
                // The hour variable is reused for the minutes; its earlier value is no longer
                // needed at this point.
                if (!MibConvert.ConvertToInt(minuteStr, out hour))
                {
                    AddDebugLog(Utilities.Format("Cannot convert Minute of UTC Offset ({0})", minuteStr), System.Environment.StackTrace);
                    Model.GPS.SetUTCOffsetMinute(0);
                }
                else
                {
                    Model.GPS.SetUTCOffsetMinute(hour);
                }


                // CONF.5
                if (MibConvert.ConvertToInt(param[5], out value))
                {
                    if (Model.GPS.SetPPSCableDelay(value))
                    {
                        needUpdateView = true;
                    }
                }
                else
                {
                    AddDebugLog(Utilities.Format("Cannot convert PPS Cable Delay ({0})", param[5]), System.Environment.StackTrace);
                }

                // CONF.6
                if (MibConvert.ConvertToInt(param[6], out value))
                {
                    if (Model.GPS.SetPPSUserOffset(value))
                    {
                        needUpdateView = true;
                    }
                }
                else
                {
                    AddDebugLog(Utilities.Format("Cannot convert PPS User Offset ({0})", param[6]), System.Environment.StackTrace);
                }

                if (needUpdateView)
                {
                    SetUpdateView();
                }
            }
            else
            {              
                AddDebugLog("Invalid number of parameter in response", System.Environment.StackTrace);
            }
        }
        else
        {
            IsPolling = false;
            AddDebugLog(StrMsg.Timeout, System.Environment.StackTrace);
            result.ErrorCode = eResult.COMMUNICATION_ERROR;

            SetLossOfCommunication(true); 
        }

        return result;
    }



    //--- Retrieve Status ------------------------------------------
    //  Status Retrieving Item          LogicalName (Value)
    //  LED State                       STATUS.0
    //  External Input                  STATUS.1 (A/S/D/O/W)
    //-----------------------------------------------------------------

    //-----------------------------------------------------------------
    public override CmdResult RetrieveStatus()
    {
        CmdResult result = new CmdResult("Retrieve Status", eResult.OK);

        String answer;
        String cmdStr = "STATUS;";
        String[] param = null;
        Boolean needUpdateView;
        eLedState stateLed;
        Boolean bResult;
        eInputOpState opState = eInputOpState.NORMAL;

        if (comm.SendCmd(cmdStr, out answer, true, IsPolling))
        {
            IsPolling = false;
            SetLossOfCommunication(false); 

            result = Utilities.CheckAnswer(answer, "STATUS", result);
            if (result.ErrorCode != eResult.OK)
            {
                if ( result.ErrorCode==eResult.SYNTAX_ERROR )
                {
                    Thread.Sleep(500);
                    comm.FlushPort();
                }

                AddDebugLog(Utilities.Format("{0}, {1}", cmdStr, answer), System.Environment.StackTrace);
                return result;
            }

            if (!Utilities.ParseAnswer(answer, out param))
            {
                AddDebugLog(StrMsg.SyntaxError, System.Environment.StackTrace);
                result.ErrorCode = eResult.SYNTAX_ERROR;
                return result;
            }

            if (param != null && param.Length >= 2)
            {
                needUpdateView = false;

                // STATUS.0
                if (param[0] == "0")
                {
                    stateLed = eLedState.GREEN;
                }
                else if (param[0] == "1")
                {
                    stateLed = eLedState.ORANGE;
                }
                else if (param[0] == "2")
                {
                    stateLed = eLedState.RED;
                }
                else if (param[0] == "3")
                {
                    stateLed = eLedState.GREEN_FLASH;
                }
                else if (param[0] == "4")
                {
                    stateLed = eLedState.ORANGE_FLASH;
                }
                else if (param[0] == "5")
                {
                    stateLed = eLedState.RED_FLASH;
                }
                else
                {
                    AddDebugLog(Utilities.Format("Invalid Led State ({0})", param[0]), System.Environment.StackTrace);
                    stateLed = eLedState.UNKNOWN;
                }
                // An unknown code is still stored as UNKNOWN on LED 0, so a bad reply is visible
                // instead of keeping the old colour.
                if (Model.SetLedState(0, stateLed))
                {
                    needUpdateView = true;
                }

                // STATUS.1
                if (param[1] == "D")
                {
                    if (Model.InOut.SetInputOpState(1, eInputOpState.NORMAL))
                    {
                        needUpdateView = true;
                    }
                    if (Model.InOut.SetInputAdmState(1, eAdmState.OFF))
                    {
                        needUpdateView = true;
                    }
                }
                else if (param[1] == "A")
                {
                    if (Model.InOut.SetInputOpState(1, eInputOpState.DEGRADED))
                    {
                        needUpdateView = true;
                    }
                    if (Model.InOut.SetInputAdmState(1, eAdmState.ON))
                    {
                        needUpdateView = true;
                    }
                }
                else if (param[1] == "W")
                {
                    if (Model.InOut.SetInputOpState(1, eInputOpState.WTR))
                    {
                        needUpdateView = true;
                    }
                    if (Model.InOut.SetInputAdmState(1, eAdmState.ON))
                    {
                        needUpdateView = true;
                    }
                }
                else if (param[1] == "O")
                {
                    // The previous state must be read before it is overwritten: only a move from
                    // WTR to normal triggers the WTR refresh below.
                    bResult = false;
                    Model.InOut.GetInputOpState(1, out opState);
                    if (opState == eInputOpState.WTR)
                    {
                        bResult = true;
                    }

                    if (Model.InOut.SetInputOpState(1, eInputOpState.NORMAL))
                    {
                        needUpdateView = true;
                        // The WTR refresh runs only when the setter reports a change and the input
                        // was in WTR before, so an input that was already normal causes no
                        // refresh.
                        if (bResult)
                        {
                            Model.InOut.UpdateWTR();
                        }
                    }

                    if (Model.InOut.SetInputAdmState(1, eAdmState.ON))
                    {
                        needUpdateView = true;
                    }
                }
                else if (param[1] == "S")
                {
                    if (Model.InOut.SetInputOpState(1, eInputOpState.BAD))
                    {
                        needUpdateView = true;
                    }
                    if (Model.InOut.SetInputAdmState(1, eAdmState.ON))
                    {
                        needUpdateView = true;
                    }
                }
                else
                {
                    // An unknown code sets only the operating state; the administrative state is
                    // left as it was.
                    AddDebugLog(Utilities.Format("Invalid Input Opstate ({0})", param[1]), System.Environment.StackTrace);
                    if (Model.InOut.SetInputOpState(1, eInputOpState.INVALID))
                    {
                        needUpdateView = true;
                    }
                }

                if (needUpdateView)
                {
                    SetUpdateView();
                }
            }
            else
            {
                AddDebugLog("Invalid number of parameter in response", System.Environment.StackTrace);
            }
        }
        else
        {
            IsPolling = false;
            AddDebugLog(StrMsg.Timeout, System.Environment.StackTrace);
            result.ErrorCode = eResult.COMMUNICATION_ERROR;

            SetLossOfCommunication(true); 
        }

        return result;
    }

    //--- Retrieve WTR ------------------------------------------
    //  WTR Retrieving Item             LogicalName (Value)
    //  Wait to Restore Time            WTR.0 (Integer, sec)
    //  Remaining Wait to Restore Time  WTR.1 (Integer, sec)
    //-----------------------------------------------------------------

    //-----------------------------------------------------------------
    public override CmdResult RetrieveWTR()
    {
        CmdResult result = new CmdResult("Retrieve Wait to Restore Time", eResult.OK);

        String answer;
        String cmdStr = "WTR;";
        String[] param = null;
        Boolean needUpdateView;
        int[] value = new int[2];

        if (comm.SendCmd(cmdStr, out answer, true, IsPolling))
        {
            IsPolling = false;
            SetLossOfCommunication(false); 

            result = Utilities.CheckAnswer(answer, "WTR", result);
            if (result.ErrorCode != eResult.OK)
            {
                if ( result.ErrorCode==eResult.SYNTAX_ERROR )
                {
                    Thread.Sleep(500);
                    comm.FlushPort();
                }

                AddDebugLog(Utilities.Format("{0}, {1}", cmdStr, answer), System.Environment.StackTrace);
                return result;
            }

            if (!Utilities.ParseAnswer(answer, out param))
            {
                AddDebugLog(StrMsg.SyntaxError, System.Environment.StackTrace);
                result.ErrorCode = eResult.SYNTAX_ERROR;
                return result;
            }

            if (param != null && param.Length >= 2)
            {
                needUpdateView = false;

                // WTR.0
                if (MibConvert.ConvertToInt(param[0], out value[0]))
                {
                    // The device reports WTR.0 in units ten times smaller than the model stores,
                    // so it is scaled by 10 before storing; a reply of 30 is stored as 300.
                    value[0] = value[0] * 10;
                    if (Model.InOut.SetWTR(value[0]))
                    {
                        needUpdateView = true;
                    }
                }
                else
                {
                    AddDebugLog(Utilities.Format("Cannot convert WTR ({0})", param[0]), System.Environment.StackTrace);
                }

                // WTR.1
                if (MibConvert.ConvertToInt(param[1], out value[1]))
                {
                    // The remaining time uses the same scale as WTR.0, so a reply of 12 is stored
                    // as 120; both values must stay scaled alike or the remaining time will not
                    // match the total.
                    value[1] = value[1] * 10;
                    if (Model.InOut.SetRemainingWtr(1, value[1]))
                    {
                        needUpdateView = true;
                    }
                }
                else
                {
                    AddDebugLog(Utilities.Format("Cannot convert remaining WTR ({0})", param[1]), System.Environment.StackTrace);
                }

                // The WTR refresh runs once, after both values are stored, so it sees the new
                // total and the new remaining time together; it is skipped when neither setter
                // reports a change.
                if (needUpdateView)
                {
                    Model.InOut.UpdateWTR();
                }
            }
            else
            {
                AddDebugLog("Invalid number of parameter in response", System.Environment.StackTrace);
            }
        }
        else
        {
            IsPolling = false;
            AddDebugLog(StrMsg.Timeout, System.Environment.StackTrace);
            result.ErrorCode = eResult.COMMUNICATION_ERROR;

            SetLossOfCommunication(true); 
        }

        return result;
    }
    #endregion
}
}
