using System;
using System.Collections.Generic;
using System.Globalization;

namespace LogicalCesiumFamily
{
  /// <summary>
  /// Raw commands sent to the device.
  /// </summary>
  public class RawCommand : CYMETRA.CommonMibV2, IRawCommand
  {
    /// <summary>
    /// Constructor of a RawCommand instance.
    /// </summary>
    /// <param name="model">Model of the device.</param>
    /// <param name="comm">Communication object.</param>
    /// <param name="userMode">The mode of user.</param>
    /// <param name="debugLog">Debug Log.</param>
    public RawCommand(CYMETRA.IModel model, CYMETRA.ICMCom comm, CYMETRA.eUserMode userMode, CYMETRA.IDebugLog debugLog)
        : base(CYMETRA.eProcessorType.ptMELVIREL, model, comm, userMode, debugLog, null)
    {
      // AsmName holds the name of this plug-in assembly, read at construction so the base class
      // can use it.
      AsmName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
    }

    /// <summary>
    /// RawCommand_00: Retrieve DAC values
    /// Send the command “DAC;” to the device to retrieve the status of the CPU and FPGA DACs.
    /// The answer is comma separated integer values representing each DAC’s control value.
    /// </summary>
    /// <param name="dac">out : List of dac and dac settings number.</param>
    /// <returns>CmdResult: Get the status of the command sended.</returns>
    public CYMETRA.CmdResult RetrieveDac(out string[] dac)
    {
      // The out value is null on every failure path; callers must test it and not only the result
      // code.
      dac = null;
      var result = new CYMETRA.CmdResult("Retrieve DAC", CYMETRA.eResult.OK);
      // Standard mode refuses the read before anything is sent, so no traffic reaches the port.
      if (UserMode == CYMETRA.eUserMode.Standard)
      {
        AddDebugLog("Invalid call in standard mode", System.Environment.StackTrace);
        result.ErrorCode = CYMETRA.eResult.InvalidCmd;
        return result;
      }

      string answer;
      var cmd = "DAC;";
      string[] parameterValues;
      if (comm.SendCmd(cmd, out answer, true))
      {
        // A reply of any content proves the link is alive, so the loss flag is cleared before the
        // reply is checked.
        SetLossOfCommunication(false);

        result = CYMETRA.Utilities.CheckAnswer(answer, "DAC", result);
        if (result.ErrorCode != CYMETRA.eResult.OK)
        {
          // After an unrecognised reply, the wait and flush discard leftover bytes so they are not
          // read as the answer to the next command.
          if (result.ErrorCode == CYMETRA.eResult.Unknown)
          {
            // Bug 3566: Censure le buffer du port de com
            System.Threading.Thread.Sleep(500);
            comm.FlushPort();
          }

          AddDebugLog(CYMETRA.Utilities.Format("{0}, {1}", new object[] { cmd, answer }), System.Environment.StackTrace);
          return result;
        }

        CYMETRA.Utilities.ParseAnswer(answer, out parameterValues);
        // Fewer than 8 values leaves dac null, yet the result stays OK; only the debug log records
        // the short reply.
        if (parameterValues != null && parameterValues.Length >= 8)
        {
          dac = parameterValues;
        }
        else
        {
          AddDebugLog("Invalid number of parameter in response", System.Environment.StackTrace);
        }
      }
      else
      {
        AddDebugLog(CYMETRA.StrMsg.Timeout, System.Environment.StackTrace);
        result.ErrorCode = CYMETRA.eResult.Timeout;
        // Only a failed send raises the loss-of-communication flag; a bad reply does not.
        SetLossOfCommunication(true);
      }

      return result;
    }

