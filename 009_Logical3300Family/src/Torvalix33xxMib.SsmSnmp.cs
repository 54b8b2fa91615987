/*
 * Sends configuration commands to a unit over a text command channel and keeps the in-memory model
 * mModel33xx in step with it. It covers SSM settings, TELU frequency and squelch, SNMP
 * communities, target addresses, target entries, users, the SNMP administrative state and scan
 * information. Most methods build a command of the form NAME[sessionId], optionally followed by an
 * index in parentheses and an =value part, ending in a semicolon, and send it through
 * comm.SendCmd. They then validate the reply with CheckAnswer and write to the model only on
 * success. Set, create and delete commands expect the Ok string back. Retrieve commands expect the
 * reply to echo the command name and then read the fields returned by ParseAnswer. Failures are
 * logged with the command and the raw answer, and a retrieve that times out waits and flushes the
 * port before returning.
 */
using System;
using System.Text;
using System.Threading;

namespace Logical3300Family
{
    public partial class Torvalix33xxMib : CYMETRA.CommonMibV2, ITorvalix33xxMib, CYMETRA.ICommonMib
    {
        //**************************************************************************************************
        // SSM

        public CYMETRA.CmdResult SendSSM(SSM ssm)
        {
            // The result starts as SUCCESS, so when neither setting differs from the model, no
            // command is sent and SUCCESS is returned unchanged.
            CYMETRA.CmdResult result = new CYMETRA.CmdResult("Send SSM Config", CYMETRA.eResult.SUCCESS);
            // Both checks compare against the cached TELU model rather than querying the unit, so
            // a setting is sent only when it differs from what the model last recorded.
            TELU telu = mModel33xx.Telu;
            if (telu.Ssm.Mode != ssm.Mode)
            {
                result = SendSSMMode(ssm.Mode);
            }
            // An empty DefaultQuality leaves the quality alone. The quality command is still
            // attempted when the mode command above has already failed.
            if (ssm.DefaultQuality.Length > 0 && !telu.Ssm.DefaultQuality.Equals(ssm.DefaultQuality))
            {
                CYMETRA.CmdResult qlResult = SendSSMDefaultQL(ssm.DefaultQuality);
                // The first failure wins. If the mode command failed, its result is kept and the
                // quality result is dropped; otherwise the quality result is returned. For
                // example, a mode error followed by a quality success returns the mode error.
                if (result.ErrorCode == CYMETRA.eResult.SUCCESS)
                    result = qlResult;
            }
            return result;
        }

        /// <summary>
        /// Called from SendSSM only when the requested mode differs from the model. The model is
        /// updated only after the unit answers with the Ok string.
        /// </summary>
        private CYMETRA.CmdResult SendSSMMode(CYMETRA.eOnOff mode)
        {
            CYMETRA.CmdResult result = new CYMETRA.CmdResult("Send SSM Mode", CYMETRA.eResult.SUCCESS);
            string answer;
            // The session id in brackets addresses the command to this session. The enum is
            // written by its name, which the unit must accept as the value.
            string command = string.Format("SSM[{0}]={1};", sessionId, DeviceText.Of(mode));
            // When SendCmd returns true, the loss-of-communication flag is cleared before the
            // reply content is checked. A reply that turns out to be an error message therefore
            // still counts as contact with the unit.
            if (comm.SendCmd(command, out answer, true, base.IsPolling))
            {
                base.SetLossOfCommunication(false);
                // CheckAnswer receives the current result and returns the one to keep. Anything
                // other than SUCCESS means the reply did not match the expected Ok string.
                result = CYMETRA.Utilities.CheckAnswer(answer, CYMETRA.StrMsg.Ok, result);
                if (result.ErrorCode == CYMETRA.eResult.SUCCESS)
                {
                    TELU telu = mModel33xx.Telu;
                    // The view is refreshed only when the model reports an actual change.
                    if (telu.SetSSMMode(mode))
                        base.SetUpdateView();
                }
                else
                {
                    // The rejected command and the raw answer are logged together with the stack
                    // trace, and the model keeps its previous mode.
                    base.AddDebugLog(CYMETRA.Utilities.Format("{0}, {1}", new object[] { command, answer }), Environment.StackTrace);
                }
            }
            else
            {
                SendCmdFailed(answer, command, result);
            }
            return result;
        }

        /// <summary>
        /// Works like SendSSMMode but for the default quality text. defQl goes into the command as
        /// given, with no validation here, and the same string is stored in the model on success.
        /// </summary>
        private CYMETRA.CmdResult SendSSMDefaultQL(string defQl)
        {
            CYMETRA.CmdResult result = new CYMETRA.CmdResult("Send SSM Default Quality", CYMETRA.eResult.SUCCESS);
            string answer;
            // With sessionId 4 and defQl QL1, the command is DEFAULT_SSM_QUALITY[4]=QL1; and the
            // unit must answer with the Ok string.
            string command = string.Format("DEFAULT_SSM_QUALITY[{0}]={1};", sessionId, defQl);
            if (comm.SendCmd(command, out answer, true, base.IsPolling))
            {
                base.SetLossOfCommunication(false);
                result = CYMETRA.Utilities.CheckAnswer(answer, CYMETRA.StrMsg.Ok, result);
                if (result.ErrorCode == CYMETRA.eResult.SUCCESS)
                {
                    // This uses the same model setter as RetrieveSSMDefaultQL, so a send and a
                    // later retrieve both write the field that SendSSM compares against.
                    if (mModel33xx.Telu.SetSSMDefaultQL(defQl))
                        base.SetUpdateView();
                }
                else
                {
                    base.AddDebugLog(CYMETRA.Utilities.Format("{0}, {1}", new object[] { command, answer }), Environment.StackTrace);
                }
            }
            else
            {
                SendCmdFailed(answer, command, result);
            }
            return result;
        }

