using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading;
using Connector33xx;
using CYMETRA;

namespace Logical3300Family
{
    public partial class Torvalix33xxMib : CommonMibV2, ITorvalix33xxMib
    {
        #region Manage Information Base
        #region System
        
        /// <summary>
        /// Retrieve system inventory on connected card
        /// </summary>
        /// <param name="pCard">cesiumcard</param>
        /// <param name="neName">network element name</param>
        /// <returns>Command status</returns>
        public CmdResult RetrieveInventory(eInventory pCard, string neName)
        {
            // Inventory of one card, selected by pCard. When pCard is MAIN, the answer is also
            // extended with the clock id, the release gets a build suffix, and the serial number
            // is copied into the model.
            string inventory;
            string identification = string.Empty;
            Dictionary<string, string> mapLst = new Dictionary<string, string>();

            // The USB card is queried under the name "BATU". Every other card is sent by its enum
            // name. The same name is used again when the answer prefix is checked.
            string eCard = pCard == eInventory.USB ? "BATU" : pCard.CommandName();

            // user ask for cesiumcard inventory
            CmdResult cmdResult = new CmdResult("Retrieve Inventory", eResult.OK);
            string cmd = string.Format("INV[{0}]({1});", sessionId, eCard);

            if (comm.SendCmd(cmd, out inventory, true, IsPolling))
            {
                // if managed to retrieve some info: communication is established
                SetLossOfCommunication(false);

                // check if answer represent an error
                cmdResult = Utilities.CheckAnswer(inventory, String.Format("INV({0})", eCard), cmdResult);
                
                if (cmdResult.ErrorCode != eResult.OK)
                {
                    // ask to flush; if try to really get something from answer it could be disastrous (decoder is written accordingly)
                    if (cmdResult.ErrorCode == eResult.NOK_PARSING)
                    {
                        // After a parsing error the link may still hold part of an answer. Waiting
                        // before the flush lets the remaining bytes arrive so they are dropped
                        // too, and the next command does not read them as its own reply.
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    // log
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, inventory), Environment.StackTrace);

                    // Returns before the answer is decoded, so the model and the inventory
                    // database stay as they were.
                    return cmdResult;
                }

                // next part used for shelf inventory
                if (pCard == eInventory.MAIN)
                {
                    // Stored fpga Id
                    string clockID = RetrieveClockID();
                    int idxSem = inventory.IndexOf(";");
                    // Inserts the clock id just before the first semicolon, so the decoder sees it
                    // as one more comma-separated field. For example "INV(MAIN)=a,b;" becomes
                    // "INV(MAIN)=a,b,ID;". IndexOf returns -1 when there is no semicolon, and
                    // Insert then throws.
                    inventory = inventory.Insert(idxSem, "," + clockID);

                    // in case of shelf, notify host for updating real clock id (fpga id)
                    NotifyNewClockId();
                }
                
                // sequences
                List<string> lstSeqFieldInfo = new List<string>();
                // The decoder runs only after the clock id has gone into the MAIN answer, so that
                // field is decoded with the rest. lstSeqFieldInfo is filled by the decoder and
                // handed on to SetInventory.
                mapLst = Inventory33xxDecoder.DecodeInventoryAnswer(inventory, pCard, lstSeqFieldInfo);

                if (pCard == eInventory.MAIN)
                {
                    if (mapLst.ContainsKey("SystemRelease"))
                    {
                        // get, because at connexion we don't get build value
                        RetrieveShelfBuild();
                        // The build is fetched again here because the connection step leaves it
                        // unset. If that request fails, the value already in the model is used,
                        // which may be empty.
                        string build = "_" + mModel33xx.Build;
                        // Keeps a single "B" marker in the suffix. Build "12" gives "_B12", while
                        // build "B12" gives "_B12" from the line above. Any build that contains a
                        // B or b anywhere is left without a prefix.
                        if (!build.ToUpper().Contains("B"))
                        {
                            build = "_B" + mModel33xx.Build;
                        }
                        // Changes the decoded release before SetInventory stores it, so the stored
                        // SystemRelease already carries the build suffix.
                        mapLst["SystemRelease"] = mapLst["SystemRelease"] + build;
                    }

                    if (mapLst.ContainsKey("SerialNumber"))
                    {
                        mModel33xx.Inventory.SerialNumber = mapLst["SerialNumber"];
                    }
                }

                // WARNING set inventory once all modification have been made (see retrieving Fpga id)
                Inventory33xxDataBase.Instance[neName].SetInventory(mapLst, pCard, lstSeqFieldInfo);
            }
            else
            {
                // On a send failure mapLst stays empty and the stored inventory is not touched.
                SendCmdFailed(inventory, cmd, cmdResult);
            }

