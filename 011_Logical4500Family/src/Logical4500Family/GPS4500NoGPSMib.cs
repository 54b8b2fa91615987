/*
 * Queries and configures a 4500-series device without GPS over a text command protocol, and copies
 * its replies into the shared Model. Each command method builds a request ending in ";", sends it
 * through comm.SendCmd with the current IsPolling flag, then clears IsPolling and sets or clears
 * loss of communication depending on whether an answer arrived. Answers are checked against the
 * expected reply, split into parameters, and translated into alarm history, alarm masks, LED,
 * input and oscillator state. The constructor hands this object to a PollingNoGps instance.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Linq;
using System.Globalization;
using CYMETRA;

// This class encompasses all 4500 Series with no GPS

namespace Logical4500Family
{
   /// <summary>
   /// Implements IGPS4500Mib on top of CommonMibV2 for devices without GPS, overriding the alarm,
   /// status and configuration commands with this device's reply formats.
   /// </summary>
   public class GPS4500NoGPSMib : CommonMibV2, IGPS4500Mib
   {
      #region Constructor

      public GPS4500NoGPSMib(eProcessorType procType, IModel model, ICMCom comm,
         eUserMode userMode, IDebugLog debugLog)
         : base(procType, model, comm, userMode, debugLog, null) //including SNMP class => null
      {
         // Records the name of the assembly holding this class in AsmName.
         AsmName = Assembly.GetExecutingAssembly().GetName().Name;
         // Creates a PollingNoGps for this instance and the same debug log.
         polling = new PollingNoGps(this, debugLog);
      }

      #endregion

      #region ICommonMib interface

      // tells how the module will be named
      public override string GetSupportedFamilyString()
      {
         return "GPS 4500";
      }

      public override string GetDetectedFamilyString()
      {
         // Reports "4501" only when moduleFamily is GPS4500; every other family is reported as
         // "4500".
         if (moduleFamily == eModuleFamily.GPS4500) return "4501";
         return "4500";
      }


      /// <summary>
      /// Sends "ALARM;" and rewrites all eleven alarm slots (0 to 10) in Model.AlarmHistory. A
      /// reply of "N" clears every slot; otherwise each listed 1-based number n sets slot n-1 and
      /// the remaining slots are cleared. Example: a reply listing 3 and 7 sets slots 2 and 6 and
      /// clears slots 0, 1, 3, 4, 5, 7, 8, 9 and 10.
      /// </summary>
      public override CmdResult RetrieveAlarms()
      {
         CmdResult retRes = new CmdResult("Retrieve Alarms", eResult.Ok);
         string answer;
         string reqstr =
            "ALARM" +
            ";";

         // A false return means no answer was received, which is handled as a timeout in the else
         // branch.
         if (comm.SendCmd(reqstr, out answer, true, IsPolling))
         {
            // IsPolling is reset after every exchange, whether or not an answer arrived, so the
            // flag affects only the command that was just sent.
            IsPolling = false;
            SetLossOfCommunication(false);
            retRes = Utilities.CheckAnswer(answer, "ALARM", retRes);
            if (retRes.ErrorCode != eResult.Ok)
            {
               if (retRes.ErrorCode == eResult.SyntaxError)
               {
                  // On a syntax error the method waits 500 ms and then flushes the port,
                  // discarding whatever is left in it before the next command is sent.
                  Thread.Sleep(500);
                  comm.FlushPort();
               }
               AddDebugLog(Utilities.Format("{0}, {1}", reqstr, answer), Environment.StackTrace);
               return retRes;
            }

            string[] parameters;
            // ParseAnswer splits the reply into parameters; if parsing fails, the result becomes
            // SyntaxError and the model is left unchanged.
            if (Utilities.ParseAnswer(answer, out parameters) == false)
            {
               AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
               retRes.ErrorCode = eResult.SyntaxError;
               return retRes;
            }
            int nPar = parameters.Length;


            // reset AlarmHistory
            if (parameters[0] == "N")
            {
               // "N" means no active alarms, so all eleven slots are cleared explicitly.
               Model.AlarmHistory.ClearAlarm(0);
               Model.AlarmHistory.ClearAlarm(1);
               Model.AlarmHistory.ClearAlarm(2);
               Model.AlarmHistory.ClearAlarm(3);
               Model.AlarmHistory.ClearAlarm(4);
               Model.AlarmHistory.ClearAlarm(5);
               Model.AlarmHistory.ClearAlarm(6);
               Model.AlarmHistory.ClearAlarm(7);
               Model.AlarmHistory.ClearAlarm(8);
               Model.AlarmHistory.ClearAlarm(9);
               Model.AlarmHistory.ClearAlarm(10);
            }
            else
            {
               int alarmNumber;
               var setAlarms = new List<int>();
               for (int i = 0; i < nPar; i++)
               {
                  // A parameter that cannot be converted is logged and skipped; because it is not
                  // added to setAlarms, its slot is cleared by the second loop.
                  if (MibConvert.ConvertToInt(parameters[i], out alarmNumber))
                  {
                     // Alarm numbers are 1-based in the reply and 0-based in AlarmHistory.
                     Model.AlarmHistory.SetAlarm(alarmNumber - 1);
                     setAlarms.Add(alarmNumber - 1);
                  }
                  else AddDebugLog(Utilities.Format("Cannot convert Alarm Number ({0})", parameters[i]),
                     Environment.StackTrace);
               }

               // clear all other Alarms
               for (int i = 0; i < 11; i++)
               {
                  // setAlarms holds the slots set from this reply, so only the others are cleared.
                  // A number listed twice is harmless because Contains simply finds it again.
                  if (setAlarms.Contains(i) == false)
                  {
                     Model.AlarmHistory.ClearAlarm(i);
                  }
               }
            }
         }
         else
         {
            IsPolling = false;
            // With no answer, the model is left as it was, the result is Timeout and loss of
            // communication is set.
            AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
            retRes.ErrorCode = eResult.Timeout;
            SetLossOfCommunication(true);
         }
         return retRes;
      }

      /// <summary>
      /// Sends "ALARM_MASK;" (the enum name of eCmd.ALARM_MASK) and sets all eleven mask entries.
      /// Alarms listed in the reply are stored as Off and all others as On; "N" stores On for every
      /// entry. Example: a reply listing 2 and 11 stores Off at indices 1 and 10 and On everywhere
      /// else.
      /// </summary>
      public override CmdResult RetrieveAlarmMask()
      {
         CmdResult retRes = new CmdResult("Retrieve Alarm Mask", eResult.Ok);
         string answer;
         string reqstr =
            Enum.GetName(typeof(eCmd), eCmd.ALARM_MASK) +
            ";";

         if (comm.SendCmd(reqstr, out answer, true, IsPolling))
         {
            IsPolling = false;
            SetLossOfCommunication(false);
            // The reply must match the same command name that was sent.
            retRes = Utilities.CheckAnswer(answer, Enum.GetName(typeof(eCmd), eCmd.ALARM_MASK), retRes);
            if (retRes.ErrorCode != eResult.Ok)
            {
               if (retRes.ErrorCode == eResult.SyntaxError)
               {
                  Thread.Sleep(500);
                  comm.FlushPort();
               }
               AddDebugLog(Utilities.Format("{0}, {1}", reqstr, answer), Environment.StackTrace);
               return retRes;
            }

            string[] parameters;
            if (Utilities.ParseAnswer(answer, out parameters) == false)
            {
               AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
               retRes.ErrorCode = eResult.SyntaxError;
               return retRes;
            }
            int nPar = parameters.Length;

            var masked = new List<int>();
            // When the first parameter is "N", masked stays empty, so the loop below stores On for
            // every entry.
            if (parameters[0] != "N")
            {
               int alarmNumber;
               for (int i = 0; i < nPar; i++)
               {
                  // The 1-based number from the reply becomes a 0-based index; a value that cannot
                  // be converted is logged and that alarm falls back to On.
                  if (MibConvert.ConvertToInt(parameters[i], out alarmNumber)) masked.Add(alarmNumber - 1);
                  else AddDebugLog(Utilities.Format("Cannot convert Alarm Mask Number ({0})", parameters[i]),
                     Environment.StackTrace);
               }
            }

            for (int i = 0; i < 11; i++)
            {
               if (masked.Contains(i))
               {
                  Model.SetAlarmMask(i, eOnOff.Off);
               }
               else
               {
                  Model.SetAlarmMask(i, eOnOff.On);
               }
            }
         }
         else
         {
            IsPolling = false;
            AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
            retRes.ErrorCode = eResult.Timeout;
            SetLossOfCommunication(true);
         }
         return retRes;
      }

      /// <summary>
      /// Builds "ALARM_MASK=" followed by the comma-separated 1-based numbers of the entries set to
      /// Off, or "N" if there are none. Example: Off at indices 0 and 4 produces "ALARM_MASK=1,5;".
      /// The mask needs at least 11 entries, and only the first 11 are used.
      /// </summary>
      public override CmdResult SendAlarmMask(eOnOff[] mask)
      {
         CmdResult retRes = new CmdResult("Send Alarm Mask", eResult.Ok);

         // A null or short mask is rejected before anything is sent.
         if ((mask == null) || (mask.Length < 11))
         {
            AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
            retRes.ErrorCode = eResult.ParamError;
            return retRes;
         }

         string answer;

         string reqstr =
            Enum.GetName(typeof(eCmd), eCmd.ALARM_MASK) +
            "=";

         // empty stays true until the first Off entry, so no comma goes before the first number,
         // and it decides whether "N" is appended.
         bool empty = true;
         for (int i = 0; i < 11; i++)
         {
            if (mask[i] == eOnOff.Off)
            {
               if (empty == false) reqstr += ",";
               else empty = false;
               reqstr += (i + 1).ToString(CultureInfo.InvariantCulture);
            }
            else if ((mask[i] != eOnOff.Off) && (mask[i] != eOnOff.On))
            {
               // A value that is neither On nor Off stops the method with ParamError before any
               // command is sent, and the partly built string is discarded.
               AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
               retRes.ErrorCode = eResult.ParamError;

               return retRes;
            }
         }
         if (empty)
         {
            reqstr += "N";
         }
         reqstr += ";";

         if (comm.SendCmd(reqstr, out answer, true, IsPolling))
         {
            IsPolling = false;
            SetLossOfCommunication(false);
            // The device confirms with StrMsg.Ok rather than echoing the command name.
            retRes = Utilities.CheckAnswer(answer, StrMsg.Ok, retRes);
            if (retRes.ErrorCode == eResult.Ok)
            {
               // The Model mask is updated only after the device accepts the change, so a
               // rejection or timeout leaves the previous mask in place.
               for (int i = 0; i < 11; i++)
               {
                  Model.SetAlarmMask(i, mask[i]);
               }
            }
            else
            {
               AddDebugLog(Utilities.Format("{0}, {1}", reqstr, answer), Environment.StackTrace);
            }
         }
         else
         {
            IsPolling = false;
            AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
            retRes.ErrorCode = eResult.Timeout;
            SetLossOfCommunication(true);
         }
         return retRes;
      }

      public override CmdResult RetrieveStatus()
      {
         // "STATUS;"              (0)-ledstate, (1)-iostatus, (2)-input, (3)-workmode  [asynch]
         CmdResult retRes = new CmdResult("Retrieve Status", eResult.Ok);
         string answer;
         string reqstr =
            Enum.GetName(typeof(eCmd), eCmd.STATUS) +
            ";";

         // The reply must carry at least four parameters; with fewer, a message is logged and the
         // method still returns Ok without touching the model.
         if (comm.SendCmd(reqstr, out answer, true, IsPolling))
         {
            IsPolling = false;
            SetLossOfCommunication(false);
            retRes = Utilities.CheckAnswer(answer, Enum.GetName(typeof(eCmd), eCmd.STATUS), retRes);
            if (retRes.ErrorCode != eResult.Ok)
            {
               if (retRes.ErrorCode == eResult.SyntaxError)
               {
                  Thread.Sleep(500);
                  comm.FlushPort();
               }
               AddDebugLog(Utilities.Format("{0}, {1}", reqstr, answer), Environment.StackTrace);
               return retRes;
            }


            string[] parameters;
            if (Utilities.ParseAnswer(answer, out parameters) == false)
            {
               AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
               retRes.ErrorCode = eResult.SyntaxError;
               return retRes;
            }

            if (parameters.Length >= 4)
            {
               // The Model setters return true when a value changed; SetUpdateView is called once
               // at the end, and only if at least one of them reported a change.
               bool anyChange = false;

               // (0)-ledstate
               eLedState led;
               // Codes "0" to "7" map to LED states, with "0" meaning OffUnequipped. Any other
               // code is logged and stored as Off, which is a different value from OffUnequipped.
               if (parameters[0] == "0") led = eLedState.OffUnequipped;
               else if (parameters[0] == "1") led = eLedState.IN_BLUE;
               else if (parameters[0] == "2") led = eLedState.IN_RED;
               else if (parameters[0] == "3") led = eLedState.OUT_BLUE;
               else if (parameters[0] == "4") led = eLedState.OUT_RED;
               else if (parameters[0] == "5") led = eLedState.INOUT_BLUE;
               else if (parameters[0] == "6") led = eLedState.INOUT_RED;
               else if (parameters[0] == "7") led = eLedState.BLINK;
               else
               {
                  AddDebugLog(Utilities.Format("Invalid Led State ({0})", parameters[0]), Environment.StackTrace);
                  led = eLedState.Off;
               }
               // The decoded state is applied to the single LED LEDOA.
               if (Model.SetLedState((int)eLeds.LEDOA, led))
               {
                  anyChange = true;
               }


               // (1)-ioopstate
               if (parameters[1] == "A")
               {
                  // "A" sets the input to ActivityDetected and "O" sets it to OK; both also set
                  // the input's administrative state to AS_IS.
                  if (Model.InOut.SetInputOpState((int)eInputIndex.IN, eInputOpState.ActivityDetected))
                  {
                     anyChange = true;
                  }
                  if (Model.InOut.SetInputAdmState((int)eInputIndex.IN, eAdmState.AS_IS))
                  {
                     anyChange = true;
                  }
               }
               else if (parameters[1] == "O")
               {
                  if (Model.InOut.SetInputOpState((int)eInputIndex.IN, eInputOpState.OK))
                  {
                     anyChange = true;
                  }
                  if (Model.InOut.SetInputAdmState((int)eInputIndex.IN, eAdmState.AS_IS))
                  {
                     anyChange = true;
                  }
               }
               else
               {
                  // Any other input code sets the input to Not_Equipped and leaves its
                  // administrative state unchanged.
                  AddDebugLog(Utilities.Format("Invalid Input Opstate ({0})", parameters[1]), Environment.StackTrace);
                  if (Model.InOut.SetInputOpState((int)eInputIndex.IN, eInputOpState.Not_Equipped))
                  {
                     anyChange = true;
                  }
               }

               // (2)-input frequency
               // No info about the input. therefore we don't change it.

               // (3)-work mode
               eOperatingMode opmode;
               // The letters I, W, F, T, H and S map to operating modes; any other letter is
               // logged and stored as Off.
               if (parameters[3] == "I") opmode = eOperatingMode.Initialising;
               else if (parameters[3] == "W") opmode = eOperatingMode.Warmup;
               else if (parameters[3] == "F") opmode = eOperatingMode.Fast;
               else if (parameters[3] == "T") opmode = eOperatingMode.TrackingPhaseLocking;
               else if (parameters[3] == "H") opmode = eOperatingMode.Holdover;
               else if (parameters[3] == "S") opmode = eOperatingMode.SelfTest;
               else
               {
                  AddDebugLog(Utilities.Format("Invalid Operating Mode ({0})", parameters[3]), Environment.StackTrace);
                  opmode = eOperatingMode.Off;
               }
               if (Model.OCX.SetOperatingMode(opmode))
               {
                  anyChange = true;
               }

               if (anyChange)
               {
                  SetUpdateView();
               }
            }
            else
            {
               // In this case the result stays Ok, so callers only see the problem in the debug
               // log.
               AddDebugLog("Invalid number of parameter in response", Environment.StackTrace);
            }
         }
         else
         {
            IsPolling = false;
            AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
            retRes.ErrorCode = eResult.Timeout;
            SetLossOfCommunication(true);
         }
         return retRes;
      }

      /// <summary>
      /// Sends "CONF;" and stores the user tau, the real tau and the user operating mode in
      /// Model.OCX. At least three parameters are required; with fewer, a message is logged and Ok
      /// is returned.
      /// </summary>
      public override CmdResult RetrieveConfiguration()
      {
         //(0)-tau user,	(1)-tau real (in 0.1 ppb), (2)-user working mode, "CONF;"
         CmdResult retRes = new CmdResult("Retrieve Configuration", eResult.Ok);
         string answer;
         string reqstr =
            Enum.GetName(typeof(eCmd), eCmd.CONF) +
            ";";

         if (comm.SendCmd(reqstr, out answer, true, IsPolling))
         {
            IsPolling = false;
            SetLossOfCommunication(false);
            retRes = Utilities.CheckAnswer(answer, Enum.GetName(typeof(eCmd), eCmd.CONF), retRes);
            if (retRes.ErrorCode != eResult.Ok)
            {
               if (retRes.ErrorCode == eResult.SyntaxError)
               {
                  Thread.Sleep(500);
                  comm.FlushPort();
               }
               AddDebugLog(Utilities.Format("{0}, {1}", reqstr, answer), Environment.StackTrace);
               return retRes;
            }

            string[] parameters;
            if (Utilities.ParseAnswer(answer, out parameters) == false)
            {
               AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
               retRes.ErrorCode = eResult.SyntaxError;
               return retRes;
            }

            if (parameters.Length >= 3)
            {
               int tau;
               // (0)-set user tau
               if (MibConvert.ConvertToInt(parameters[0], out tau))
               {
                  Model.OCX.SetTauUser(tau);
               }
               else
               {
                  AddDebugLog(Utilities.Format("Cannot convert Tau User ({0})", parameters[0]), Environment.StackTrace);
                  Model.OCX.SetTauUser(0);
               }

               // (1)-set tau real
               if (MibConvert.ConvertToInt(parameters[1], out tau))
               {
                  // The real tau is stored exactly as received, with no unit scaling.
                  Model.OCX.SetTauReal(tau);
               }
               else
               {
                  AddDebugLog(Utilities.Format("Cannot convert Real Tau ({0})", parameters[1]), Environment.StackTrace);
                  Model.OCX.SetTauReal(0);
               }

               // (2)-work mode
               if (parameters[2] == "A") Model.OCX.SetOperatingModeUser(eOperatingMode.Automatic);
               else if (parameters[2] == "H") Model.OCX.SetOperatingModeUser(eOperatingMode.Holdover);
               else
               {
                  // Only "A" (Automatic) and "H" (Holdover) are recognised; anything else is
                  // logged and stored as Off. Unlike RetrieveStatus, these updates are not
                  // followed by a SetUpdateView call.
                  AddDebugLog(Utilities.Format("Invalid User Operating Mode ({0})", parameters[2]),
                     Environment.StackTrace);
                  Model.OCX.SetOperatingModeUser(eOperatingMode.Off);
               }
            }
            else
            {
               AddDebugLog("Invalid number of parameter in response", Environment.StackTrace);
            }
         }
         else
         {
            // A timeout leaves the stored configuration unchanged and sets loss of communication.
            IsPolling = false;
            AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
            retRes.ErrorCode = eResult.Timeout;
            SetLossOfCommunication(true);
         }
         return retRes;
      }
      #endregion
   }
}