        /// <summary>
        /// Reads the default quality back from the unit into the model. SendSSM later compares
        /// requests against this stored value to decide whether a command is needed at all.
        /// </summary>
        public CYMETRA.CmdResult RetrieveSSMDefaultQL()
        {
            CYMETRA.CmdResult result = new CYMETRA.CmdResult("Retrieve SSM Default Quality", CYMETRA.eResult.SUCCESS);
            string answer;
            // A query is the set form without the = part. For session 4 it reads
            // DEFAULT_SSM_QUALITY[4];.
            string command = string.Format("DEFAULT_SSM_QUALITY[{0}];", sessionId);
            if (comm.SendCmd(command, out answer, true, base.IsPolling))
            {
                base.SetLossOfCommunication(false);
                // The reply must echo the command name. Set commands instead expect the Ok string.
                result = CYMETRA.Utilities.CheckAnswer(answer, "DEFAULT_SSM_QUALITY", result);
                if (result.ErrorCode != CYMETRA.eResult.SUCCESS)
                {
                    // After a timeout, a late reply may still arrive. Waiting 500 ms and flushing
                    // the port discards it so that it is not read as the answer to the next
                    // command.
                    if (result.ErrorCode == CYMETRA.eResult.COMMUNICATION_TIMEOUT)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    base.AddDebugLog(CYMETRA.Utilities.Format("{0}, {1}", new object[] { command, answer }), Environment.StackTrace);
                    // Returning here skips parsing, so a rejected or timed-out query never changes
                    // the model.
                    return result;
                }

                string[] values;
                CYMETRA.Utilities.ParseAnswer(answer, out values);
                // The first parsed field is the value itself. An empty reply is logged and leaves
                // the model unchanged while still returning success.
                if (values != null && values.Length >= 1)
                {
                    // The raw first field is stored without trimming, unlike the squelch reply,
                    // which is trimmed before conversion.
                    if (mModel33xx.Telu.SetSSMDefaultQL(values[0]))
                        base.SetUpdateView();
                }
                else
                {
                    base.AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                }
            }
            else
            {
                SendCmdFailed(answer, command, result);
            }
            return result;
        }

        //**************************************************************************************************
        // TELU

        public CYMETRA.CmdResult RetrieveTELUFreq()
        {
            // Follows the same query pattern as RetrieveSSMDefaultQL, for the TELU frequency. The
            // first reply field reaches the model through SetDPLLFreq, the same setter
            // SendTELUFreq uses.
            CYMETRA.CmdResult result = new CYMETRA.CmdResult("Retrieve TELU Frequency", CYMETRA.eResult.SUCCESS);
            string answer;
            string command = string.Format("TELU_FREQ[{0}];", sessionId);
            if (comm.SendCmd(command, out answer, true, base.IsPolling))
            {
                base.SetLossOfCommunication(false);
                result = CYMETRA.Utilities.CheckAnswer(answer, "TELU_FREQ", result);
                if (result.ErrorCode != CYMETRA.eResult.SUCCESS)
                {
                    // The timeout handling matches RetrieveSSMDefaultQL: the 500 ms wait and flush
                    // discard a late reply before the next command is sent.
                    if (result.ErrorCode == CYMETRA.eResult.COMMUNICATION_TIMEOUT)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    base.AddDebugLog(CYMETRA.Utilities.Format("{0}, {1}", new object[] { command, answer }), Environment.StackTrace);
                    return result;
                }

                string[] values;
                CYMETRA.Utilities.ParseAnswer(answer, out values);
                if (values != null && values.Length >= 1)
                {
                    // The field is passed on as text; no numeric parsing happens in this method.
                    if (mModel33xx.Telu.SetDPLLFreq(values[0]))
                        base.SetUpdateView();
                }
                else
                {
                    base.AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                }
            }
            else
            {
                SendCmdFailed(answer, command, result);
            }
            return result;
        }

        public CYMETRA.CmdResult SendTELUFreq(string freq)
        {
            // The result label differs from the command name. It is the text reported to callers,
            // so changing it alters user-visible messages.
            CYMETRA.CmdResult result = new CYMETRA.CmdResult("Send TELU Bits Config", CYMETRA.eResult.SUCCESS);
            string answer;
            // freq is inserted as given. With sessionId 1 and freq 10, the command is
            // TELU_FREQ[1]=10;.
            string command = string.Format("TELU_FREQ[{0}]={1};", sessionId, freq);
            if (comm.SendCmd(command, out answer, true, base.IsPolling))
            {
                base.SetLossOfCommunication(false);
                result = CYMETRA.Utilities.CheckAnswer(answer, CYMETRA.StrMsg.Ok, result);
                if (result.ErrorCode == CYMETRA.eResult.SUCCESS)
                {
                    // The model is set from the requested string rather than from a value read
                    // back from the unit.
                    if (mModel33xx.Telu.SetDPLLFreq(freq))
                        base.SetUpdateView();
                }
                else
                {
                    base.AddDebugLog(CYMETRA.Utilities.Format("{0}, {1}", new object[] { command, answer }), Environment.StackTrace);
                }
            }
            else
            {
                SendCmdFailed(answer, command, result);
            }
            return result;
        }

        public CYMETRA.CmdResult RetrieveTELUSquelch(int output)
        {
            CYMETRA.CmdResult result = new CYMETRA.CmdResult("Retrieve TELU Squelch", CYMETRA.eResult.SUCCESS);
            string answer;
            // The output index goes in parentheses after the session. Output 2 on session 1 gives
            // TELU_SQ[1](2);. This method makes no range check on output.
            string command = string.Format("TELU_SQ[{0}]({1});", sessionId, output);
            if (comm.SendCmd(command, out answer, true, base.IsPolling))
            {
                base.SetLossOfCommunication(false);
                // The echoed name includes the output index, so a reply for a different output
                // fails the check.
                result = CYMETRA.Utilities.CheckAnswer(answer, string.Format("TELU_SQ({0})", output), result);
                if (result.ErrorCode != CYMETRA.eResult.SUCCESS)
                {
                    if (result.ErrorCode == CYMETRA.eResult.COMMUNICATION_TIMEOUT)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    base.AddDebugLog(CYMETRA.Utilities.Format("{0}, {1}", new object[] { command, answer }), Environment.StackTrace);
                    return result;
                }

                string[] values;
                CYMETRA.Utilities.ParseAnswer(answer, out values);
                if (values != null && values.Length >= 1)
                {
                    // Text that does not convert to eOnOff is stored as Unknown rather than
                    // rejected.
                    CYMETRA.eOnOff squelch = CYMETRA.Utilities.ConvertWithDefault<CYMETRA.eOnOff>(values[0].Trim(), CYMETRA.eOnOff.Unknown);
                    // SetSquelch takes the output index, so each output keeps its own squelch
                    // state in the model.
                    if (mModel33xx.Telu.SetSquelch(output, squelch))
                        base.SetUpdateView();
                }
                else
                {
                    base.AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                }
            }
            else
            {
                SendCmdFailed(answer, command, result);
            }
            return result;
        }

