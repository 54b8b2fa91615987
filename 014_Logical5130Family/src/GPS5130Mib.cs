using System;
using System.Collections.Generic;
using System.Globalization;

using CYMETRA;

namespace Logical5130Family
{
  /// <summary>
  /// IGPS5130Mib interface
  /// </summary>
  public interface IGPS5130Mib : ICommonMib
  {
    /// <summary>
    /// Expose Alarm Mask Dialog box
    /// </summary>
    /// <returns>Result from Operation</returns>
    CmdResult ExposeAlarmMask();
                
    /// <summary>
    /// Retrieves the alarm mask.
    /// </summary>
    /// <returns>Result from Operation</returns>
    new CmdResult RetrieveAlarmMask();

    /// <summary>
    /// Sends the Alarm Mask.
    /// </summary>
    /// <param name="mask">
    /// Array with OnOff to indicate which alarms are masked,
    /// masking means the alarm is not indicated on LEDs and alarm relay 
    /// and is not reported to the controller.
    /// Alarms cannot be masked afterwards by analysing the stored parameters.
    /// Only off has to be analysed since in this case the others are on.
    /// Array index 0: Initialisation and warm-up alarm
    ///             1: Holdover alarm
    ///             2: Tracked Fast alarm
    ///             3: Ocxo Fail Alarm
    ///             4: OOL on Input Alarm
    ///             5: LOS on Input Alarm
    ///             6: AIS on Input Alarm
    ///             7: LFA on Input Alarm
    ///             8: ER on Input Alarm 
    /// </param>
    /// <returns>Result from Operation</returns>
    CmdResult SendAlarmMask(eOnOff[] mask);

    /// <summary>
    /// The production menus the production control is built on.
    /// </summary>
    ProductionMenus ProductionMenus { get; }
  }

  /// <summary>
  /// Class to represent and control the device
  /// </summary>
  public class GPS5130Mib : CommonMibV2, IGPS5130Mib
  {
    #region Constructor
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="model">Model object</param>
    /// <param name="comm">Object to communicate with device</param>
    /// <param name="userMode">User Mode object</param>
    /// <param name="debugLog">Help object to debug communication</param>
    public GPS5130Mib(IModel model, ICMCom comm, eUserMode userMode, IDebugLog debugLog)
      : base(eProcessorType.Type5, model, comm, userMode, debugLog, null)
    {
      // The executing assembly name is taken so the base class can tell this plug-in apart from
      // others.
      AsmName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
      this.polling = new Polling(this, debugLog);
      this.cmdDescription = new CmdDescription();
    }
    #endregion

    #region IMib
    #region Public-Methods
    /// <summary>
    /// Returns the expected Family-Strings
    /// </summary>
    /// <returns>Comma separated family string</returns>
    public override string GetSupportedFamilyString()
    {
      return "5130";
    }

    /// <summary>
    /// Returns the detected Family-Strings
    /// </summary>
    /// <returns>Comma separated family string</returns>
    public override string GetDetectedFamilyString()
    {
      return "5130";
    }