    /// <summary>
    /// RawCommand_01: Retrieve Inventory
    /// Send the command “INV;” to the device to retrieve all the inventory information.
    /// </summary>
    /// <param name="inv">out Inventory tab.</param>
    /// <returns>CmdResult: Get the status of the command sent.</returns>
    public CYMETRA.CmdResult RetrieveInventory(out string[] inv)
    {
      // The inventory read has no user-mode check, so it also runs in standard mode.
      var result = new CYMETRA.CmdResult("Retrieve Inventory", CYMETRA.eResult.OK);
      string answer;
      var cmd = "INV;";
      inv = null;
      string[] parameterValues;
      if (comm.SendCmd(cmd, out answer, true))
      {
        SetLossOfCommunication(false);

        result = CYMETRA.Utilities.CheckAnswer(answer, "INV", result);
        if (result.ErrorCode != CYMETRA.eResult.OK)
        {
          if (result.ErrorCode == CYMETRA.eResult.Unknown)
          {
            // Bug 3566: Censure le buffer du port de com
            System.Threading.Thread.Sleep(500);
            comm.FlushPort();
          }

          AddDebugLog(CYMETRA.Utilities.Format("{0}, {1}", new object[] { cmd, answer }), System.Environment.StackTrace);

          return result;
        }

        CYMETRA.Utilities.ParseAnswer(answer, out parameterValues);
        // A reply with fewer than 11 fields leaves inv null while the result remains OK.
        if (parameterValues != null && parameterValues.Length >= 11)
        {
          inv = parameterValues;
        }
        else
        {
          AddDebugLog("Invalid number of parameters in response", System.Environment.StackTrace);
        }
      }
      else
      {
        AddDebugLog(CYMETRA.StrMsg.Timeout, System.Environment.StackTrace);
        result.ErrorCode = CYMETRA.eResult.Timeout;
        SetLossOfCommunication(true);
      }

      return result;
    }

    /// <summary>
    /// RawCommand_02: Retrieve the informations of DAC settings.
    /// Send the command “DAC_SETTINGS;” to the device to retrieve the informations of DAC settings.
    /// The answer is comma separated integer values representing each DAC’s control value.
    /// </summary>
    /// <param name="number">The desired dac settings.</param>
    /// <param name="dac">out dac string.</param>
    /// <returns>CmdResult: Status of the command sent.</returns>
    public CYMETRA.CmdResult RetrieveDacSettings(int number, out string dac)
    {
      dac = null;
      var result = new CYMETRA.CmdResult("Retrieve DAC Settings", CYMETRA.eResult.OK);
      if (UserMode == CYMETRA.eUserMode.Standard)
      {
        AddDebugLog("Invalid call in standard mode", System.Environment.StackTrace);
        result.ErrorCode = CYMETRA.eResult.InvalidCmd;
        return result;
      }

      string answer;
      // The index is sent as given, without a range check.
      var cmd = CYMETRA.Utilities.Format("DAC_SETTINGS({0});", new object[] { number });
      string[] parameterValues;
      if (comm.SendCmd(cmd, out answer, true))
      {
        SetLossOfCommunication(false);
        // The expected reply tag includes the index, so a reply for another index fails the check.
        result = CYMETRA.Utilities.CheckAnswer(answer, CYMETRA.Utilities.Format("DAC_SETTINGS({0})", new object[] { number }), result);
        if (result.ErrorCode != CYMETRA.eResult.OK)
        {
          if (result.ErrorCode == CYMETRA.eResult.Unknown)
          {
            // Bug 3566: Censure le buffer du port de com
            System.Threading.Thread.Sleep(500);
            comm.FlushPort();
          }

          AddDebugLog(CYMETRA.Utilities.Format("{0}, {1}", new object[] { cmd, answer }), System.Environment.StackTrace);
          return result;
        }

        CYMETRA.Utilities.ParseAnswer(answer, out parameterValues);
        if (parameterValues != null && parameterValues.Length >= 1)
        {
          dac = parameterValues[0];
        }
        else
        {
          AddDebugLog("Invalid number of parameter in response", System.Environment.StackTrace);
        }
      }
      else
      {
        AddDebugLog(CYMETRA.StrMsg.Timeout, System.Environment.StackTrace);
        result.ErrorCode = CYMETRA.eResult.Timeout;
        SetLossOfCommunication(true);
      }

      return result;
    }