        public CYMETRA.CmdResult SendTELUSquelch(int output, CYMETRA.eOnOff sq)
        {
            CYMETRA.CmdResult result = new CYMETRA.CmdResult("Send TELU Squelch", CYMETRA.eResult.SUCCESS);
            string answer;
            // For output 2 on session 1 the command is TELU_SQ[1](2)= followed by the squelch text
            // and a semicolon.
            string command = string.Format("TELU_SQ[{0}]({1})={2};", sessionId, output, DeviceText.Of(sq));
            if (comm.SendCmd(command, out answer, true, base.IsPolling))
            {
                base.SetLossOfCommunication(false);
                // Set commands check for the Ok string rather than an echo of TELU_SQ(n), unlike
                // RetrieveTELUSquelch.
                result = CYMETRA.Utilities.CheckAnswer(answer, CYMETRA.StrMsg.Ok, result);
                if (result.ErrorCode == CYMETRA.eResult.SUCCESS)
                {
                    TELU telu = mModel33xx.Telu;
                    // On success the model stores sq as requested for this output, and the view is
                    // refreshed only when that changes the model.
                    if (telu.SetSquelch(output, sq))
                        base.SetUpdateView();
                }
                else
                {
                    base.AddDebugLog(CYMETRA.Utilities.Format("{0}, {1}", new object[] { command, answer }), Environment.StackTrace);
                }
            }
            else
            {
                SendCmdFailed(answer, command, result);
            }
            return result;
        }

        //**************************************************************************************************
        // SNMP communities

        public CYMETRA.CmdResult CreateSNMPCommunity(string name, CYMETRA.eAccessType accessType)
        {
            // The trailing colon is part of the reported label text.
            CYMETRA.CmdResult result = new CYMETRA.CmdResult("Create SNMP Community:", CYMETRA.eResult.SUCCESS);
            string answer;
            // The command is built in two parts so that the access code is appended only after it
            // has been validated by the switch below.
            StringBuilder builder = new StringBuilder();
            // With sessionId 3, name public and ReadWrite, the finished command is
            // SNMP_COMMUNITY_CREATE[3]=public,RW;. The name is inserted as given.
            builder.Append(string.Format("SNMP_COMMUNITY_CREATE[{0}]={1},", sessionId, name));
            // The access type is encoded as RO, RW or TO. Any other value returns
            // INVALID_PARAMETER before anything is sent, so the unit and the model are not
            // changed.
            switch (accessType)
            {
                case CYMETRA.eAccessType.ReadOnly:
                    builder.Append("RO;");
                    break;
                case CYMETRA.eAccessType.ReadWrite:
                    builder.Append("RW;");
                    break;
                case CYMETRA.eAccessType.TrapOnly:
                    builder.Append("TO;");
                    break;
                default:
                    result.ErrorCode = CYMETRA.eResult.INVALID_PARAMETER;
                    return result;
            }

            string command = builder.ToString();
            if (comm.SendCmd(command, out answer, true, base.IsPolling))
            {
                base.SetLossOfCommunication(false);
                result = CYMETRA.Utilities.CheckAnswer(answer, CYMETRA.StrMsg.Ok, result);
                if (result.ErrorCode == CYMETRA.eResult.SUCCESS)
                {
                    SNMP snmp = mModel33xx.Snmp;
                    // The community is added to the model only after the unit accepts it. Unlike
                    // the TELU setters, no view refresh is requested here.
                    snmp.CreateSNMPCommunity(name, accessType);
                }
                else
                {
                    base.AddDebugLog(CYMETRA.Utilities.Format("{0}, {1}", new object[] { command, answer }), Environment.StackTrace);
                }
            }
            else
            {
                SendCmdFailed(answer, command, result);
            }
            return result;
        }

        public CYMETRA.CmdResult DeleteSNMPCommunity(string name)
        {
            CYMETRA.CmdResult result = new CYMETRA.CmdResult("Delete SNMP Community", CYMETRA.eResult.SUCCESS);
            string answer;
            // Deletes by name only. A name the unit rejects is logged and leaves the model
            // untouched.
            string command = string.Format("SNMP_COMMUNITY_DELETE[{0}]={1};", sessionId, name);
            if (comm.SendCmd(command, out answer, true, base.IsPolling))
            {
                base.SetLossOfCommunication(false);
                result = CYMETRA.Utilities.CheckAnswer(answer, CYMETRA.StrMsg.Ok, result);
                if (result.ErrorCode == CYMETRA.eResult.SUCCESS)
                {
                    SNMP snmp = mModel33xx.Snmp;
                    // As with create, no SetUpdateView call follows the model change.
                    snmp.DeleteSNMPCommunity(name);
                }
                else
                {
                    base.AddDebugLog(CYMETRA.Utilities.Format("{0}, {1}", new object[] { command, answer }), Environment.StackTrace);
                }
            }
            else
            {
                SendCmdFailed(answer, command, result);
            }
            return result;
        }