            return cmdResult;
        }

        /// <summary>
        /// Retrieve shelf software release version
        /// </summary>
        /// <returns></returns>
        public CmdResult RetrieveShelfRelease()
        {
            // home made
            CmdResult cmdResult = new CmdResult("Retrieve Shelf Release", eResult.OK);
            string answer;
            // user ask for software version
            string cmd = string.Format("SHELF_RELEASE[{0}];", sessionId);

            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                // if managed to retrieve some info: communication is established
                SetLossOfCommunication(false);

                // check if answer represent an error
                cmdResult = Utilities.CheckAnswer(answer, "SHELF_RELEASE", cmdResult);

                if (cmdResult.ErrorCode != eResult.OK)
                {
                    // ask to flush; if try to really get something from answer it could be disastrous (decoder is written accordingly)
                    if (cmdResult.ErrorCode == eResult.NOK_PARSING)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    // log
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);

                    return cmdResult;
                }

                string[] parameters;
                // The return value is ignored here, unlike in RetrieveStandby. The null and length
                // check below is the only guard against a bad parse.
                Utilities.ParseAnswer(answer, out parameters);

                if (parameters != null && parameters.Length >= 1)
                {
                    // Only the first parameter is kept. Any extra fields are ignored.
                    mModel33xx.Release = parameters[0];
                }
                else AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
            }
            else
            {
                SendCmdFailed(answer, cmd, cmdResult);
            }
            return cmdResult;
        }

        /// <summary>
        /// Same request and answer flow as RetrieveShelfRelease, but the result goes to
        /// mModel33xx.Build. RetrieveInventory calls this for the MAIN card.
        /// </summary>
        public CmdResult RetrieveShelfBuild()
        {
            CmdResult cmdResult = new CmdResult("Retrieve Shelf Build", eResult.OK);
            string answer;
            string cmd = string.Format("SHELF_BUILD[{0}];", sessionId);

            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                // if managed to retrieve some info: communication is established
                SetLossOfCommunication(false);

                // check if answer represent an error
                cmdResult = Utilities.CheckAnswer(answer, "SHELF_BUILD", cmdResult);

                if (cmdResult.ErrorCode != eResult.OK)
                {
                    // ask to flush; if try to really get something from answer it could be disastrous (decoder is written accordingly)
                    if (cmdResult.ErrorCode == eResult.NOK_PARSING)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    // log
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);

                    return cmdResult;
                }

                string[] parameters;
                Utilities.ParseAnswer(answer, out parameters);

                if (parameters != null && parameters.Length >= 1)
                {
                    // RetrieveInventory reads this value right after the call to build the release
                    // suffix.
                    mModel33xx.Build = parameters[0];
                }
                else AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
            }
            else
            {
                SendCmdFailed(answer, cmd, cmdResult);
            }
            return cmdResult;
        }

        /// <summary>
        /// Restart the box.
        /// </summary>
        /// <returns>Command status</returns>
        public CmdResult Restart()
        {
            CmdResult cr = new CmdResult("Warm Restart", eResult.OK);
            string cmd = string.Format("RESTART[{0}];", sessionId);
            string answer;

            // The restart answer has its own checker. It is not compared with the normal Ok reply,
            // and the log entry is written whether or not the restart is accepted.
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                // if managed to retrieve some info: communication is established
                SetLossOfCommunication(false);

                cr = Utilities.CheckRestartAnswer(answer, cr);

                AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
            }
            else
            {
                // This value is never read afterwards. cr stays OK when the send fails, and
                // SendCmdFailed is not called on this path.
                answer = eResult.NOK_LOC.ToString();
            }
            return cr;
        }

        /// <summary>
        /// Restarts the box using factory settings.
        /// </summary>
        /// <returns>Command status</returns>
        public CmdResult RestartFactory()
        {
            CmdResult cr = new CmdResult("Factory Restart", eResult.OK);

            string cmd = string.Format("RESTART_FACTORY[{0}];", sessionId);
            string answer;

            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                // if managed to retrieve some info: communication is established
                SetLossOfCommunication(false);

                cr = Utilities.CheckRestartAnswer(answer, cr);

                AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
            }
            else
            {
                // As in Restart, a failed send still returns a result built as OK.
                answer = eResult.NOK_LOC.ToString();
            }
            return cr;
        }

        /// <summary>
        /// Restarts the Cesium Core (not the Lantronic).
        /// </summary>
        /// <returns>Command status</returns>
        public CmdResult RestartCesiumCore()
        {
            CmdResult cr = new CmdResult("Cesium Core Restart", eResult.OK);

            string cmd = string.Format("RESTART_CORE[{0}];", sessionId);
            string answer;

            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                // if managed to retrieve some info: communication is established
                SetLossOfCommunication(false);

                // Unlike the other restarts, a plain Ok reply is expected here, and the log entry
                // is written only when the reply is not accepted.
                cr = Utilities.CheckAnswer(answer, StrMsg.Ok, cr);
                if (cr.ErrorCode != eResult.OK)
                {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                }
            }
            else
            {
                SendCmdFailed(answer, cmd, cr);
            }
            return cr;
        }

        /// <summary>
        /// Retrieve the status of Standby on Loss of Power mode.
        /// </summary>
        /// <returns>Command status</returns>
        public CmdResult RetrieveStandby()
        {
            CmdResult cmdResult = new CmdResult("Retrieve Standby", eResult.OK);
            string answer;
            string cmd = string.Format("STANDBY[{0}];", sessionId);

            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                // if managed to retrieve some info: communication is established
                SetLossOfCommunication(false);

                // check if answer represent an error
                cmdResult = Utilities.CheckAnswer(answer, "STANDBY", cmdResult);

                if (cmdResult.ErrorCode != eResult.OK)
                {
                    // ask to flush; if try to really get something from answer it could be disastrous (decoder is written accordingly)
                    if (cmdResult.ErrorCode == eResult.NOK_PARSING)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    // log
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);

                    return cmdResult;
                }

                // Don't use string tokenizer any more: parse answer using new algorithm
                string[] parameters;
                // A failed parse is reported as NOK_PARSING, but there is no flush here, unlike in
                // the CheckAnswer branch above.
                if (!Utilities.ParseAnswer(answer, out parameters))
                {
                    AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
                    cmdResult.ErrorCode = eResult.NOK_PARSING;
                    return cmdResult;
                }

                if (parameters != null && parameters.Length >= 1)
                {
                    eOnOff standby;
                    // Only the exact text "ENABLED" maps to ON. Any other value, including a
                    // different letter case, is treated as OFF.
                    if (parameters[0] == "ENABLED") standby = eOnOff.ON;
                    else standby = eOnOff.OFF;
                    // Check results and call only if needs
                    if (mModel33xx.SetStandby(standby))
                        SetUpdateView();
                }
                else AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
            }
            else
            {
                SendCmdFailed(answer, cmd, cmdResult);
            }
            return cmdResult;
        }

        /// <summary>
        /// Activates/deactivates the Standby on Loss of Power mode.
        /// </summary>
        /// <param name="enable">true to enable; false to disable</param>
        /// <returns>Command status</returns>
        public CmdResult SendStandby(bool enable)
        {
            CmdResult cmdResult = new CmdResult("Send Standby", eResult.OK);
            string cmd;
            if (enable) cmd = string.Format("STANDBY[{0}]=ENABLED;", sessionId);
            else cmd = string.Format("STANDBY[{0}]=DISABLED;", sessionId);

            string answer;
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                // if managed to retrieve some info: communication is established
                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);

                // The model changes only after the device has accepted the command, so it never
                // shows a setting the device has refused.
                if (cmdResult.ErrorCode == eResult.OK)
                {
                    // update model
                    if (enable) mModel33xx.SetStandby(eOnOff.ON);
                    else mModel33xx.SetStandby(eOnOff.OFF);
                }
                else AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
            }
            else
            {
                SendCmdFailed(answer, cmd, cmdResult);
            }

            return cmdResult;
        }
        #endregion // System

        #region Security

        /// <summary>
        /// Retrieve Alarm mask.
        /// </summary>
        /// <returns>Command status</returns>
        public override CmdResult RetrieveAlarmMask()
        {
            CmdResult cmdResult = new CmdResult("Retrieve Alarm Mask", eResult.OK);
            string answer;
            string cmd = string.Format("ALARM_MASK[{0}];", sessionId);

            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                // if managed to retrieve some info: communication is established
                SetLossOfCommunication(false);

                // check if answer represent an error
                cmdResult = Utilities.CheckAnswer(answer, "ALARM_MASK", cmdResult);

                if (cmdResult.ErrorCode != eResult.OK)
                {
                    // ask to flush; if try to really get something from answer it could be disastrous (decoder is written accordingly)
                    if (cmdResult.ErrorCode == eResult.NOK_PARSING)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    // log
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);

                    return cmdResult;
                }

                // Don't use string tokenizer any more: parse answer using new algorithm
                string[] parameters;
                if (!Utilities.ParseAnswer(answer, out parameters))
                {
                    AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
                    cmdResult.ErrorCode = eResult.NOK_PARSING;
                    return cmdResult;
                }

                int i;
                List<int> lstIndex = new List<int>();

                // A first parameter of "N" means that no alarm is masked. Every alarm then ends up
                // with MaskOn false.
                if (parameters.Length != 0 && parameters[0] != "N")
                {
                    for (i = 0; i < parameters.Length; i++)
                    {
                        // Alarm ids must be positive. "0" or text that is not a number converts to
                        // 0, is skipped, and is logged.
                        int indx = Utilities.ConvertWithDefault<int>(parameters[i], 0);
                        if (indx > 0)
                            lstIndex.Add(indx);
                        else
                            AddDebugLog("Cannot convert MaskAlarmNumber", Environment.StackTrace);
                    }
                }

                // to update combox with current value
                foreach (AlarmInfo ai in mModel33xx.Alarmdefinition)
                {
                    if (lstIndex.Contains(ai.Id))
                    {
                        ai.MaskOn = true;
                    }
                    else
                    {
                        ai.MaskOn = false;
                    }
                }
            }
            else
            {
                SendCmdFailed(answer, cmd, cmdResult);
            }
            return cmdResult;
        }


        /// <summary>
        /// Send Alarm mask new version.
        /// </summary>
        /// <param name="lstMasks">mask values</param>
        /// <returns>Command status</returns>
        public CmdResult SendAlarmMaskNew(List<int> lstMasks)
        {
            CmdResult cmdResult = new CmdResult("Send Alarm Mask", eResult.OK);

            // A null list is refused, but an empty list is valid and sends "N" to clear all masks.
            if (lstMasks == null)
            {
                AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NOK_INVALID_PARAM;
                return cmdResult;
            }

            string parameters = "N";

            if (lstMasks.Count > 0)
            {
                // For example, the list [3,7] becomes "ALARM_MASK[s]=3,7;".
                parameters = String.Join(",", lstMasks);
            }

            string cmd = string.Format("ALARM_MASK[{0}]={1};", sessionId, parameters);

            string answer;
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                // if managed to retrieve some info: communication is established
                SetLossOfCommunication(false);

                // check if answer represent an error
                cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);

                if (cmdResult.ErrorCode == eResult.OK)
                {
                    // The model mirrors the sent list only after the device accepts it. Ids that
                    // are not in the list are unmasked.
                    foreach (AlarmInfo ai in mModel33xx.Alarmdefinition)
                    {
                        if (lstMasks.Contains(ai.Id))
                        {
                            ai.MaskOn = true;
                        }
                        else
                        {
                            ai.MaskOn = false;
                        }
                    }
                }
            }
            else
            {
                SendCmdFailed(answer, cmd, cmdResult);
            }

            return cmdResult;
        }

        /// <summary>
        /// Send Alarm mask.
        /// </summary>
        /// <param name="mask">mask values</param>
        /// <returns>Command status</returns>
        public override CmdResult SendAlarmMask(eOnOff[] mask)
        {
            CmdResult cmdResult = new CmdResult("Send Alarm Mask", eResult.OK);

            if (mask == null)
            {
                AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                cmdResult.ErrorCode = eResult.NOK_INVALID_PARAM;
                return cmdResult;
            }

            string answer;
            int i;
            // build parameters
            string cmd = string.Format("ALARM_MASK[{0}]=", sessionId);
            // Create Message
            bool isFirst = true;
            // Here the mask position is the alarm number, starting from 0. This differs from
            // SendAlarmMaskNew and RetrieveAlarmMask, which use alarm ids and drop any value of 0
            // or below. For example, {OFF,ON,ON} gives "ALARM_MASK[s]=1,2;".
            for (i = 0; i < mask.Length; i++)
            {
                if (mask[i] == eOnOff.ON)
                {
                    if (!isFirst)
                        cmd += ",";
                    else
                        isFirst = false;
                    cmd += i.ToString(CultureInfo.InvariantCulture);
                }
                else if (mask[i] != eOnOff.OFF)
                {
                    // Any value other than ON or OFF stops the build before anything is sent.
                    AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
                    cmdResult.ErrorCode = eResult.NOK_INVALID_PARAM;
                    return cmdResult;
                }
            }

            // If no entry is ON, "N" is sent, which the device reads as an empty mask.
            if (isFirst)
                cmd += "N";

            cmd += ";";

            // Send alarm mask to port
            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                // if managed to retrieve some info: communication is established
                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);

                if (cmdResult.ErrorCode == eResult.OK)
                {
                    // The model is updated by array position, matching the numbers that were sent.
                    for (i = 0; i < mask.Length; i++)
                        mModel33xx.SetAlarmMask(i, mask[i]);
                }
                else AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
            }
            else
            {
                SendCmdFailed(answer, cmd, cmdResult);
            }
            return cmdResult;
        }


        /// <summary>
        /// Sync on reception of PPS on external In.
        /// </summary>
        /// <returns>Command status</returns>
        public CmdResult SyncPPSOnInput()
        {
            CmdResult cmdResult = new CmdResult("Sync PPS on Input", eResult.OK);
            string answer;
            string cmd = string.Format("PPS_INPUT_SYNC[{0}];", sessionId);

            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                // if managed to retrieve some info: communication is established
                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);
            }
            else
            {
                SendCmdFailed(answer, cmd, cmdResult);
            }
            return cmdResult;
        }

        /// <summary>
        /// Retrieve accuracy level.
        /// </summary>
        /// <returns>Command status</returns>
        public CmdResult RetrieveAccuracy()
        {
            CmdResult cmdResult = new CmdResult("Retrieve Accuracy", eResult.OK);
            string answer;
            string cmd = string.Format("ACCURACY[{0}];", sessionId);

            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                // if managed to retrieve some info: communication is established
                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(answer, "ACCURACY", cmdResult);
                if (cmdResult.ErrorCode != eResult.OK)
                {
                    // ask to flush; if try to really get something from answer it could be disastrous (decoder is written accordingly)
                    if (cmdResult.ErrorCode == eResult.NOK_PARSING)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    // log
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);

                    return cmdResult;
                }

                // Don't use string tokenizer any more: parse answer using new algorithm
                string[] parameters;
                // A parse failure here is not reported. Only the null and length check below
                // guards the read.
                Utilities.ParseAnswer(answer, out parameters);

                if (parameters != null && parameters.Length >= 1)
                {
                    // A value that is not an integer is stored as 0 and is not logged.
                    mModel33xx.Accuracy.Current = Utilities.ConvertWithDefault<int>(parameters[0], 0);
                }
                else AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
            }
            else
            {
                SendCmdFailed(answer, cmd, cmdResult);
            }
            return cmdResult;
        }

        /// <summary>
        /// Retrieve altitude
        /// </summary>
        /// <returns>Command status</returns>
        public CmdResult RetrieveAltitude()
        {
            CmdResult cmdResult = new CmdResult("Retrieve Altitude", eResult.OK);
            string answer;
            string cmd = string.Format("ALTITUDE_COMPENSATION[{0}];", sessionId);

            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                // if managed to retrieve some info: communication is established
                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(answer, "ALTITUDE_COMPENSATION", cmdResult);
                if (cmdResult.ErrorCode != eResult.OK)
                {
                    // ask to flush; if try to really get something from answer it could be disastrous (decoder is written accordingly)
                    if (cmdResult.ErrorCode == eResult.NOK_PARSING)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    // log
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);

                    return cmdResult;
                }

                // Don't use string tokenizer any more: parse answer using new algorithm
                string[] parameters;
                Utilities.ParseAnswer(answer, out parameters);

                if (parameters != null && parameters.Length >= 1)
                {
                    double resValue;
                    // If the altitude cannot be converted, the model value stays as it was and the
                    // result is still OK.
                    if (MibConvert.ConvertToDouble(parameters[0], out resValue))
                    {
                        // The value is narrowed to float, matching the type of SendAltitude.
                        mModel33xx.Accuracy.Altitude = (float)resValue;
                    }
                    else
                    {
                        AddDebugLog(Utilities.Format("Cannot convert integer value ({0})", parameters[0]), Environment.StackTrace);
                    }
                }
                else
                {
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                }
            }
            else
            {
                SendCmdFailed(answer, cmd, cmdResult);
            }
            return cmdResult;
        }

        /// <summary>
        /// Update accuracy level.
        /// </summary>
        /// <param name="accuracy">accuracy level</param>
        /// <returns>Command status</returns>
        public CmdResult SendAccuracy(int accuracy)
        {
            CmdResult cmdResult = new CmdResult("Send Accuracy", eResult.OK);
            string answer;
            // Utilities.Format is used where the other commands use string.Format. For the float
            // in SendAltitude this sets how the decimal separator is written.
            string cmd = Utilities.Format("ACCURACY[{0}]={1};", sessionId, accuracy);

            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                // if managed to retrieve some info: communication is established
                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);
                // Avoid unnecessary model update (otherwise, update stamp)
                if (cmdResult.ErrorCode == eResult.OK)
                    mModel33xx.Accuracy.Current = accuracy;
                else AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
            }
            else
            {
                SendCmdFailed(answer, cmd, cmdResult);
            }
            return cmdResult;
        }

        /// <summary>
        /// Update altitude.
        /// </summary>
        /// <param name="pAltitude">altitude</param>
        /// <returns>Command status</returns>
        public CmdResult SendAltitude(float pAltitude)
        {
            CmdResult cmdResult = new CmdResult("Send Altitude", eResult.OK);
            string answer;
            string cmd = Utilities.Format("ALTITUDE_COMPENSATION[{0}]={1};", sessionId, pAltitude);

            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                // if managed to retrieve some info: communication is established
                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);
                // Avoid unnecessary model update (otherwise, update stamp)
                if (cmdResult.ErrorCode == eResult.OK)
                    mModel33xx.Accuracy.Altitude = pAltitude;
                else AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
            }
            else
            {
                SendCmdFailed(answer, cmd, cmdResult);
            }
            return cmdResult;
        }
        
        /// <summary>
        /// Clear client flag EventClockAccuracyChanged.
        /// </summary>
        /// <returns></returns>
        public CmdResult ClearAccuracyEvent()
        {
            // home made
            CmdResult cmdResult = new CmdResult("Clear Accuracy Event", eResult.OK);
            string answer;
            string cmd = string.Format("CLEAR_ACCURACY_CHANGED[{0}];", sessionId);

            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                // if managed to retrieve some info: communication is established
                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);
                // On success only the device flag is cleared. No model state changes.
                if (cmdResult.ErrorCode == eResult.OK)
                {
                    // nothing
                }
                else AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
            }
            else
            {
                SendCmdFailed(answer, cmd, cmdResult);
            }
            return cmdResult;
        }

        /// <summary>
        /// Retrieve users and their authority levels.
        /// </summary>
        /// <returns>Command status</returns>
        public CmdResult RetrieveUserList()
        {
            CmdResult cmdResult = new CmdResult("Retrieve User List", eResult.OK);
            string answer;
            string cmd = string.Format("USER_LIST[{0}];", sessionId);

            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                // if managed to retrieve some info: communication is established
                SetLossOfCommunication(false);

                // check if answer represent an error
                cmdResult = Utilities.CheckAnswer(answer, "USER_LIST", cmdResult);

                if (cmdResult.ErrorCode != eResult.OK)
                {
                    // ask to flush; if try to really get something from answer it could be disastrous (decoder is written accordingly)
                    if (cmdResult.ErrorCode == eResult.NOK_PARSING)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    // log
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);

                    return cmdResult;
                }

                // Delete current user list from model
                mModel33xx.Secu.UserList.Clear();

                Dictionary<string, string[]> parametersDic = Utilities.ParseUserList(answer);

                foreach (KeyValuePair<string, string[]> item in parametersDic)
                {
                    string username = item.Key;

                    // The first field is the authority level. A value that is not a number becomes
                    // 0 and is cast to eUserAuthority without a range check.
                    int eValue = Utilities.ConvertWithDefault<int>(item.Value[0], 0);
                    int time = 0;

                    // With a single field the user is added without lockout data and time stays 0.
                    // Each later field is optional and used only when present.
                    if (item.Value.Length == 1)
                    {
                        mModel33xx.Secu.AddUser(new User(username, (eUserAuthority)eValue, false));
                    }
                    else
                    {
                        int lockCounter = 0;
                        int lockTimeoutSecond = 0;
                        int lockWindowSecond = 0;
                        // "NO" is kept as the default whenever the sixth field is missing.
                        string lockNext = "NO";

                        // fill-out this far, so lockNext keep its default value if not set by the server
                        if (item.Value.Length > 1)
                            lockCounter = Utilities.ConvertWithDefault<int>(item.Value[1], 0);

                        if (item.Value.Length > 2)
                            lockTimeoutSecond = Utilities.ConvertWithDefault<int>(item.Value[2], 0);

                        if (item.Value.Length > 3)
                            lockWindowSecond = Utilities.ConvertWithDefault<int>(item.Value[3], 0);

                        if (item.Value.Length > 4)
                            time = Utilities.ConvertWithDefault<int>(item.Value[4], 0);

                        if (item.Value.Length > 5)
                            lockNext = item.Value[5];

                        UserLockout lockout = new UserLockout(lockCounter, lockTimeoutSecond, lockWindowSecond, lockNext);
                        mModel33xx.Secu.AddUser(new User(username, (eUserAuthority)eValue, 
                            lockout, time));
                    }

                    // Keeps the logged-in session in step with its own entry. If that user is
                    // missing from the list, loggedUser is not changed.
                    if (username == loggedUser.UserName)
                    {
                        loggedUser.AutorityLevel = (eUserAuthority)eValue;
                        loggedUser.InactivityTime = time;
                    }
                }
            }
            else
            {
                SendCmdFailed(answer, cmd, cmdResult);
            }
            return cmdResult;
        }

        /// <summary>
        /// Add new user.
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="authority"></param>
        /// <returns>Command status</returns>
        public CmdResult AddUser(string username, string password, eUserAuthority authority)
        {
            CmdResult cmdResult = new CmdResult("Add User", eResult.OK);
            string answer;
            // The password is sent in the clear within the command text and is never written to
            // the debug log.
            string cmd = string.Format("ADD_USER[{0}]={1},{2},{3};", sessionId, username, password, (int)authority);

            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                // if managed to retrieve some info: communication is established
                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);

                if (cmdResult.ErrorCode == eResult.OK)
                {
                    // Call only if needed
                    Security secu = mModel33xx.Secu;
                    // The new user is added to the model only after the device accepts the
                    // command.
                    secu.AddUser(new User(username, authority, true));
                }
                else AddDebugLog(Utilities.Format("{0}, {1}", string.Format("ADD_USER[{0}]={1},***,{2};", sessionId, username, (int)authority), answer), Environment.StackTrace);
            }
            else
            {
                SendCmdFailed(answer, cmd, cmdResult);
            }
            return cmdResult;
        }

        /// <summary>
        /// Remove user.
        /// </summary>
        /// <param name="username"></param>
        /// <returns>Command status</returns>
        public CmdResult RemoveUser(string username)
        {
            CmdResult cmdResult = new CmdResult("Remove User", eResult.OK);
            string answer;
            string cmd = string.Format("REMOVE_USER[{0}]={1};", sessionId, username);

            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                // if managed to retrieve some info: communication is established
                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);

                if (cmdResult.ErrorCode == eResult.OK)
                {
                    Security secu = mModel33xx.Secu;
                    secu.RemoveUser(username);
                }
                else AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
            }
            else
            {
                SendCmdFailed(answer, cmd, cmdResult);
            }
            return cmdResult;
        }

        /// <summary>
        /// Change password.
        /// </summary>
        /// <param name="username"></param>
        /// <param name="oldPassword"></param>
        /// <param name="newPassword"></param>
        /// <returns>Command status</returns>
        public CmdResult ChangePassword(string username, string oldPassword, string newPassword)
        {
            CmdResult cr = new CmdResult("Change Password", eResult.OK);
            string answer;
            string cmd = string.Format("CHANGE_PASSWORD[{0}]={1},{2},{3};", sessionId, username, oldPassword, newPassword);

            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                // if managed to retrieve some info: communication is established
                SetLossOfCommunication(false);

                cr = Utilities.CheckAnswer(answer, StrMsg.Ok, cr);

                if (cr.ErrorCode != eResult.OK)
                    AddDebugLog(Utilities.Format("{0}, {1}", string.Format("CHANGE_PASSWORD[{0}]={1},***,***;", sessionId, username), answer), Environment.StackTrace);
            }
            else
            {
                SendCmdFailed(answer, cmd, cr);
            }
            return cr;
        }

        #endregion // Security

        #region Interfaces

        /// <summary>
        /// Retrieve IP gateway settings.
        /// </summary>
        /// <returns>Command status</returns>
        public override CmdResult RetrieveIPGateway()
        {
            CmdResult cmdResult = new CmdResult("Retrieve Gateway", eResult.OK);
            string answer;
            string cmd = string.Format("GATEWAY_ADDRESS[{0}];", sessionId);

            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                // if managed to retrieve some info: communication is established
                SetLossOfCommunication(false);

                // check if answer represent an error
                cmdResult = Utilities.CheckAnswer(answer, "GATEWAY_ADDRESS", cmdResult);

                if (cmdResult.ErrorCode != eResult.OK)
                {
                    // ask to flush; if try to really get something from answer it could be disastrous (decoder is written accordingly)
                    if (cmdResult.ErrorCode == eResult.NOK_PARSING)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    // log
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);

                    return cmdResult;
                }

                // Don't use string tokenizer any more: parse answer using new algorithm
                string[] parameters;
                Utilities.ParseAnswer(answer, out parameters);

                if (parameters != null && parameters.Length >= 1)
                {
                    TCPSettings tcp = mModel33xx.Tcp;
                    // Check results and call only if needs
                    if (tcp.SetGateway(parameters[0]))
                        SetUpdateView();
                }
                else AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
            }
            else
            {
                SendCmdFailed(answer, cmd, cmdResult);
            }
            return cmdResult;
        }

        /// <summary>
        /// Send IP gateway settings
        /// </summary>
        /// <param name="gateway">Gateway IP address</param>
        /// <returns>Command status</returns>
        public override CmdResult SendIPGateway(string gateway)
        {
            CmdResult cmdResult = new CmdResult("Send Gateway", eResult.OK);
            string answer;
            string cmd = string.Format("GATEWAY_ADDRESS[{0}]={1};", sessionId, gateway);

            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                // if managed to retrieve some info: communication is established
                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);

                if (cmdResult.ErrorCode == eResult.OK)
                {
                    TCPSettings tcp = mModel33xx.Tcp;
                    // Check results and call only if needs
                    if (tcp.SetGateway(gateway))
                        SetUpdateView();
                }
                else AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
            }
            else
            {
                SendCmdFailed(answer, cmd, cmdResult);
            }

            return cmdResult;
        }

        /// <summary>
        /// Retrieve IP address settings.
        /// </summary>
        /// <returns>Command status</returns>
        public override CmdResult RetrieveIPAddress()
        {
            CmdResult cmdResult = new CmdResult("Retrieve IP Address", eResult.OK);
            string answer;
            string cmd = string.Format("IP_ADDRESS[{0}];", sessionId);

            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                // if managed to retrieve some info: communication is established
                SetLossOfCommunication(false);

                // check if answer represent an error
                cmdResult = Utilities.CheckAnswer(answer, "IP_ADDRESS", cmdResult);

                if (cmdResult.ErrorCode != eResult.OK)
                {
                    // ask to flush; if try to really get something from answer it could be disastrous (decoder is written accordingly)
                    if (cmdResult.ErrorCode == eResult.NOK_PARSING)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    // log
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);

                    return cmdResult;
                }

                // Don't use string tokenizer any more: parse answer using new algorithm
                string[] parameters;
                Utilities.ParseAnswer(answer, out parameters);

                if (parameters != null && parameters.Length >= 1)
                {
                    TCPSettings tcp = mModel33xx.Tcp;
                    // Check results and call only if needs
                    if (tcp.SetIPAddress(parameters[0]))
                        SetUpdateView();
                }
                else AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
            }
            else
            {
                SendCmdFailed(answer, cmd, cmdResult);
            }
            return cmdResult;
        }

        /// <summary>
        /// Send IP address settings.
        /// </summary>
        /// <param name="address">IP address</param>
        /// <returns>Command status</returns>
        public override CmdResult SendIPAddress(string address)
        {
            CmdResult cmdResult = new CmdResult("Send IP Address", eResult.OK);
            string answer;
            string cmd = string.Format("IP_ADDRESS[{0}]={1};", sessionId, address);

            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                // if managed to retrieve some info: communication is established
                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);

                if (cmdResult.ErrorCode == eResult.OK)
                {
                    TCPSettings tcp = mModel33xx.Tcp;
                    // Check results and call only if needs
                    if (tcp.SetIPAddress(address))
                        SetUpdateView();
                }
                else AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
            }
            else
            {
                SendCmdFailed(answer, cmd, cmdResult);
            }
            return cmdResult;
        }

        public CmdResult SendIpConfig(string pIpAddress, string pGateway, string pNetMask)
        {
            CmdResult cmdResult = new CmdResult("Send Ip Config", eResult.OK);
             string answer;
            // Sends address, gateway and mask in one command, in that order, with no checking of
            // the format.
            string cmd = string.Format("IP_CONFIG[{0}]={1},{2},{3};", sessionId, pIpAddress, pGateway, pNetMask);

            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                // if managed to retrieve some info: communication is established
                SetLossOfCommunication(false);

                cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);

                if (cmdResult.ErrorCode == eResult.OK)
                {
                    // Check results and call only if needs
                    TCPSettings tcp = mModel33xx.Tcp;
                    bool update = tcp.SetIPAddress(pIpAddress);
                    // The non-short-circuit |= makes sure all three setters run even after one of
                    // them reports a change.
                    update |= tcp.SetGateway(pGateway);
                    update |= tcp.SetNetMask(pNetMask);
                    // One view refresh covers all three settings. A refused answer is not logged
                    // here, unlike in the single setters.
                    if (update)
                        SetUpdateView();
                }
            }
            else
            {
                SendCmdFailed(answer, cmd, cmdResult);
            }
            return cmdResult;
        }
        #endregion // Interfaces

        #endregion // Manage Information Base
    }
}