    /// <summary>
    /// RawCommand_31: Retrieve Accuracy.
    /// Send the command “ACCURACY;” to the device to retrieve the accuracy of the frequency.
    /// </summary>
    /// <param name="accuracy">out Accuracy string.</param>
    /// <returns>CmdResult: Get the status of the command sent.</returns>
    public CYMETRA.CmdResult RetrieveAccuracy(out string accuracy)
    {
      var result = new CYMETRA.CmdResult("Retrieve Accuracy", CYMETRA.eResult.OK);
      string answer;
      var cmd = "ACCURACY;";
      // Unlike the array reads, this out value starts as an empty string rather than null.
      accuracy = string.Empty;
      string[] parameterValues;
      if (comm.SendCmd(cmd, out answer, true))
      {
        SetLossOfCommunication(false);

        result = CYMETRA.Utilities.CheckAnswer(answer, "ACCURACY", result);
        if (result.ErrorCode != CYMETRA.eResult.OK)
        {
          if (result.ErrorCode == CYMETRA.eResult.Unknown)
          {
            // Bug 3566: Censure le buffer du port de com
            System.Threading.Thread.Sleep(500);
            comm.FlushPort();
          }

          AddDebugLog(CYMETRA.Utilities.Format("{0}, {1}", new object[] { cmd, answer }), System.Environment.StackTrace);

          return result;
        }

        CYMETRA.Utilities.ParseAnswer(answer, out parameterValues);
        if (parameterValues != null && parameterValues.Length >= 1)
        {
          accuracy = parameterValues[0];
        }
        else
        {
          AddDebugLog("Invalid number of parameters in response", System.Environment.StackTrace);
        }
      }
      else
      {
        AddDebugLog(CYMETRA.StrMsg.Timeout, System.Environment.StackTrace);
        result.ErrorCode = CYMETRA.eResult.Timeout;
        SetLossOfCommunication(true);
      }

      return result;
    }

    /// <summary>
    /// RawCommand_41: Retrieve EEPROM.
    /// Send the command “EEW(x);” to the device to retrieve the data in the SN93C66 memory at the position no x.
    /// Taking into account the memory size of the SN93C66, shall be 0-255 or ff as a valid range of x
    /// </summary>
    /// <param name="number">The number of the memory at the position.</param>
    /// <param name="eew">out EEW string.</param>
    /// <returns>CmdResult: Get the status of the command sent.</returns>
    public CYMETRA.CmdResult RetrieveEEPROM(int number, out string eew)
    {
      var result = new CYMETRA.CmdResult("Retrieve EEPROM", CYMETRA.eResult.OK);
      string answer;
      // The position is not range checked here; any int is formatted into the command.
      var cmd = CYMETRA.Utilities.Format("EEW({0});", new object[] { number });
      eew = string.Empty;
      string[] parameterValues;
      if (comm.SendCmd(cmd, out answer, true))
      {
        SetLossOfCommunication(false);

        result = CYMETRA.Utilities.CheckAnswer(answer, CYMETRA.Utilities.Format("EEW({0})", new object[] { number }), result);
        if (result.ErrorCode != CYMETRA.eResult.OK)
        {
          if (result.ErrorCode == CYMETRA.eResult.Unknown)
          {
            // Bug 3566: Censure le buffer du port de com
            System.Threading.Thread.Sleep(500);
            comm.FlushPort();
          }

          AddDebugLog(CYMETRA.Utilities.Format("{0}, {1}", new object[] { cmd, answer }), System.Environment.StackTrace);
          return result;
        }

        CYMETRA.Utilities.ParseAnswer(answer, out parameterValues);
        if (parameterValues != null && parameterValues.Length >= 1)
        {
          eew = parameterValues[0];
        }
        else
        {
          AddDebugLog("Invalid number of parameters in response", System.Environment.StackTrace);
        }
      }
      else
      {
        AddDebugLog(CYMETRA.StrMsg.Timeout, System.Environment.StackTrace);
        result.ErrorCode = CYMETRA.eResult.Timeout;
        SetLossOfCommunication(true);
      }

      return result;
    }