        public CYMETRA.CmdResult RetrieveSNMPCommunityList()
        {
            // Replaces the model's community list with the one the unit reports. The reply starts
            // with a count followed by name and access-code pairs.
            CYMETRA.CmdResult result = new CYMETRA.CmdResult("Retrieve SNMP Community List", CYMETRA.eResult.SUCCESS);
            string answer;
            string command = string.Format("SNMP_COMMUNITY_LIST[{0}];", sessionId);
            if (comm.SendCmd(command, out answer, true, base.IsPolling))
            {
                base.SetLossOfCommunication(false);
                // The reply must echo SNMP_COMMUNITY_LIST. A timeout gets the same 500 ms wait and
                // port flush as the other retrieves.
                result = CYMETRA.Utilities.CheckAnswer(answer, "SNMP_COMMUNITY_LIST", result);
                if (result.ErrorCode != CYMETRA.eResult.SUCCESS)
                {
                    if (result.ErrorCode == CYMETRA.eResult.COMMUNICATION_TIMEOUT)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    base.AddDebugLog(CYMETRA.Utilities.Format("{0}, {1}", new object[] { command, answer }), Environment.StackTrace);
                    return result;
                }

                string[] values;
                CYMETRA.Utilities.ParseAnswer(answer, out values);
                if (values != null && values.Length >= 1)
                {
                    SNMP snmp = mModel33xx.Snmp;
                    // position indexes the reply fields. Field 0 holds the count, so the first
                    // community starts at field 1.
                    int position = 1;
                    int count;
                    // The method returns SUCCESS even when the count does not parse, because
                    // result is not changed in this branch.
                    if (CYMETRA.MibConvert.ConvertToInt(values[0], out count))
                    {
                        // The model list is cleared only once the count has parsed. A reply with
                        // an unparsable count leaves the old list untouched instead of emptying
                        // it.
                        snmp.ClearSNMPCommunityList();
                        // Each community takes 2 fields (name, access code) after the leading
                        // count. For example, "2,public,RO,private,RW" yields two communities.
                        for (int index = 0; index < count && position + 1 < values.Length; index++)
                        {
                            string communityName = values[position];
                            CYMETRA.eAccessType accessType;
                            // A string switch compares exactly and case-sensitively, so ro in
                            // lower case falls to the default branch.
                            switch (values[position + 1])
                            {
                                case "RO":
                                    accessType = CYMETRA.eAccessType.ReadOnly;
                                    break;
                                case "RW":
                                    accessType = CYMETRA.eAccessType.ReadWrite;
                                    break;
                                case "TO":
                                    accessType = CYMETRA.eAccessType.TrapOnly;
                                    break;
                                default:
                                    // Codes other than RO, RW and TO are kept as Unknown rather
                                    // than dropping the community.
                                    accessType = CYMETRA.eAccessType.Unknown;
                                    break;
                            }
                            // Communities are added in reply order, and no duplicate check is made
                            // here.
                            snmp.CreateSNMPCommunity(communityName, accessType);
                            // Advancing by 2 keeps position on the next name. A count of 0 leaves
                            // the list cleared and empty.
                            position += 2;
                        }
                    }
                }
                else
                {
                    // A reply with no fields is logged and returns SUCCESS, and the previous list
                    // stays in the model.
                    base.AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                }
            }
            else
            {
                SendCmdFailed(answer, command, result);
            }
            return result;
        }

        //**************************************************************************************************
        // SNMP target addresses

        public CYMETRA.CmdResult CreateSNMPTargetAddress(string name, string address, string param)
        {
            CYMETRA.CmdResult result = new CYMETRA.CmdResult("Create SNMP Target Address:", CYMETRA.eResult.SUCCESS);
            string answer;
            // Fields are joined with commas in the order name, address, param. With sessionId 2
            // and values t1, a1 and p1, the command is SNMP_TARGET_ADDRESS_CREATE[2]=t1,a1,p1;.
            string command = string.Format("SNMP_TARGET_ADDRESS_CREATE[{0}]={1},{2},{3};", sessionId, name, address, param);
            if (comm.SendCmd(command, out answer, true, base.IsPolling))
            {
                base.SetLossOfCommunication(false);
                result = CYMETRA.Utilities.CheckAnswer(answer, CYMETRA.StrMsg.Ok, result);
                if (result.ErrorCode == CYMETRA.eResult.SUCCESS)
                {
                    SNMP snmp = mModel33xx.Snmp;
                    // The model receives the same three strings that were sent, and no view
                    // refresh is requested.
                    snmp.CreateSNMPTargetAddress(name, address, param);
                }
                else
                {
                    base.AddDebugLog(CYMETRA.Utilities.Format("{0}, {1}", new object[] { command, answer }), Environment.StackTrace);
                }
            }
            else
            {
                SendCmdFailed(answer, command, result);
            }
            return result;
        }

        public CYMETRA.CmdResult DeleteSNMPTargetAddress(string name)
        {
            CYMETRA.CmdResult result = new CYMETRA.CmdResult("Delete SNMP Target Address", CYMETRA.eResult.SUCCESS);
            string answer;
            string command = string.Format("SNMP_TARGET_ADDRESS_DELETE[{0}]={1};", sessionId, name);
            if (comm.SendCmd(command, out answer, true, base.IsPolling))
            {
                base.SetLossOfCommunication(false);
                result = CYMETRA.Utilities.CheckAnswer(answer, CYMETRA.StrMsg.Ok, result);
                if (result.ErrorCode == CYMETRA.eResult.SUCCESS)
                {
                    SNMP snmp = mModel33xx.Snmp;
                    // The target address is removed from the model only after the Ok reply.
                    snmp.DeleteSNMPTargetAddress(name);
                }
                else
                {
                    base.AddDebugLog(CYMETRA.Utilities.Format("{0}, {1}", new object[] { command, answer }), Environment.StackTrace);
                }
            }
            else
            {
                SendCmdFailed(answer, command, result);
            }
            return result;
        }