    /// <summary>
    /// Retrieves the alarms.
    /// </summary>
    /// <returns>Result from Operation</returns>
    public override CmdResult RetrieveAlarms()
    {
      CmdResult result = new CmdResult("Retrieve Alarms", eResult.Ok);
      string answer;
      string cmd = "ALARM;";
      string[] paramValue = null;
      List<int> alarmList;        // List to store number of alarms which are set
      int number = 0;

      // Try to send command to device
      if (comm.SendCmd(cmd, out answer, true, IsPolling))
      {
        // The polling flag covers only one exchange and is reset on both success and timeout.
        IsPolling = false;

        // Check answer and convert it into a result message
        SetLossOfCommunication(false);
        result = Utilities.CheckAnswer(answer, "ALARM", result);
        if (result.ErrorCode != eResult.Ok)
        {
          // After a syntax error the wait lets any remaining bytes arrive before flushing, so they
          // are not read as the answer to the next command.
          if (result.ErrorCode == eResult.SyntaxError)
          {
            // To create a delay to check and read garbage 
            System.Threading.Thread.Sleep(500);
            comm.FlushPort();
          }
          AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
          return result;
        }
        
        if (!Utilities.ParseAnswer(answer, out paramValue))
        {
          AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
          result.ErrorCode = eResult.SyntaxError;
          return result;
        }

        // A single "N" means no active alarms, so every listed alarm is cleared rather than parsed
        // as a number.
        if (paramValue[0] == "N")
        {  // no alarms
           // clear alarm history
          Model.AlarmHistory.ClearAlarm((int)eAlarms.Holdover);
          Model.AlarmHistory.ClearAlarm((int)eAlarms.PrimClkInvalid);
          Model.AlarmHistory.ClearAlarm((int)eAlarms.OcxoFailure);
          Model.AlarmHistory.ClearAlarm((int)eAlarms.OOLOnInput);
          Model.AlarmHistory.ClearAlarm((int)eAlarms.LOSOnInput);
          Model.AlarmHistory.ClearAlarm((int)eAlarms.AISOnInput);
          Model.AlarmHistory.ClearAlarm((int)eAlarms.LFAOnInput);
          Model.AlarmHistory.ClearAlarm((int)eAlarms.EROnInput);
          Model.AlarmHistory.ClearAlarm((int)eAlarms.InstallProblem);
        }
        else
        {
          // Alarms are coming...
          alarmList = new List<int>();

          // Convert string into an int value and set alarm accordingly
          for (int i = 0; i < paramValue.Length; i++)
          {
            if (MibConvert.ConvertToInt(paramValue[i], out number))
            {
              // The device numbers alarms from 1 and the history from 0; device alarm 3 is stored
              // at index 2.
              Model.AlarmHistory.SetAlarm(number - 1);
              alarmList.Add(number - 1);
            }
            else
            {
              // An unreadable entry is only logged; the other entries are still applied and that
              // alarm is then cleared by the loop below.
              AddDebugLog(Utilities.Format("Cannot convert Alarm Number ({0})", paramValue[i]), Environment.StackTrace);
            }
          }

          // Cleaer all alarms which are not active
          for (int i = 0; i < (int)eAlarms.MaxAlarms; ++i)
          {
            // Any alarm not in this reply is cleared, so the history always matches the latest
            // reply exactly rather than accumulating.
            if (!alarmList.Contains(i))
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
        result.ErrorCode = eResult.Timeout;
        // A missing answer marks the link as lost and reports a timeout; the alarm history is left
        // untouched.
        SetLossOfCommunication(true);
      }

      return result;
    }

    /// <summary>
    /// The production menus the production control is built on: the 5130 has none of its own.
    /// </summary>
    public ProductionMenus ProductionMenus
    {
      get { return new ProductionMenus(); }
    }

    /// <summary>
    /// Expose Alarm Mask Dialog box: opens the alarm mask window on this mib (it reads the mask
    /// when it loads).
    /// </summary>
    /// <returns>Result from Operation</returns>
    public CmdResult ExposeAlarmMask()
    {
      new AlarmMaskDetails(this).Show();
      return new CmdResult("Expose Alarm Mask", eResult.Ok);
    }

    /// <summary>
    /// Retrieves the alarm mask.
    /// </summary>
    /// <returns>Result from Operation</returns>
    public override CmdResult RetrieveAlarmMask()
    {
      CmdResult result = new CmdResult("Retrieve Alarm Mask", eResult.Ok);
      string answer;
      string cmd = "ALARM_MASK;";
      string[] paramValue = null;
      List<int> maskList;      // List to store value for alarm masks
      int number = 0;

      // Try to send command to device
      if (comm.SendCmd(cmd, out answer, true, IsPolling))
      {
        IsPolling = false;

        // Check answer and convert it into a result message
        SetLossOfCommunication(false);
        result = Utilities.CheckAnswer(answer, "ALARM_MASK", result);
        if (result.ErrorCode != eResult.Ok)
        {
          if (result.ErrorCode == eResult.SyntaxError)
          {
            // To create a delay to check and read garbage 
            System.Threading.Thread.Sleep(500);
            comm.FlushPort();
          }
          AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
          return result;
        }
        
        if (!Utilities.ParseAnswer(answer, out paramValue))
        {
          AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
          result.ErrorCode = eResult.SyntaxError;
          return result;
        }
   
        maskList = new List<int>();
        // "N" means nothing is masked; the list stays empty and every entry is then set to On.
        if (paramValue[0] != "N")
        {
          // Convert string into an int value and store it in a list
          for (int i = 0; i < paramValue.Length; i++)
          {
            if (MibConvert.ConvertToInt(paramValue[i], out number))
            {
              // Device mask numbers start at 1; mask number 2 becomes index 1, the holdover entry.
              maskList.Add(number - 1);
            }
            else
            {
              AddDebugLog(Utilities.Format("Cannot convert Alarm Mask Number ({0})", paramValue[i]), Environment.StackTrace);
            }
          }
        }

        // Clear alarm masks in model accordingly
        for (int i = 0; i < (int)eAlarmMask.MaxAlarmMaskEntries; i++)
        {
          // Every entry up to the mask count is rewritten, so entries absent from the reply are
          // set back to On and the model never keeps an old mask.
          if (maskList.Contains(i))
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
        result.ErrorCode = eResult.Timeout;
        SetLossOfCommunication(true);
      }

      return result;
    }

    /// <summary>
    /// Sends the Alarm Mask.
    /// </summary>
    /// <param name="mask">
    /// Array with OnOff to indicate which alarms are masked,
    /// masking means the alarm is not indicated on LEDs and alarm relay 
    /// and is not reported to the controller.
    /// Alarms cannot be masked afterwards by analysing the stored parameters.
    /// Only off has to be analysed since in this case the others are on.
    /// Array index 0: Initialisation and warm-up alarm
    ///             1: Holdover alarm
    ///             2: Tracked Fast alarm
    ///             3: Ocxo Fail Alarm
    ///             4: OOL on Input Alarm
    ///             5: LOS on Input Alarm
    ///             6: AIS on Input Alarm
    ///             7: LFA on Input Alarm
    ///             8: ER on Input Alarm 
    /// </param>
    /// <returns>Result from Operation</returns>
    public override CmdResult SendAlarmMask(eOnOff[] mask)
    {
      CmdResult result = new CmdResult("Send Alarm Mask", eResult.Ok);

      // A short array is rejected before any command is built, since every index below the mask
      // count is read.
      if (mask == null || mask.Length < (int)eAlarmMask.MaxAlarmMaskEntries)
      {
        AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
        result.ErrorCode = eResult.ParameterError;
        return result;
      }

      string answer;
      int i;
      string cmd = "ALARM_MASK=";
      bool noMask = true;

      // Only Off entries are listed; with entries 1 and 4 Off the command becomes
      // "ALARM_MASK=2,5;".
      for (i = 0; i < (int)eAlarmMask.MaxAlarmMaskEntries; i++)
      {
        if (mask[i] == eOnOff.Off)
        {
          // The comma is written before every number except the first, so the list has no leading
          // or trailing separator.
          if (!noMask)
          {
            cmd += ",";
          }
          else
          {
            noMask = false;
          }
          cmd += (i + 1).ToString(CultureInfo.InvariantCulture);
        }
        else if (mask[i] != eOnOff.On && mask[i] != eOnOff.Off)
        {
          AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
          result.ErrorCode = eResult.ParameterError;
          return result;
        }
      }

      if (noMask)
      {
        // With nothing masked the device expects "N" instead of an empty list, giving
        // "ALARM_MASK=N;".
        cmd += "N";
      }
      cmd += ";";

      // Try to send command to device
      if (comm.SendCmd(cmd, out answer, true, IsPolling))
      {
        IsPolling = false;

        // Check answer and convert it into a result message
        SetLossOfCommunication(false);
        result = Utilities.CheckAnswer(answer, StrMsg.Ok, result);
        // The model is updated only after the device acknowledged the command, so a rejected mask
        // leaves the old one in the model.
        if (result.ErrorCode == eResult.Ok)
        {
          for (i = 0; i < (int)eAlarmMask.MaxAlarmMaskEntries; i++)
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

    /// <summary>
    /// Retrieves the status.
    /// </summary>
    /// <returns>Result from Operation</returns>
    public override CmdResult RetrieveStatus()
    {
      CmdResult result = new CmdResult("Retrieve Status", eResult.Ok);
      string answer;
      string cmd = "STATUS;";
      string[] paramValue = null;                
      bool updateNeeded = false;           // Bool to indicate whether the model has changed

      // Try to send command to device
      if (comm.SendCmd(cmd, out answer, true, IsPolling))
      {
        IsPolling = false;

        // Check answer and convert it into a result message
        SetLossOfCommunication(false);
        result = Utilities.CheckAnswer(answer, "STATUS", result);
        if (result.ErrorCode != eResult.Ok)
        {
          if (result.ErrorCode == eResult.SyntaxError)
          {
            // To create a delay to check and read garbage 
            System.Threading.Thread.Sleep(500);
            comm.FlushPort();
          }
          AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
          return result;
        }
        
        if (!Utilities.ParseAnswer(answer, out paramValue))
        {
          AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
          result.ErrorCode = eResult.SyntaxError;
          return result;
        }
        
        // Fewer than four fields leaves the model unchanged and the result stays Ok; only a debug
        // entry records it.
        if (paramValue.Length >= 4)
        {
          eLedState ledState;
          eOperatingMode opMode;
          eFreq inputFreq; 

          // Setting Holdover Led and checking whether an update is needed
          if (paramValue[0] == "0")
          {
            ledState = eLedState.RG;
          }
          else if (paramValue[0] == "1")
          {
            ledState = eLedState.GR;
          }
          else if (paramValue[0] == "2")
          {
            ledState = eLedState.YR;
          }
          else if (paramValue[0] == "3")
          {
            ledState = eLedState.RY;
          }
          else if (paramValue[0] == "4")
          {
            ledState = eLedState.GG;
          }
          else if (paramValue[0] == "5")
          {
            ledState = eLedState.YY;
          }
          else if (paramValue[0] == "6")
          {
            ledState = eLedState.GY;
          }
          else if (paramValue[0] == "7")
          {
            ledState = eLedState.YG;
          }
          else
          {
            AddDebugLog(Utilities.Format("Invalid Led State ({0})", paramValue[0]), Environment.StackTrace);
            // Unrecognised codes map to Unknown instead of failing, so the other fields of the
            // same reply are still applied.
            ledState = eLedState.Unknown;
          }
        
          if (Model.SetLedState((int)eLeds.Holdover, ledState) == true)
          {
            updateNeeded = true;
          }

          // Setting Input Op State
          if (paramValue[1] == "A")
          {
            // Both "A" and "O" mark input 1 administratively enabled; only the operational state
            // differs.
            if (Model.InOut.SetInputOpState(1, eInputOpState.Valid) == true)
            {
              updateNeeded = true;
            }
            if (Model.InOut.SetInputAdmState(1, eAdmState.Enabled) == true)
            {
              updateNeeded = true;
            }
          }
          else if (paramValue[1] == "O")
          {
            if (Model.InOut.SetInputOpState(1, eInputOpState.Fail) == true)
            {
              updateNeeded = true;
            }
            if (Model.InOut.SetInputAdmState(1, eAdmState.Enabled) == true)
            {
              updateNeeded = true;
            }
          }
          else
          {
            AddDebugLog(Utilities.Format("Invalid Input Opstate ({0})", paramValue[1]), Environment.StackTrace);
            // With an unknown code only the operational state is changed; the administrative state
            // keeps its previous value.
            if (Model.InOut.SetInputOpState(1, eInputOpState.Unknown) == true)
            {
              updateNeeded = true;
            }
          }
          
          // Setting Operating Mode
          if (paramValue[2] == "I")
          {
            opMode = eOperatingMode.OcxoInit;
          }
          else if (paramValue[2] == "W")
          {
            opMode = eOperatingMode.OcxoWarmUp;
          }
          else if (paramValue[2] == "F")
          {
            opMode = eOperatingMode.PrimClkInval;
          }
          else if (paramValue[2] == "T")
          {
            opMode = eOperatingMode.InTrackingFast;
          }
          else if (paramValue[2] == "H")
          {
            opMode = eOperatingMode.Holdover;
          }
          else if (paramValue[2] == "S")
          {
            opMode = eOperatingMode.Tracked;
          }
          else
          {
            AddDebugLog(Utilities.Format("Invalid Operating Mode ({0})", paramValue[2]), Environment.StackTrace);
            opMode = eOperatingMode.Unknown;
          }
          
          if (Model.OCX.SetOperatingMode(opMode) == true)
          {
            updateNeeded = true;
          }
          
          // Setting Frequency
          if (paramValue[3] == "5M")
          {
            inputFreq = eFreq.Freq5M;
          }
          else if (paramValue[3] == "10M")
          {
            inputFreq = eFreq.Freq10M;
          }
          else if (paramValue[3] == "64")
          {
            inputFreq = eFreq.Freq64;
          }
          else if (paramValue[3] == "1544")
          {
            inputFreq = eFreq.Freq1544;
          }
          else if (paramValue[3] == "2048")
          {
            inputFreq = eFreq.Freq2048;
          }
          else if (paramValue[3] == "UNK")
          {
            // "UNK" is a valid reply and is not logged; any other unrecognised text is logged and
            // also stored as Unknown.
            inputFreq = eFreq.Unknown;
          }
          else
          {
            AddDebugLog(Utilities.Format("Invalid Frequency ({0})", paramValue[3]), Environment.StackTrace);
            inputFreq = eFreq.Unknown;
          }
          if (Model.InOut.SetAuxInputFrequency(1, inputFreq) == true)
          {
            updateNeeded = true;
          }
        
          // Update if necessary
          if (updateNeeded == true)
          {
            // The view is refreshed only when some setter reported a change, which avoids
            // redrawing on every poll.
            this.SetUpdateView();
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
    #endregion
    #endregion
  }
}