    /// <summary>
    /// RawCommand_42: Retrieve Pid.
    /// Send the command “PID(x);” to the device to retrieve the corresponding PID values.
    /// </summary>
    /// <param name="type">The type of the PID.</param>
    /// <param name="pid">out Pid tab.</param>
    /// <returns>CmdResult: Get the status of the command sent.</returns>
    public CYMETRA.CmdResult RetrievePid(ePid type, out string[] pid)
    {
      pid = null;
      var result = new CYMETRA.CmdResult("Retrieve PID", CYMETRA.eResult.OK);
      if (UserMode == CYMETRA.eUserMode.Standard)
      {
        AddDebugLog("Invalid call in standard mode", System.Environment.StackTrace);
        result.ErrorCode = CYMETRA.eResult.InvalidCmd;
        return result;
      }

      string answer;
      // For an enum, GetHashCode returns its underlying integer, so the command carries the
      // numeric value of type, such as PID(2);.
      var cmd = CYMETRA.Utilities.Format("PID({0});", new object[] { type.GetHashCode().ToString(CultureInfo.InvariantCulture) });
      string[] parameterValues;
      if (comm.SendCmd(cmd, out answer, true))
      {
        SetLossOfCommunication(false);
        result = CYMETRA.Utilities.CheckAnswer(answer, CYMETRA.Utilities.Format("PID({0})", new object[] { type.GetHashCode().ToString(CultureInfo.InvariantCulture) }), result);
        if (result.ErrorCode != CYMETRA.eResult.OK)
        {
          if (result.ErrorCode == CYMETRA.eResult.Unknown)
          {
            // Bug 3566: Censure le buffer du port de com
            System.Threading.Thread.Sleep(500);
            comm.FlushPort();
          }

          AddDebugLog(CYMETRA.Utilities.Format("{0}, {1}", new object[] { cmd, answer }), System.Environment.StackTrace);
          return result;
        }

        CYMETRA.Utilities.ParseAnswer(answer, out parameterValues);
        // A PID reply must have at least six values, matching the six fields written by SendPid.
        if (parameterValues != null && parameterValues.Length >= 6)
        {
          pid = parameterValues;
        }
        else
        {
          AddDebugLog("Invalid number of parameters in response", System.Environment.StackTrace);
        }
      }
      else
      {
        AddDebugLog(CYMETRA.StrMsg.Timeout, System.Environment.StackTrace);
        result.ErrorCode = CYMETRA.eResult.Timeout;
        SetLossOfCommunication(true);
      }

      return result;
    }