        public CYMETRA.CmdResult RetrieveSNMPTargetAddressList()
        {
            // Replaces the model's target address list, using the same count-then-records layout
            // as the community list but with three fields per record.
            CYMETRA.CmdResult result = new CYMETRA.CmdResult("Retrieve SNMP Target Address List", CYMETRA.eResult.SUCCESS);
            string answer;
            string command = string.Format("SNMP_TARGET_ADDRESS_LIST[{0}];", sessionId);
            if (comm.SendCmd(command, out answer, true, base.IsPolling))
            {
                base.SetLossOfCommunication(false);
                result = CYMETRA.Utilities.CheckAnswer(answer, "SNMP_TARGET_ADDRESS_LIST", result);
                if (result.ErrorCode != CYMETRA.eResult.SUCCESS)
                {
                    if (result.ErrorCode == CYMETRA.eResult.COMMUNICATION_TIMEOUT)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    base.AddDebugLog(CYMETRA.Utilities.Format("{0}, {1}", new object[] { command, answer }), Environment.StackTrace);
                    return result;
                }

                string[] values;
                CYMETRA.Utilities.ParseAnswer(answer, out values);
                if (values != null && values.Length >= 1)
                {
                    SNMP snmp = mModel33xx.Snmp;
                    // Records start after the count field, at index 1.
                    int position = 1;
                    int count;
                    if (CYMETRA.MibConvert.ConvertToInt(values[0], out count))
                    {
                        // A reply of 2,t1,a1,p1,t2,a2,p2 clears the list and adds two targets,
                        // reading fields 1 to 3 and then 4 to 6.
                        snmp.ClearSNMPTargetAddresses();
                        // Each target takes 3 fields (name, address, param) after the leading
                        // count. The bound on position + 2 stops a short reply from indexing past
                        // the array.
                        for (int index = 0; index < count && position + 2 < values.Length; index++)
                        {
                            string targetName = values[position];
                            string targetAddress = values[position + 1];
                            string targetParam = values[position + 2];
                            snmp.CreateSNMPTargetAddress(targetName, targetAddress, targetParam);
                            // If count promises more targets than the fields hold, the loop stops
                            // early. Fields beyond count records are ignored.
                            position += 3;
                        }
                    }
                }
                else
                {
                    base.AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                }
            }
            else
            {
                SendCmdFailed(answer, command, result);
            }
            return result;
        }

        //**************************************************************************************************
        // SNMP target entries

        public CYMETRA.CmdResult CreateSNMPTargetEntry(SNMPTargetEntry entry)
        {
            // The unit expects SNMPV1, SNMPV2 or USM, while the model keeps SNMPv1, SNMPv2c or
            // SNMPv3. Any other value is passed through unchanged in both directions.
            // RetrieveSNMPTargetEntryList applies the reverse mapping, so the two tables must stay
            // in step.
            string secModel = entry.SecModel.Equals("SNMPv1") ? "SNMPV1"
                : entry.SecModel.Equals("SNMPv2c") ? "SNMPV2"
                : entry.SecModel.Equals("SNMPv3") ? "USM"
                : entry.SecModel;
            // For name e1, SecModel SNMPv2c and security name u1 on session 1, the command is
            // SNMP_TARGET_ENTRY_CREATE[1]=e1,SNMPV2,u1;. Equals is case-sensitive, so snmpv2c in
            // lower case is sent unchanged.
            string command = string.Format("SNMP_TARGET_ENTRY_CREATE[{0}]={1},{2},{3};", sessionId, entry.Name, secModel, entry.SecName);
            CYMETRA.CmdResult result = new CYMETRA.CmdResult("Create SNMP Target Entry:", CYMETRA.eResult.SUCCESS);
            string answer;
            if (comm.SendCmd(command, out answer, true, base.IsPolling))
            {
                base.SetLossOfCommunication(false);
                result = CYMETRA.Utilities.CheckAnswer(answer, CYMETRA.StrMsg.Ok, result);
                if (result.ErrorCode == CYMETRA.eResult.SUCCESS)
                {
                    // The model stores the original SecModel text, not the translated wire form.
                    mModel33xx.Snmp.CreateSNMPTargetEntry(entry.Name, entry.SecModel, entry.SecName);
                }
                else
                {
                    base.AddDebugLog(CYMETRA.Utilities.Format("{0}, {1}", new object[] { command, answer }), Environment.StackTrace);
                }
            }
            else
            {
                SendCmdFailed(answer, command, result);
            }
            return result;
        }

        public CYMETRA.CmdResult DeleteSNMPTargetEntry(string name)
        {
            CYMETRA.CmdResult result = new CYMETRA.CmdResult("Delete SNMP Target Entry", CYMETRA.eResult.SUCCESS);
            string answer;
            string command = string.Format("SNMP_TARGET_ENTRY_DELETE[{0}]={1};", sessionId, name);
            if (comm.SendCmd(command, out answer, true, base.IsPolling))
            {
                base.SetLossOfCommunication(false);
                result = CYMETRA.Utilities.CheckAnswer(answer, CYMETRA.StrMsg.Ok, result);
                if (result.ErrorCode == CYMETRA.eResult.SUCCESS)
                {
                    SNMP snmp = mModel33xx.Snmp;
                    // The entry is removed from the model only after the Ok reply. Nothing is
                    // translated here because only the name is sent.
                    snmp.DeleteSNMPTargetEntry(name);
                }
                else
                {
                    base.AddDebugLog(CYMETRA.Utilities.Format("{0}, {1}", new object[] { command, answer }), Environment.StackTrace);
                }
            }
            else
            {
                SendCmdFailed(answer, command, result);
            }
            return result;
        }