    /// <summary>
    /// RawCommand_50: Send Inventory.
    /// Send the command “INV(x)=<str>;” to the device to set the inventory information x with the
    /// corresponding string str.
    /// </summary>
    /// <param name="name">The inventory name.</param>
    /// <param name="str">The inventory value.</param>
    /// <returns>CmdResult: Get the status of the command sent.</returns>
    public CYMETRA.CmdResult SendInventory(eInventoryName name, string str)
    {
      var result = new CYMETRA.CmdResult("Send Inventory", CYMETRA.eResult.OK);
      if (UserMode == CYMETRA.eUserMode.Standard)
      {
        AddDebugLog("Invalid call in standard mode", System.Environment.StackTrace);
        // Standard mode returns OK without sending anything, so a caller cannot tell a skipped
        // write from a successful one.
        result.ErrorCode = CYMETRA.eResult.OK;
        return result;
      }

      // Step 1: valid datas inputs
      var key = string.Empty;
      // Each inventory field maps to a one-letter key and a length limit; a bad length only sets
      // the error code here, and the check below rejects it.
      switch (name)
      {
        case eInventoryName.Name:
          key = "a";
          // str is dereferenced here before the null test further down, so a null str throws in
          // every case that checks length.
          if (str.Length < 1 || str.Length > 10)
          {
            result.ErrorCode = CYMETRA.eResult.InvalidParam;
          }

          break;
        case eInventoryName.ArticleNumber:
          // The article number has no length check.
          key = "b";
          break;
        case eInventoryName.SerialNumber:
          key = "c";
          if (str.Length < 1 || str.Length > 5)
          {
            result.ErrorCode = CYMETRA.eResult.InvalidParam;
          }

          break;
        case eInventoryName.LayoutVersion:
          key = "d";
          if (str.Length < 1 || str.Length > 2)
          {
            result.ErrorCode = CYMETRA.eResult.InvalidParam;
          }

          break;
        case eInventoryName.FirmwareArticleNumber:
          key = "e";
          if (str.Length < 1 || str.Length > 6)
          {
            result.ErrorCode = CYMETRA.eResult.InvalidParam;
          }

          break;
        case eInventoryName.FirmwareVersion:
          key = "f";
          if (str.Length < 1 || str.Length > 6)
          {
            result.ErrorCode = CYMETRA.eResult.InvalidParam;
          }

          break;
        case eInventoryName.DateOfTest:
          key = "g";
          if (str.Length < 1 || str.Length > 8)
          {
            result.ErrorCode = CYMETRA.eResult.InvalidParam;
          }

          break;
        case eInventoryName.OscillatorType:
          key = "h";
          if (str.Length < 1 || str.Length > 10)
          {
            result.ErrorCode = CYMETRA.eResult.InvalidParam;
          }

          break;
        case eInventoryName.FPGAVersion:
          key = "i";
          if (str.Length < 1 || str.Length > 3)
          {
            result.ErrorCode = CYMETRA.eResult.InvalidParam;
          }

          break;
        case eInventoryName.CesiumType:
          key = "j";
          // The cesium type must be exactly seven characters and one of the listed values.
          if (str.Length != 7)
          {
            result.ErrorCode = CYMETRA.eResult.InvalidParam;
          }

          if (str != "A011194"
          && str != "A015096"
          && str != "A015356"
          && str != "A015754"
          && str != "A016282")
          {
            result.ErrorCode = CYMETRA.eResult.InvalidParam;
          }

          break;
        case eInventoryName.CesiumSerialNumber:
          key = "k";
          if (str.Length < 1 || str.Length > 10)
          {
            result.ErrorCode = CYMETRA.eResult.InvalidParam;
          }
          break;
        default:
          result.ErrorCode = CYMETRA.eResult.OK;
          break;
      }

      // Short verifs
      if (str == null || str == CYMETRA.StrMsg.Invalid || result.ErrorCode != CYMETRA.eResult.OK)
      {
        AddDebugLog(CYMETRA.StrMsg.ParamError, System.Environment.StackTrace);
        result.ErrorCode = CYMETRA.eResult.InvalidParam;
        return result;
      }

      // write configuration
      string answer;
      // For example, a serial number of 24249 is sent as INV(c)=24249;.
      var cmd = CYMETRA.Utilities.Format("INV({0})={1};", new object[] { key, str });
      if (comm.SendCmd(cmd, out answer, true))
      {
        SetLossOfCommunication(false);
        // Write commands expect the shared OK reply, not an echo of the command.
        result = CYMETRA.Utilities.CheckAnswer(answer, CYMETRA.StrMsg.Ok, result);
        if (result.ErrorCode != CYMETRA.eResult.OK)
        {
          AddDebugLog(CYMETRA.Utilities.Format("{0}, {1}", new object[] { cmd, answer }), System.Environment.StackTrace);
        }
      }
      else
      {
        AddDebugLog(CYMETRA.StrMsg.Timeout, System.Environment.StackTrace);
        result.ErrorCode = CYMETRA.eResult.Timeout;
        SetLossOfCommunication(true);
      }

      return result;
    }

    /// <summary>
    /// RawCommand_52: Send the dac settings tab.
    /// Send the command “DAC_SETTINGS(x)=<str>;” to the device to set the data in the DAC
    /// settings with the corresponding string str taking into account the size of the E2PROM
    /// memory (128 words of 32 bits), with x a number between 0 and 255.
    /// </summary>
    /// <param name="number">The number of the dac.</param>
    /// <param name="str">The dac value.</param>
    /// <returns>CmdResult: Status of the command sent.</returns>
    public CYMETRA.CmdResult SendDacSettings(int number, string str)
    {
      // This write reuses the "Send Inventory" result name.
      var result = new CYMETRA.CmdResult("Send Inventory", CYMETRA.eResult.OK);
      if (UserMode == CYMETRA.eUserMode.Standard)
      {
        AddDebugLog("Invalid call in standard mode", System.Environment.StackTrace);
        result.ErrorCode = CYMETRA.eResult.OK;
        return result;
      }

      // Short verifs
      if (str == null || str == CYMETRA.StrMsg.Invalid || result.ErrorCode != CYMETRA.eResult.OK)
      {
        AddDebugLog(CYMETRA.StrMsg.ParamError, System.Environment.StackTrace);
        result.ErrorCode = CYMETRA.eResult.InvalidParam;
        return result;
      }

      // write configuration
      string answer;
      // Neither the index nor the value is validated beyond the null and invalid-marker test.
      var cmd = CYMETRA.Utilities.Format("DAC_SETTINGS({0})={1};", new object[] { number, str });
      if (comm.SendCmd(cmd, out answer, true))
      {
        SetLossOfCommunication(false);
        result = CYMETRA.Utilities.CheckAnswer(answer, CYMETRA.StrMsg.Ok, result);
        if (result.ErrorCode != CYMETRA.eResult.OK)
        {
          AddDebugLog(CYMETRA.Utilities.Format("{0}, {1}", new object[] { cmd, answer }), System.Environment.StackTrace);
        }
      }
      else
      {
        AddDebugLog(CYMETRA.StrMsg.Timeout, System.Environment.StackTrace);
        result.ErrorCode = CYMETRA.eResult.Timeout;
        SetLossOfCommunication(true);
      }

      return result;
    }

    /// <summary>
    /// RawCommand_56: Send the accuracy.
    /// Send the command “ACCURACY=<str>;” to the device to set the horological type dependent value.
    /// </summary>
    /// <param name="accuracy">The accuracy string.</param>
    /// <returns>CmdResult: Status of the command sent.</returns>
    public CYMETRA.CmdResult SendAccuracy(string accuracy)
    {
      // There is no user-mode check here, so the accuracy can be written in standard mode.
      var result = new CYMETRA.CmdResult("Send Accuracy", CYMETRA.eResult.OK);

      // Short verifs
      if (accuracy == null || accuracy == CYMETRA.StrMsg.Invalid || result.ErrorCode != CYMETRA.eResult.OK)
      {
        AddDebugLog(CYMETRA.StrMsg.ParamError, System.Environment.StackTrace);
        result.ErrorCode = CYMETRA.eResult.InvalidParam;
        return result;
      }

      // write configuration
      string answer;
      var cmd = CYMETRA.Utilities.Format("ACCURACY={0};", new object[] { accuracy });
      if (comm.SendCmd(cmd, out answer, true))
      {
        SetLossOfCommunication(false);
        result = CYMETRA.Utilities.CheckAnswer(answer, CYMETRA.StrMsg.Ok, result);

        if (result.ErrorCode != CYMETRA.eResult.OK)
        {
          AddDebugLog(CYMETRA.Utilities.Format("{0}, {1}", new object[] { cmd, answer }), System.Environment.StackTrace);
        }
      }
      else
      {
        AddDebugLog(CYMETRA.StrMsg.Timeout, System.Environment.StackTrace);
        result.ErrorCode = CYMETRA.eResult.Timeout;
        SetLossOfCommunication(true);
      }

      return result;
    }