        public CYMETRA.CmdResult RetrieveSNMPTargetEntryList()
        {
            CYMETRA.CmdResult result = new CYMETRA.CmdResult("Retrieve SNMP Target Entry List", CYMETRA.eResult.SUCCESS);
            string answer;
            // Replaces the model's target entry list, with three fields per entry after the count.
            string command = string.Format("SNMP_TARGET_ENTRY_LIST[{0}];", sessionId);
            if (comm.SendCmd(command, out answer, true, base.IsPolling))
            {
                base.SetLossOfCommunication(false);
                result = CYMETRA.Utilities.CheckAnswer(answer, "SNMP_TARGET_ENTRY_LIST", result);
                if (result.ErrorCode != CYMETRA.eResult.SUCCESS)
                {
                    if (result.ErrorCode == CYMETRA.eResult.COMMUNICATION_TIMEOUT)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    base.AddDebugLog(CYMETRA.Utilities.Format("{0}, {1}", new object[] { command, answer }), Environment.StackTrace);
                    return result;
                }

                string[] values;
                CYMETRA.Utilities.ParseAnswer(answer, out values);
                if (values != null && values.Length >= 1)
                {
                    int position = 1;
                    int count;
                    if (CYMETRA.MibConvert.ConvertToInt(values[0], out count))
                    {
                        // The list is cleared only after the count parses, as in the community
                        // list, so an unparsable count keeps the old entries.
                        mModel33xx.Snmp.ClearSNMPTargetEntries();
                        // Each entry takes 3 fields (name, security model, security name) after
                        // the leading count. For example, "2,a,USM,u1,b,SNMPV1,u2" gives two
                        // entries at positions 1 and 4.
                        for (int index = 0; index < count && position + 2 < values.Length; index++)
                        {
                            string entryName = values[position];
                            string rawModel = values[position + 1];
                            // This reverses the mapping in CreateSNMPTargetEntry so that the model
                            // holds SNMPv1, SNMPv2c or SNMPv3.
                            string secModel = rawModel.Equals("SNMPV1") ? "SNMPv1"
                                : rawModel.Equals("SNMPV2") ? "SNMPv2c"
                                : rawModel.Equals("USM") ? "SNMPv3"
                                : rawModel;
                            // The security name is stored as received.
                            string secName = values[position + 2];
                            mModel33xx.Snmp.CreateSNMPTargetEntry(entryName, secModel, secName);
                            // Advancing by 3 moves to the next entry's name. A count larger than
                            // the data stops at the last complete record.
                            position += 3;
                        }
                    }
                }
                else
                {
                    base.AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                }
            }
            else
            {
                SendCmdFailed(answer, command, result);
            }
            return result;
        }

        //**************************************************************************************************
        // SNMP users

        public CYMETRA.CmdResult CreateSNMPUser(string name, CYMETRA.eAccessType accessType, CYMETRA.eSecLevel seclevel, CYMETRA.eAuthProtocol authprotocol, string authkey, CYMETRA.ePrivProtocol privprotocol, string privkey)
        {
            CYMETRA.CmdResult result = new CYMETRA.CmdResult("Create SNMP User", CYMETRA.eResult.SUCCESS);
            string answer;
            // Fields go in the order name, access type, security level, auth protocol, auth key,
            // privacy protocol and privacy key. The enums are written through DeviceText.Of, while
            // the keys are inserted as given.
            string command = string.Format("SNMP_USER_CREATE[{0}]={1},{2},{3},{4},{5},{6},{7};", sessionId, name, DeviceText.Of(accessType), DeviceText.Of(seclevel), DeviceText.Of(authprotocol), authkey, DeviceText.Of(privprotocol), privkey);
            // This is the same command with both keys masked as ****. Only this form goes to the
            // debug log and to SendCmdFailed, so the keys never reach the logs, while the unmasked
            // command is what gets sent.
            string loggedCommand = string.Format("SNMP_USER_CREATE[{0}]={1},{2},{3},{4},****,{5},****;", sessionId, name, DeviceText.Of(accessType), DeviceText.Of(seclevel), DeviceText.Of(authprotocol), DeviceText.Of(privprotocol));
            if (comm.SendCmd(command, out answer, true, base.IsPolling))
            {
                base.SetLossOfCommunication(false);
                result = CYMETRA.Utilities.CheckAnswer(answer, CYMETRA.StrMsg.Ok, result);
                if (result.ErrorCode == CYMETRA.eResult.SUCCESS)
                {
                    SNMP snmp = mModel33xx.Snmp;
                    // The model keeps both keys as passed in. A later RetrieveSNMPUserList
                    // replaces them with empty strings.
                    snmp.CreateSNMPUser(name, accessType, seclevel, authprotocol, authkey, privprotocol, privkey);
                }
                else
                {
                    base.AddDebugLog(CYMETRA.Utilities.Format("{0}, {1}", new object[] { loggedCommand, answer }), Environment.StackTrace);
                }
            }
            else
            {
                SendCmdFailed(answer, loggedCommand, result);
            }
            return result;
        }

        public CYMETRA.CmdResult DeleteSNMPUser(string name)
        {
            CYMETRA.CmdResult result = new CYMETRA.CmdResult("Delete SNMP User", CYMETRA.eResult.SUCCESS);
            string answer;
            // Only the user name is sent, so this command carries no keys and is logged as it
            // stands.
            string command = string.Format("SNMP_USER_DELETE[{0}]={1};", sessionId, name);
            if (comm.SendCmd(command, out answer, true, base.IsPolling))
            {
                base.SetLossOfCommunication(false);
                result = CYMETRA.Utilities.CheckAnswer(answer, CYMETRA.StrMsg.Ok, result);
                if (result.ErrorCode == CYMETRA.eResult.SUCCESS)
                {
                    SNMP snmp = mModel33xx.Snmp;
                    snmp.DeleteSNMPUser(name);
                }
                else
                {
                    base.AddDebugLog(CYMETRA.Utilities.Format("{0}, {1}", new object[] { command, answer }), Environment.StackTrace);
                }
            }
            else
            {
                SendCmdFailed(answer, command, result);
            }
            return result;
        }