    /// <summary>
    /// RawCommand_61: Send the EEPROM value to the device.
    /// Send the command “EEW(x)=<str>;” to the device to set the data in the SN93C66 memory at the
    /// position no x with the corresponding string str.
    /// </summary>
    /// <param name="number">The number of the EEPROM.</param>
    /// <param name="eeprom">The EEPROM value.</param>
    /// <returns>CmdResult: Status of the command sent.</returns>
    public CYMETRA.CmdResult SendEEPROM(int number, string eeprom)
    {
      var result = new CYMETRA.CmdResult("Send EEPROM", CYMETRA.eResult.OK);
      if (UserMode == CYMETRA.eUserMode.Standard)
      {
        AddDebugLog("Invalid call in standard mode", System.Environment.StackTrace);
        result.ErrorCode = CYMETRA.eResult.OK;
        return result;
      }

      // Short verifs
      if (eeprom == null || eeprom == CYMETRA.StrMsg.Invalid || result.ErrorCode != CYMETRA.eResult.OK)
      {
        AddDebugLog(CYMETRA.StrMsg.ParamError, System.Environment.StackTrace);
        result.ErrorCode = CYMETRA.eResult.InvalidParam;
        return result;
      }

      // write configuration
      string answer;
      var cmd = CYMETRA.Utilities.Format("EEW({0})={1};",
          new object[] { number, eeprom });
      if (comm.SendCmd(cmd, out answer, true))
      {
        SetLossOfCommunication(false);
        result = CYMETRA.Utilities.CheckAnswer(answer, CYMETRA.StrMsg.Ok, result);
        if (result.ErrorCode != CYMETRA.eResult.OK)
        {
          AddDebugLog(CYMETRA.Utilities.Format("{0}, {1}",
              new object[] { cmd, answer }), System.Environment.StackTrace);
        }
      }
      else
      {
        AddDebugLog(CYMETRA.StrMsg.Timeout, System.Environment.StackTrace);
        result.ErrorCode = CYMETRA.eResult.Timeout;
        SetLossOfCommunication(true);
      }

      return result;
    }

    /// <summary>
    /// RawCommand_62: Send the PID informations to the device.
    /// Send the command “PID(x)=KP,KI,KD,TH,ST,SETPOINT; to the device to set the PID values
    /// corresponding to the PID(x) type.
    /// </summary>
    /// <param name="type">The type of PID.</param>
    /// <param name="kp">The KP value.</param>
    /// <param name="ki">The KI value.</param>
    /// <param name="kd">The KD value.</param>
    /// <param name="th">The TH value.</param>
    /// <param name="st">The ST value.</param>
    /// <param name="setpoint">The setpoint value.</param>
    /// <returns>CmdResult: Status of the command sent.</returns>
    public CYMETRA.CmdResult SendPid(ePid type, string kp, string ki, string kd, string th, string st, string setpoint)
    {
      var result = new CYMETRA.CmdResult("Send PID", CYMETRA.eResult.OK);
      if (UserMode == CYMETRA.eUserMode.Standard)
      {
        AddDebugLog("Invalid call in standard mode", System.Environment.StackTrace);
        result.ErrorCode = CYMETRA.eResult.OK;
        return result;
      }

      // Short verifs
      if (kp == null || kp == CYMETRA.StrMsg.Invalid
          || ki == null || ki == CYMETRA.StrMsg.Invalid
          || kd == null || kd == CYMETRA.StrMsg.Invalid
          || th == null || th == CYMETRA.StrMsg.Invalid
          || st == null || st == CYMETRA.StrMsg.Invalid
          || setpoint == null || setpoint == CYMETRA.StrMsg.Invalid
          || result.ErrorCode != CYMETRA.eResult.OK)
      {
        AddDebugLog(CYMETRA.StrMsg.ParamError, System.Environment.StackTrace);
        result.ErrorCode = CYMETRA.eResult.InvalidParam;
        return result;
      }

      // write configuration
      string answer;
      // The six values are joined in the fixed order KP, KI, KD, TH, ST, setpoint, after the
      // numeric PID type.
      var cmd = CYMETRA.Utilities.Format("PID({0})={1},{2},{3},{4},{5},{6};", new object[] { type.GetHashCode().ToString(CultureInfo.InvariantCulture), kp, ki, kd, th, st, setpoint });
      if (comm.SendCmd(cmd, out answer, true))
      {
        SetLossOfCommunication(false);
        result = CYMETRA.Utilities.CheckAnswer(answer, CYMETRA.StrMsg.Ok, result);
        if (result.ErrorCode != CYMETRA.eResult.OK)
        {
          AddDebugLog(CYMETRA.Utilities.Format("{0}, {1}", new object[] { cmd, answer }), System.Environment.StackTrace);
        }
      }
      else
      {
        AddDebugLog(CYMETRA.StrMsg.Timeout, System.Environment.StackTrace);
        result.ErrorCode = CYMETRA.eResult.Timeout;
        SetLossOfCommunication(true);
      }

      return result;
    }
  }
}