        public CYMETRA.CmdResult RetrieveSNMPUserList()
        {
            // Rebuilds the model's user list. Each user takes 4 or 5 fields: name, security level,
            // auth protocol, privacy protocol and an optional access type.
            CYMETRA.CmdResult result = new CYMETRA.CmdResult("Retrieve SNMP User List", CYMETRA.eResult.SUCCESS);
            string answer;
            string command = string.Format("SNMP_USER_LIST[{0}];", sessionId);
            if (comm.SendCmd(command, out answer, true, base.IsPolling))
            {
                base.SetLossOfCommunication(false);
                result = CYMETRA.Utilities.CheckAnswer(answer, "SNMP_USER_LIST", result);
                if (result.ErrorCode != CYMETRA.eResult.SUCCESS)
                {
                    if (result.ErrorCode == CYMETRA.eResult.COMMUNICATION_TIMEOUT)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    base.AddDebugLog(CYMETRA.Utilities.Format("{0}, {1}", new object[] { command, answer }), Environment.StackTrace);
                    return result;
                }

                string[] values;
                CYMETRA.Utilities.ParseAnswer(answer, out values);
                if (values != null && values.Length >= 1)
                {
                    SNMP snmp = mModel33xx.Snmp;
                    int position = 1;
                    int count;
                    if (CYMETRA.MibConvert.ConvertToInt(values[0], out count))
                    {
                        // The list is cleared only once the count parses, so an unparsable count
                        // keeps the previous users, keys included.
                        snmp.ClearSNMPUsers();
                        // The loop needs fields position to position+3 to exist. It stops at
                        // whichever comes first, the announced count or the end of the data, so a
                        // truncated reply yields fewer users and never indexes past the array.
                        for (int index = 0; index < count && position + 3 < values.Length; index++)
                        {
                            CYMETRA.eSecLevel secLevel;
                            CYMETRA.eAuthProtocol authProtocol;
                            CYMETRA.ePrivProtocol privProtocol;
                            // accessType starts as Unknown and keeps that value when the record
                            // has no access field.
                            CYMETRA.eAccessType accessType = CYMETRA.eAccessType.Unknown;
                            string userName = values[position];

                            // Security level codes map to the three levels, and any other text
                            // becomes Unknown.
                            switch (values[position + 1])
                            {
                                case "NO_AUTH":
                                    secLevel = CYMETRA.eSecLevel.NoAuth;
                                    break;
                                case "AUTH_NOPRIV":
                                    secLevel = CYMETRA.eSecLevel.AuthNoPriv;
                                    break;
                                case "AUTH_PRIV":
                                    secLevel = CYMETRA.eSecLevel.AuthPriv;
                                    break;
                                default:
                                    secLevel = CYMETRA.eSecLevel.Unknown;
                                    break;
                            }

                            // Auth codes other than MD5 and SHA become None rather than Unknown,
                            // so an unrecognised code is stored the same way as no authentication.
                            switch (values[position + 2])
                            {
                                case "MD5":
                                    authProtocol = CYMETRA.eAuthProtocol.MD5;
                                    break;
                                case "SHA":
                                    authProtocol = CYMETRA.eAuthProtocol.SHA;
                                    break;
                                default:
                                    authProtocol = CYMETRA.eAuthProtocol.None;
                                    break;
                            }

                            // Privacy codes other than AES and DES likewise become None.
                            switch (values[position + 3])
                            {
                                case "AES":
                                    privProtocol = CYMETRA.ePrivProtocol.AES;
                                    break;
                                case "DES":
                                    privProtocol = CYMETRA.ePrivProtocol.DES;
                                    break;
                                default:
                                    privProtocol = CYMETRA.ePrivProtocol.None;
                                    break;
                            }

                            // Older firmware sends no access type; then the next user starts right after the privacy protocol
                            if (position + 4 < values.Length)
                            {
                                accessType = CYMETRA.Utilities.ConvertWithDefault<CYMETRA.eAccessType>(values[position + 4], CYMETRA.eAccessType.Unknown);
                                if (accessType == CYMETRA.eAccessType.Unknown)
                                {
                                    // Moving by 4 treats the unconverted field as the start of the
                                    // next user.
                                    position += 4;
                                }
                                else
                                {
                                    // Moving by 5 consumes the access field as part of this user.
                                    position += 5;
                                }
                            }
                            else
                            {
                                position += 4;
                            }
                            // Keys are never returned by the unit, so the model stores users with
                            // empty auth and priv keys after a list refresh.
                            snmp.CreateSNMPUser(userName, accessType, secLevel, authProtocol, string.Empty, privProtocol, string.Empty);
                        }
                    }
                }
                else
                {
                    base.AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                }
            }
            else
            {
                SendCmdFailed(answer, command, result);
            }
            return result;
        }

        //**************************************************************************************************
        // SNMP administrative state

        public CYMETRA.CmdResult RetrieveSNMPAdmState()
        {
            // Reads the SNMP administrative state. The reply needs at least two fields because the
            // state is taken from field 1.
            CYMETRA.CmdResult result = new CYMETRA.CmdResult("Retrieve SNMP Adm State", CYMETRA.eResult.SUCCESS);
            string answer;
            string command = string.Format("SNMP_ADM_STATE[{0}];", sessionId);
            if (comm.SendCmd(command, out answer, true, base.IsPolling))
            {
                base.SetLossOfCommunication(false);
                result = CYMETRA.Utilities.CheckAnswer(answer, "SNMP_ADM_STATE", result);
                if (result.ErrorCode != CYMETRA.eResult.SUCCESS)
                {
                    if (result.ErrorCode == CYMETRA.eResult.COMMUNICATION_TIMEOUT)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    base.AddDebugLog(CYMETRA.Utilities.Format("{0}, {1}", new object[] { command, answer }), Environment.StackTrace);
                    return result;
                }

                string[] values;
                CYMETRA.Utilities.ParseAnswer(answer, out values);
                // The state is in the second field, not the first. Anything other than exactly
                // ENABLED, including unexpected text, is stored as Disabled.
                if (values != null && values.Length >= 2)
                {
                    SNMP snmp = mModel33xx.Snmp;
                    CYMETRA.eAdmState admState;
                    // The comparison is exact and case-sensitive, so enabled in lower case is
                    // stored as Disabled.
                    if (values[1] == "ENABLED")
                        admState = CYMETRA.eAdmState.Enabled;
                    else
                        admState = CYMETRA.eAdmState.Disabled;
                    if (snmp.SetAdmState(admState))
                        base.SetUpdateView();
                }
                else
                {
                    base.AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                }
            }
            else
            {
                SendCmdFailed(answer, command, result);
            }
            return result;
        }

        public CYMETRA.CmdResult SendSNMPAdmState(CYMETRA.eAdmState admState)
        {
            CYMETRA.CmdResult result = new CYMETRA.CmdResult("Send SNMP Adm State", CYMETRA.eResult.SUCCESS);
            string answer;
            // The command for session 1 is SNMP_ADM_STATE[1]=ENABLED; or
            // SNMP_ADM_STATE[1]=DISABLED;.
            string command = string.Format("SNMP_ADM_STATE[{0}]=", sessionId);
            // Every state other than Enabled is sent as DISABLED, so the model stores the
            // requested enum while the unit may receive a different value.
            if (admState == CYMETRA.eAdmState.Enabled)
                command += "ENABLED;";
            else
                command += "DISABLED;";
            if (comm.SendCmd(command, out answer, true, base.IsPolling))
            {
                base.SetLossOfCommunication(false);
                result = CYMETRA.Utilities.CheckAnswer(answer, CYMETRA.StrMsg.Ok, result);
                if (result.ErrorCode == CYMETRA.eResult.SUCCESS)
                {
                    SNMP snmp = mModel33xx.Snmp;
                    // Unlike the community and user changes, a change here does request a view
                    // refresh when the model reports it.
                    if (snmp.SetAdmState(admState))
                        base.SetUpdateView();
                }
                else
                {
                    base.AddDebugLog(CYMETRA.Utilities.Format("{0}, {1}", new object[] { command, answer }), Environment.StackTrace);
                }
            }
            else
            {
                SendCmdFailed(answer, command, result);
            }
            return result;
        }

        //**************************************************************************************************
        // Scan data

        public CYMETRA.CmdResult RetrieveScanInfo(eScanType type)
        {
            CYMETRA.CmdResult result = new CYMETRA.CmdResult("Retrieve Scan Info", CYMETRA.eResult.SUCCESS);
            string answer;
            // scanName is chosen from type below and is used both in the command and in the
            // expected echo.
            string scanName;
            // The scan type is given to the unit by its short name, and the reply must echo that
            // same name in parentheses.
            switch (type)
            {
                case eScanType.OCXO:
                    scanName = "OCXO";
                    break;
                case eScanType.CField:
                    scanName = "CFIELD";
                    break;
                case eScanType.RFPower:
                    scanName = "RFPWR";
                    break;
                case eScanType.RF:
                    scanName = "RF";
                    break;
                case eScanType.StrayLight:
                    scanName = "STRLIGHT";
                    break;
                default:
                    // An unlisted type gives an empty name. That produces SCAN_DATA_INFO[n]();
                    // with an expected echo of SCAN_DATA_INFO().
                    scanName = string.Empty;
                    break;
            }

            // For CField on session 2, the command is SCAN_DATA_INFO[2](CFIELD); and the expected
            // echo is SCAN_DATA_INFO(CFIELD).
            string command = string.Format("SCAN_DATA_INFO[{0}]({1});", sessionId, scanName);
            if (comm.SendCmd(command, out answer, true, base.IsPolling))
            {
                base.SetLossOfCommunication(false);
                string expected = string.Format("SCAN_DATA_INFO({0})", scanName);
                result = CYMETRA.Utilities.CheckAnswer(answer, expected, result);
                if (result.ErrorCode != CYMETRA.eResult.SUCCESS)
                {
                    if (result.ErrorCode == CYMETRA.eResult.COMMUNICATION_TIMEOUT)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    base.AddDebugLog(CYMETRA.Utilities.Format("{0}, {1}", new object[] { command, answer }), Environment.StackTrace);
                    return result;
                }

                string[] values;
                CYMETRA.Utilities.ParseAnswer(answer, out values);
                // A reply carries a point count followed by three numeric values. All four must
                // parse or the model is left unchanged.
                if (values != null && values.Length >= 4)
                {
                    ScanData scanData;
                    // The same type chooses which of the five model scan buffers receives the
                    // values.
                    switch (type)
                    {
                        case eScanType.OCXO:
                            scanData = mModel33xx.ScanOCXO;
                            break;
                        case eScanType.CField:
                            scanData = mModel33xx.ScanCField;
                            break;
                        case eScanType.RFPower:
                            scanData = mModel33xx.ScanRFPower;
                            break;
                        case eScanType.RF:
                            scanData = mModel33xx.ScanRF;
                            break;
                        case eScanType.StrayLight:
                            scanData = mModel33xx.ScanStrayLight;
                            break;
                        default:
                            scanData = null;
                            break;
                    }

                    int pointCount;
                    double first, second, third;
                    // All four conversions run, and each one clears valid on failure, so one bad
                    // field is enough to skip the update. Fields after the fourth are ignored.
                    bool valid = true;
                    if (!CYMETRA.MibConvert.ConvertToInt(values[0], out pointCount)) valid = false;
                    if (!CYMETRA.MibConvert.ConvertToDouble(values[1], out first)) valid = false;
                    if (!CYMETRA.MibConvert.ConvertToDouble(values[2], out second)) valid = false;
                    if (!CYMETRA.MibConvert.ConvertToDouble(values[3], out third)) valid = false;
                    if (valid)
                    {
                        // The types named in the switch map to a scan buffer. Any other type
                        // leaves scanData null, so this call is reached only for the five listed
                        // types when the reply is valid.
                        scanData.SetInfo(pointCount, first, second, third);
                        // The view is refreshed after every valid reply without a change check,
                        // unlike the setters that return a changed flag.
                        base.SetUpdateView();
                    }
                }
                else
                {
                    // Fewer than four fields are logged, and the method still returns SUCCESS with
                    // the scan buffer unchanged.
                    base.AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                }
            }
            else
            {
                SendCmdFailed(answer, command, result);
            }
            return result;
        }
    }
}
