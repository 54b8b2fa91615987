/*
 * Drives a cesium clock chassis of this family through two kinds of text command on the base
 * class's comm channel: "MAC(n)=..." commands for the monitor and control board, and
 * "I2C(address,n)=..." commands relayed to one of four output cards. Each public Retrieve or Send
 * method builds one command, sends it through SendToMac or SendI2C, reads fields at fixed
 * character offsets in the reply, and copies the result into the local mirror held in the oiu,
 * psu, mac and time fields. View refreshes are requested through SetUpdateView, in most methods
 * only when a mirrored value changed. SetLossOfCommunication is raised on a failed exchange and
 * cleared on one that succeeds. RetrieveInventory sets the inventory count to 25 and fills slots 0
 * to 11; the per-card methods write slots 11 to 23.
 */
using System;
using System.Threading;
using System.Linq;

using CYMETRA;

namespace Logical3230BFamily
{
    /// <summary>
    /// Cesium Torvalix3230B manager specific for Cesium 5585
    /// </summary>
	public class Cesium5585Mib : Cesium3230BMib, ICesium5585Mib
	{
        /// <summary>
        /// Mirror of the four output cards; index 0 holds output 1, so every public method reads
        /// and writes it as oiu[output - 1].
        /// </summary>
        private OIU[] oiu;
        /// <summary>
        /// Mirror of the two power supply cards; RetrieveGeneralStatus writes both CardAlarm flags
        /// on each successful poll.
        /// </summary>
        private PSU[] psu;
        /// <summary>
        /// Device clock as last read by RetrieveLocalTime or last written by SendLocalTime; until
        /// one of them succeeds it holds the PC time from construction.
        /// </summary>
        private DateTime time;
        private MAC mac;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="model">access to the main system</param>
        /// <param name="comm">communication channel</param>
        /// <param name="userMode">user privileges</param>
        /// <param name="debugLog">trace configuration</param>
        public Cesium5585Mib(IModel model, ICMCom comm, eUserMode userMode, IDebugLog debugLog)
            : base(model, comm, userMode, debugLog)
        {
            // Four output slots and two power supply slots are created up front, so GetOIU, GetPSU
            // and the parsers never meet a null entry for an index in range.
            oiu = new OIU[4];
            for (int i = 0; i < 4; i++) oiu[i] = new OIU();
            psu = new PSU[2];
            psu[0] = new PSU();
            psu[1] = new PSU();
            mac = new MAC();
            // Stands in only until the device clock has been read or set; the Time property
            // returns this value unchanged.
            time = DateTime.Now;
        }

        /// <summary>
        /// Get the Output board interface Unit manager
        /// </summary>
        /// <param name="output">output number</param>
        /// <returns>the manager (null if output is incorrect)</returns>
        public OIU GetOIU(int output)
        {
            // Output numbers are 1-based, so 1 to 4 are valid here; 0, negatives and 5 or above
            // give null instead of an exception.
            if (output < 1 || output > oiu.Length) return null;
            return oiu[output - 1];
        }

        /// <summary>
        /// Get the Power Supply manager
        /// </summary>
        /// <param name="output">output number</param>
        /// <returns>the manager (null if output is incorrect)</returns>
        public PSU GetPSU(int output)
        {
            // Same 1-based check as GetOIU, over the two power supplies: 1 and 2 return an entry,
            // and any other number returns null.
            if (output < 1 || output > psu.Length) return null;
            return psu[output - 1];
        }

        /// <summary>
        /// Get the Monitor and Control Board manager
        /// </summary>
        /// <returns>the manager</returns>
        public MAC GetMac()
        {
            return mac;
        }

        /// <summary>
        /// Local time of the device
        /// </summary>
        public DateTime Time { get { return time; } }

        #region Command processing
        // command processing

        private bool SendToMac(string command, out string answer, bool withAnswer)
        {
            // The digit inside MAC(n) tells the board whether a reply is wanted: "1" asks for one
            // and "0" does not. The same digit is looked for again when the echo is parsed.
            string rep = "0";
            if (withAnswer) rep = "1";
            // For example, command "$EV" with withAnswer true becomes MAC(1)="$EV"; and the reply
            // is expected to echo MAC(1)= ahead of the quoted result.
            string result = string.Format("MAC({0})=\"{1}\";", rep, command);
            // SendCmd waits for a reply only when withAnswer is true. When no reply is wanted, a
            // successful send is enough to return true, and answer is passed back as SendCmd left
            // it.
            if (comm.SendCmd(result, out answer, withAnswer))
            {
                if (withAnswer)
                {
                    // Only the echo carrying the same digit counts. Trace for the reply
                    // MAC(1)="abc"; with the prefix at 0: Substring(7, 5) gives "abc" with its
                    // quotes, because the final character is dropped, and trimming the quotes
                    // leaves abc.
                    int i = answer.IndexOf(string.Format("MAC({0})=", rep));
                    if (i != -1)
                    {
                        // The echoed "MAC(n)=" prefix, wherever it is found, is seven characters
                        // long, so the text is taken from just past it; the
                        // surrounding double quotes are then trimmed off.
                        answer = answer.Substring(i + 7, answer.Length - (i + 8));
                        answer = answer.TrimStart(new char[] { '"' });
                        answer = answer.TrimEnd(new char[] { '"' });
                        return true;
                    }
                }
                else return true;
            }
            // Reached when SendCmd fails or when the reply lacks the echo. Callers treat both the
            // same way: as a timeout and a loss of communication.
            return false;
        }

        /// <summary>
        /// Relays one hexadecimal register request to an output card and returns true either when
        /// the reply carries a "COMMAND:" payload or, for writes, when it contains "OK;". The
        /// answer it hands back is the payload alone.
        /// </summary>
        private bool SendI2C(string address, string i2c, out string answer, bool withAnswer)
        {
            string rep = "0";
            if (withAnswer) rep = "1";
            // The address is the card's two-character address from GetOIUAddress. For example,
            // output 1 with i2c "0C00" and withAnswer true gives I2C(3C,1)=0C00;
            string result = string.Format("I2C({0},{1})={2};", address, rep, i2c);
            // Both the outgoing command and the raw reply are echoed to the console, apart from
            // the LogRS logging done by callers.
            Console.WriteLine(result);
            // SendCmd is always asked to wait for a reply here, even for writes, because a write
            // is only confirmed by finding "OK;" in that reply.
            if (comm.SendCmd(result, out answer, true))
            {
                Console.WriteLine(answer);
                if (withAnswer)
                {
                    // A read succeeds only when the reply holds both "$MB_INT=" and "COMMAND:".
                    // Anything else falls through to false, so callers report a timeout even if
                    // some reply arrived.
                    if (answer.IndexOf("$MB_INT=") != -1)
                    {
                        int i = answer.IndexOf("COMMAND:");
                        if (i != -1)
                        {
                            // Keeps what follows the eight characters of "COMMAND:" minus the last
                            // three characters of the reply. For example, "...COMMAND:0D01"
                            // followed by three more characters yields "0D01". Callers then read
                            // this payload from index 0, and most of them take their data from
                            // index 2 onward.
                            answer = answer.Substring(i + 8, answer.Length - (i + 8) - 3);
                            return true;
                        }
                    }
                }
                else
                {
                    // A write counts as done only if "OK;" appears somewhere in the reply; any
                    // other reply returns false and is then treated as a communication failure.
                    if (answer.IndexOf("OK;") != -1) return true;
                    return false;
                }
            }
            else
            {
                Console.WriteLine("SendCmd failed");
            }
            return false;
        }

        /// <summary>
        /// Maps output numbers 1 to 4 to card addresses 3C to 3F in order. Callers must pass a
        /// number in that range, because every caller also indexes oiu[output - 1] without
        /// checking.
        /// </summary>
        private string GetOIUAddress(int output)
        {
            switch (output)
            {
                case 1: return "3C";
                case 2: return "3D";
                case 3: return "3E";
                case 4: return "3F";
            }
            // Any other output number gives an empty address, which would still be formatted into
            // the I2C command as I2C(,n).
            return string.Empty;
        }
        #endregion

        #region MAC
        // MAC

        /// <summary>
        /// Retrieve the output squelch state
        /// </summary>
        /// <param name="output">output number</param>
        /// <returns>command result information</returns>
        public CmdResult RetrieveOutputSquelch(int output)
        {
            // Every command method starts from ProtocolNoError and changes the error code only on
            // a failure path, so a reply that parses as nothing still reports success.
            CmdResult result = new CmdResult("Retrieve Output Squelch", eResult.ProtocolNoError);
            string answer;
            string address = GetOIUAddress(output);
            string i2c = "0C00";
            // Register request "0C00" reads the squelch of the card at this output's address; the
            // payload returned is what gets compared below.
            if (SendI2C(address, i2c, out answer, true))
            {
                LogRS(answer);
                SetLossOfCommunication(false);
                eOnOff squelch;
                // Only the exact payload "0D01" means squelch Off. Any other payload, including an
                // empty one, is read as On.
                if (answer == "0D01") squelch = eOnOff.Off; else squelch = eOnOff.On;
                // The mirror is written and the view refreshed only when the value differs, so
                // polling an unchanged card does not redraw the view.
                if (oiu[output - 1].Squelch != squelch)
                {
                    oiu[output - 1].Squelch = squelch;
                    SetUpdateView();
                }
            }
            else
            {
                // On failure the mirror keeps its previous value. The timeout is logged with the
                // current stack, and the result is marked OutputUnavailable.
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.OutputUnavailable;
                SetLossOfCommunication(true);
            }
            return result;
        }

        /// <summary>
        /// Send the output squelch state
        /// </summary>
        /// <param name="output">output number</param>
        /// <param name="sq">output squelch state</param>
        /// <returns>command result information</returns>
        public CmdResult SendOutputSquelch(int output, eOnOff sq)
        {
            CmdResult result = new CmdResult("Send Output Squelch Command", eResult.ProtocolNoError);
            string answer;
            string address = GetOIUAddress(output);
            string i2c;
            // Off is written as "0C02" and On as "0C01"; any other eOnOff value also takes the
            // "0C01" branch.
            if (sq == eOnOff.Off)
                i2c = "0C02";
            else
                i2c = "0C01";
            // Writes need no payload back, so success here means only that the reply held "OK;".
            // The mirror is then set to the requested state, without reading it back.
            if (SendI2C(address, i2c, out answer, false))
            {
                SetLossOfCommunication(false);
                if (oiu[output - 1].Squelch != sq)
                {
                    oiu[output - 1].Squelch = sq;
                    SetUpdateView();
                }
            }
            else
            {
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.OutputUnavailable;
                SetLossOfCommunication(true);
            }
            return result;
        }

        /// <summary>
        /// Retrieve the output squelch mask
        /// </summary>
        /// <param name="output">output number</param>
        /// <returns>command result information</returns>
        public CmdResult RetrieveOutputSquelchMask(int output)
        {
            CmdResult result = new CmdResult("Retrieve Output Squelch Mask", eResult.ProtocolNoError);
            string answer;
            string address = GetOIUAddress(output);
            // Register "0A00" reads the squelch mask; four of the mask bits are taken from the
            // first byte after the payload's first two characters.
            string i2c = "0A00";
            if (SendI2C(address, i2c, out answer, true))
            {
                LogRS(answer);
                SetLossOfCommunication(false);
                bool updateView = false;
                bool[] bits;
                // Characters 2 and 3 of the payload form one hex byte, which HexaHelper.GetBits
                // splits into flags. Entries 0 to 3 of those flags become mask entries 0 to 3.
                bits = HexaHelper.GetBits(answer.Substring(2, 2));
                for (int i = 0; i < 4; i++)
                {
                    eOnOff squelchMask;
                    // A set bit means the mask entry is Off and a clear bit means On, which
                    // matches the encoding used by SendOutputSquelchMask.
                    if (bits[i]) squelchMask = eOnOff.Off; else squelchMask = eOnOff.On;
                    if (oiu[output - 1].SquelchMask[i] != squelchMask)
                    {
                        oiu[output - 1].SquelchMask[i] = squelchMask;
                        updateView = true;
                    }
                }
                // A single refresh is issued after all four entries are compared, however many of
                // them changed.
                if (updateView) SetUpdateView();
            }
            else
            {
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.OutputUnavailable;
                SetLossOfCommunication(true);
            }
            return result;
        }

        /// <summary>
        /// Send the output squelch mask
        /// </summary>
        /// <param name="output">output number</param>
        /// <param name="mask">output squelch mask</param>
        /// <returns>command result information</returns>
        public CmdResult SendOutputSquelchMask(int output, eOnOff[] mask)
        {
            CmdResult result = new CmdResult("Send Output Squelch Mask Command", eResult.ProtocolNoError);
            string answer;
            string address = GetOIUAddress(output);
            string i2c = "0A01";
            // Builds the mask byte from entries 0 to 3 with weights 1, 2, 4 and 8; only Off
            // entries add their weight.
            byte init = 0;
            int coeff = 0x01;
            for (int i = 0; i < 4; i++)
            {
                // For example, a mask of {Off, On, Off, On} gives 1 + 4 = 5, and all four Off
                // gives 15. The mask array must have at least four entries.
                if (mask[i] == eOnOff.Off) init += (byte)coeff;
                coeff *= 2;
            }
            // Characters 2 and 3 of HexaHelper's rendering of the byte are appended as the data
            // byte after the "0A01" register prefix.
            i2c += HexaHelper.Byte2HexStr(init).Substring(2, 2);
            // A trailing "00" byte completes the write request.
            i2c += "00";
            if (SendI2C(address, i2c, out answer, false))
            {
                SetLossOfCommunication(false);
                bool updateView = false;
                // The mirror takes the requested mask only after the card answered "OK;", and it
                // is compared entry by entry so that unchanged masks do not trigger a refresh.
                for (int i = 0; i < 4; i++)
                    if (oiu[output - 1].SquelchMask[i] != mask[i])
                    {
                        oiu[output - 1].SquelchMask[i] = mask[i];
                        updateView = true;
                    }
                if (updateView) SetUpdateView();
            }
            else
            {
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.OutputUnavailable;
                SetLossOfCommunication(true);
            }
            return result;
        }

        /// <summary>
        /// Retrieve the output state
        /// </summary>
        /// <param name="output">output number</param>
        /// <returns>command result information</returns>
        public CmdResult RetrieveOutputState(int output)
        {
            CmdResult result = new CmdResult("Retrieve Output State", eResult.ProtocolNoError);
            string answer;
            string address = GetOIUAddress(output);
            // Register "0E00" returns two status bytes: payload characters 2 to 3 and characters 4
            // to 5.
            string i2c = "0E00";
            if (SendI2C(address, i2c, out answer, true))
            {
                LogRS(answer);
                SetLossOfCommunication(false);
                bool updateView = false;
                bool[] bits;
                // From the first status byte, bit 0 is the card alarm, bit 4 the master flag and
                // bit 5 the protected flag; the other bits are not used.
                bits = HexaHelper.GetBits(answer.Substring(2, 2));
                // Each flag is compared before it is written, and any change sets updateView so
                // that one refresh happens at the end.
                if (oiu[output - 1].CardAlarm != bits[0])
                {
                    oiu[output - 1].CardAlarm = bits[0];
                    updateView = true;
                }
                if (oiu[output - 1].Master != bits[4])
                {
                    oiu[output - 1].Master = bits[4];
                    updateView = true;
                }
                if (oiu[output - 1].Protected != bits[5])
                {
                    oiu[output - 1].Protected = bits[5];
                    updateView = true;
                }
                // The second status byte supplies the four per-output alarms from its bits 0 to 3,
                // in the same index order as OutputAlarm.
                bits = HexaHelper.GetBits(answer.Substring(4, 2));
                for (int i = 0; i < 4; i++)
                    if (oiu[output - 1].OutputAlarm[i] != bits[i])
                    {
                        oiu[output - 1].OutputAlarm[i] = bits[i];
                        updateView = true;
                    }
                if (updateView) SetUpdateView();
            }
            else
            {
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.OutputUnavailable;
                SetLossOfCommunication(true);
            }
            return result;
        }
        #endregion

        #region OIU
        // OIU

        /// <summary>
        /// Retrieve the article number of an output
        /// </summary>
        /// <param name="output">output number</param>
        /// <returns>command result information</returns>
        public CmdResult RetrieveArticleNumber(int output)
        {
            CmdResult result = new CmdResult("Retrieve Output Article Number", eResult.ProtocolNoError);
            string answer;
            string address = GetOIUAddress(output);
            // Register "0000" returns the article number spread over the payload, one digit per
            // character pair.
            string i2c = "0000";
            if (SendI2C(address, i2c, out answer, true))
            {
                LogRS(answer);
                SetLossOfCommunication(false);
                bool updateView = false;
                string a, b, c;
                int ai, bi, ci;
                // Takes the second character of each two-character pair. For example, pairs
                // "09","04","02" at indices 2 to 7 give a = "942"; the pairs at 8 to 13 give b,
                // and those at 14 to 19 give c. The payload must have at least 20 characters.
                a = answer.Substring(3, 1) + answer.Substring(5, 1) + answer.Substring(7, 1);
                b = answer.Substring(9, 1) + answer.Substring(11, 1) + answer.Substring(13, 1);
                c = answer.Substring(15, 1) + answer.Substring(17, 1) + answer.Substring(19, 1);
                // If any of the three groups does not convert, the method returns
                // RetrievedValueInvalid at once, leaving the mirror and the inventory slot
                // unchanged.
                if (!MibConvert.ConvertToInt(a, out ai))
                {
                    result.ErrorCode = eResult.RetrievedValueInvalid;
                    return result;
                }
                if (!MibConvert.ConvertToInt(b, out bi))
                {
                    result.ErrorCode = eResult.RetrievedValueInvalid;
                    return result;
                }
                if (!MibConvert.ConvertToInt(c, out ci))
                {
                    result.ErrorCode = eResult.RetrievedValueInvalid;
                    return result;
                }
                // Only article numbers whose first group is 942 and second group is 85 are
                // accepted. Anything else is reported as RetrievedValueInvalid before the card
                // type is touched.
                if (ai != 942 || bi != 85)
                {
                    result.ErrorCode = eResult.RetrievedValueInvalid;
                    return result;
                }
                string articleNumber;
                // Built from the converted integers, so leading zeros are dropped. For example,
                // groups "942", "085" and "190" give "942.85.190", if MibConvert reads them as
                // decimal.
                articleNumber = ai.ToString() + "." + bi.ToString() + "." + ci.ToString();
                // The third group picks the card type. For example, 190 maps to E1 and 192 to T1,
                // and the view is refreshed only when the type actually changes.
                switch (ci)
                {
                    case 990:
                        if (oiu[output - 1].CardType != eOIUCardType.TOD)
                        {
                            oiu[output - 1].CardType = eOIUCardType.TOD;
                            updateView = true;
                        }
                        break;
                    case 41:
                        if (oiu[output - 1].CardType != eOIUCardType.RTU_T1)
                        {
                            oiu[output - 1].CardType = eOIUCardType.RTU_T1;
                            updateView = true;
                        }
                        break;
                    case 42:
                        if (oiu[output - 1].CardType != eOIUCardType.RTU_E1)
                        {
                            oiu[output - 1].CardType = eOIUCardType.RTU_E1;
                            updateView = true;
                        }
                        break;
                    case 190:
                        if (oiu[output - 1].CardType != eOIUCardType.E1)
                        {
                            oiu[output - 1].CardType = eOIUCardType.E1;
                            updateView = true;
                        }
                        break;
                    case 191:
                        if (oiu[output - 1].CardType != eOIUCardType.MHZ_2048K)
                        {
                            oiu[output - 1].CardType = eOIUCardType.MHZ_2048K;
                            updateView = true;
                        }
                        break;
                    case 192:
                        if (oiu[output - 1].CardType != eOIUCardType.T1)
                        {
                            oiu[output - 1].CardType = eOIUCardType.T1;
                            updateView = true;
                        }
                        break;
                    case 193:
                        if (oiu[output - 1].CardType != eOIUCardType.CC_64K)
                        {
                            oiu[output - 1].CardType = eOIUCardType.CC_64K;
                            updateView = true;
                        }
                        break;
                    case 195:
                        if (oiu[output - 1].CardType != eOIUCardType.MHZ_1000K)
                        {
                            oiu[output - 1].CardType = eOIUCardType.MHZ_1000K;
                            updateView = true;
                        }
                        break;
                    case 196:
                        if (oiu[output - 1].CardType != eOIUCardType.MHZ_1544K)
                        {
                            oiu[output - 1].CardType = eOIUCardType.MHZ_1544K;
                            updateView = true;
                        }
                        break;
                    case 177:
                        if (oiu[output - 1].CardType != eOIUCardType.MHZ_5000K)
                        {
                            oiu[output - 1].CardType = eOIUCardType.MHZ_5000K;
                            updateView = true;
                        }
                        break;
                    // Both 177 and 197 map to MHZ_5000K, so either article number shows the same
                    // card type.
                    case 197:
                        if (oiu[output - 1].CardType != eOIUCardType.MHZ_5000K)
                        {
                            oiu[output - 1].CardType = eOIUCardType.MHZ_5000K;
                            updateView = true;
                        }
                        break;
                    case 198:
                        if (oiu[output - 1].CardType != eOIUCardType.MHZ_10M)
                        {
                            oiu[output - 1].CardType = eOIUCardType.MHZ_10M;
                            updateView = true;
                        }
                        break;
                    // An unlisted third group leaves the card type as it was, but the article
                    // number is still stored and published below.
                    default:
                        break;
                }
                // The accepted article number is saved on the card mirror whatever the card type
                // outcome.
                oiu[output - 1].ArticleNumber = articleNumber;
                // Each output owns three consecutive inventory slots starting at 12. Article
                // numbers use 12 + (output - 1) * 3, so outputs 1 to 4 land on slots 12, 15, 18
                // and 21.
                Model.Inventory.SetInfo(12 + (output - 1) * 3, string.Format("OIU {0} Article Number", output), articleNumber);
                if (updateView) SetUpdateView();
            }
            else
            {
                // On failure the slot shows "-". Unlike the other command methods, this path
                // neither logs a timeout nor raises loss of communication.
                Model.Inventory.SetInfo(12 + (output - 1) * 3, string.Format("OIU {0} Article Number", output), "-");
                // With no card alarm set, an unanswered card is marked DL; with the alarm set it
                // is marked Na. The result therefore depends on CardAlarm having been refreshed
                // first by RetrieveGeneralStatus or RetrieveOutputState.
                if (oiu[output - 1].CardAlarm == false)
                {
                    if (oiu[output - 1].CardType != eOIUCardType.DL)
                    {
                        oiu[output - 1].CardType = eOIUCardType.DL;
                        SetUpdateView();
                    }
                }
                else if (oiu[output - 1].CardType != eOIUCardType.Na)
                {
                    oiu[output - 1].CardType = eOIUCardType.Na;
                    SetUpdateView();
                }
                // Either way the caller receives OutputUnavailable, even though the card type
                // mirror may have been updated above.
                result.ErrorCode = eResult.OutputUnavailable;
            }
            return result;
        }

        /// <summary>
        /// Retrieve the serial number
        /// </summary>
        /// <param name="output">output number</param>
        /// <returns>command result information</returns>
        public CmdResult RetrieveSerialNumber(int output)
        {
            CmdResult result = new CmdResult("Retrieve Output Serial Number", eResult.ProtocolNoError);
            string answer;
            string address = GetOIUAddress(output);
            // Register "0200" returns the five serial number digits, again one digit per character
            // pair.
            string i2c = "0200";
            if (SendI2C(address, i2c, out answer, true))
            {
                LogRS(answer);
                SetLossOfCommunication(false);
                bool valid = true;
                int digit1, digit2, digit3, digit4, digit5;
                // All five conversions run before the check, and any single failure makes the
                // whole value invalid. The payload must reach index 11.
                if (!MibConvert.ConvertToInt(answer.Substring(3, 1), out digit1)) valid = false;
                if (!MibConvert.ConvertToInt(answer.Substring(5, 1), out digit2)) valid = false;
                if (!MibConvert.ConvertToInt(answer.Substring(7, 1), out digit3)) valid = false;
                if (!MibConvert.ConvertToInt(answer.Substring(9, 1), out digit4)) valid = false;
                if (!MibConvert.ConvertToInt(answer.Substring(11, 1), out digit5)) valid = false;
                if (!valid)
                {
                    result.ErrorCode = eResult.RetrievedValueInvalid;
                    return result;
                }
                // The digits are combined most significant first. For example, 1, 2, 3, 4 and 5
                // give 12345, and leading zero digits just shrink the number.
                int serialNumber = digit1 * 10000 + digit2 * 1000 + digit3 * 100 + digit4 * 10 + digit5;
                oiu[output - 1].SerialNumber = serialNumber;
                // Serial numbers go in the second slot of each output's group: 13, 16, 19 or 22
                // for outputs 1 to 4.
                Model.Inventory.SetInfo(13 + (output - 1) * 3, string.Format("OIU {0} Serial Number", output), serialNumber.ToString());
            }
            else
            {
                Model.Inventory.SetInfo(13 + (output - 1) * 3, string.Format("OIU {0} Serial Number", output), "-");
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.OutputUnavailable;
                SetLossOfCommunication(true);
            }
            return result;
        }

        /// <summary>
        /// Retrieve the firmware version
        /// </summary>
        /// <param name="output">output number</param>
        /// <returns>command result information</returns>
        public CmdResult RetrieveFirmwareVersion(int output)
        {
            CmdResult result = new CmdResult("Retrieve Output Firmware Version", eResult.ProtocolNoError);
            string answer;
            string address = GetOIUAddress(output);
            // Register "0600" returns three version digits at payload indices 3, 5 and 7.
            string i2c = "0600";
            if (SendI2C(address, i2c, out answer, true))
            {
                LogRS(answer);
                SetLossOfCommunication(false);
                bool valid = true;
                int digit1, digit2, digit3;
                if (!MibConvert.ConvertToInt(answer.Substring(3, 1), out digit1)) valid = false;
                if (!MibConvert.ConvertToInt(answer.Substring(5, 1), out digit2)) valid = false;
                if (!MibConvert.ConvertToInt(answer.Substring(7, 1), out digit3)) valid = false;
                if (!valid)
                {
                    result.ErrorCode = eResult.RetrievedValueInvalid;
                    return result;
                }
                // The first digit is the units, the second the tenths and the third the
                // hundredths. For example, 1, 2 and 5 give 1.25, shown with the PC's number
                // format.
                double firmwareVersion = digit1 + digit2 / 10.0 + digit3 / 100.0;
                oiu[output - 1].Version = firmwareVersion;
                // Firmware versions take the third slot of each group: 14, 17, 20 or 23 for
                // outputs 1 to 4.
                Model.Inventory.SetInfo(14 + (output - 1) * 3, string.Format("OIU {0} Firmware Version", output), firmwareVersion.ToString());
            }
            else
            {
                Model.Inventory.SetInfo(14 + (output - 1) * 3, string.Format("OIU {0} Firmware Version", output), "-");
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.OutputUnavailable;
                SetLossOfCommunication(true);
            }
            return result;
        }
        #endregion

        #region MAC/OIU
        // MAC/OIU

        /// <summary>
        /// Retrieve the PSU state
        /// </summary>
        /// <returns>command result information</returns>
        public CmdResult RetrieveGeneralStatus()
        {
            CmdResult result = new CmdResult("Retrieve PSU Status", eResult.ProtocolNoError);
            string answer;
            // The "$EV" query to the board reports alarm flags for both power supplies and all
            // four output cards in one character string.
            if (SendToMac("$EV", out answer, true))
            {
                LogRS(answer);
                SetLossOfCommunication(false);
                int i = answer.IndexOf("$EV=");
                if (i != -1)
                {
                    // The flags start 22 characters after the start of "$EV=". A reply without
                    // "$EV=" leaves every mirror unchanged but still returns ProtocolNoError.
                    answer = answer.Substring(i + 22, answer.Length - (i + 22));
                    bool updateView = false;
                    bool state;
                    // For power supplies the polarity is inverted: '0' means CardAlarm is true,
                    // and any other character means false. Character 0 is supply 1 and character 1
                    // is supply 2.
                    if (answer[0] == '0') state = true; else state = false;
                    if (psu[0].CardAlarm != state)
                    {
                        psu[0].CardAlarm = state;
                        updateView = true;
                    }
                    if (answer[1] == '0') state = true; else state = false;
                    if (psu[1].CardAlarm != state)
                    {
                        psu[1].CardAlarm = state;
                        updateView = true;
                    }
                    for (int os = 0; os < 4; os++)
                    {
                        // Output cards use characters 3 to 6, one per output, with '1' meaning
                        // alarm; character 2 is skipped. For example, "10x0100" clears supply 1,
                        // sets supply 2, and sets the alarm of output 2 only.
                        if (answer[0x3 + os] == '1') state = true; else state = false;
                        if (oiu[os].CardAlarm != state)
                        {
                            oiu[os].CardAlarm = state;
                            updateView = true;
                        }
                    }
                    if (updateView) SetUpdateView();
                }
            }
            else
            {
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.OutputUnavailable;
                SetLossOfCommunication(true);
            }
            return result;
        }

        /// <summary>
        /// Retrieve the firmware version of a Monitor and Control Board
        /// </summary>
        /// <returns>command result information</returns>
        public CmdResult RetrieveMacFirmwareVersion()
        {
            CmdResult result = new CmdResult("Retrieve MAC Firmware Version", eResult.ProtocolNoError);
            string answer;
            // The "$REV" query returns the board's firmware version inside the unwrapped reply.
            if (SendToMac("$REV", out answer, true))
            {
                LogRS(answer);
                SetLossOfCommunication(false);
                int i = answer.IndexOf("$REV=");
                if (i != -1)
                {
                    // Skips 10 characters counted from the start of "$REV=" and keeps the next
                    // four as the version string.
                    string version = answer.Substring(i + 10, answer.Length - (i + 10));
                    version = version.Substring(0, 4);
                    mac.Version = version;
                    // The version goes to inventory slot 11, which RetrieveInventory also writes
                    // with the PSU layout version, so whichever of the two runs later wins.
                    Model.Inventory.SetInfo(11, "MAC Firmware Version", mac.Version);
                }
                else
                {
                    // A reply without "$REV=" clears the slot to "-" but still returns
                    // ProtocolNoError; mac.Version keeps its old value.
                    Model.Inventory.SetInfo(11, "MAC Firmware Version", "-");
                }
            }
            else
            {
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.OutputUnavailable;
                SetLossOfCommunication(true);
            }
            return result;
        }

        /// <summary>
        /// Retrieve the MAC alarms
        /// </summary>
        /// <returns>command result information</returns>
        public CmdResult RetrieveMACAlarms()
        {
            CmdResult result = new CmdResult("Retrieve MAC Alarms", eResult.ProtocolNoError);
            string answer;
            // "$AL" returns the board's four alarm levels as consecutive characters.
            if (SendToMac("$AL", out answer, true))
            {
                LogRS(answer);
                SetLossOfCommunication(false);
                int i = answer.IndexOf("$AL=");
                if (i != -1)
                {
                    // The flags follow directly after "$AL=": characters 0 to 3 are Critical,
                    // Major, Minor and Warning in that order, with '1' meaning set.
                    answer = answer.Substring(i + 4, answer.Length - (i + 4));
                    bool updateView = false;
                    bool state;
                    if (answer[0] == '1') state = true; else state = false;
                    if (mac.Critical != state)
                    {
                        mac.Critical = state;
                        updateView = true;
                    }
                    if (answer[1] == '1') state = true; else state = false;
                    if (mac.Major != state)
                    {
                        mac.Major = state;
                        updateView = true;
                    }
                    if (answer[2] == '1') state = true; else state = false;
                    if (mac.Minor != state)
                    {
                        mac.Minor = state;
                        updateView = true;
                    }
                    if (answer[3] == '1') state = true; else state = false;
                    if (mac.Warning != state)
                    {
                        mac.Warning = state;
                        updateView = true;
                    }
                    if (updateView) SetUpdateView();
                }
            }
            else
            {
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.OutputUnavailable;
                SetLossOfCommunication(true);
            }
            return result;
        }

        /// <summary>
        /// Retrieve the E1 bits
        /// </summary>
        /// <param name="output">output number</param>
        /// <returns>command result information</returns>
        public CmdResult RetrieveOIUE1Bits(int output)
        {
            CmdResult result = new CmdResult("Retrieve Output E1 Bits", eResult.ProtocolNoError);
            string answer;
            string address = GetOIUAddress(output);
            // Register "1200" returns one byte holding the five Sa bits and three further E1
            // flags.
            string i2c = "1200";
            if (SendI2C(address, i2c, out answer, true))
            {
                LogRS(answer);
                SetLossOfCommunication(false);
                int i;
                // Bits 0 to 4 go to the Sa entries in reverse, so bit 0 becomes SaBit[4] and bit 4
                // becomes SaBit[0]. A set bit means Off, the same encoding SendOIUE1Bits writes.
                bool[] bits = HexaHelper.GetBits(answer.Substring(2, 2));
                for (i = 0; i < 5; i++)
                {
                    if (bits[i])
                        oiu[output - 1].SaBit[4 - i] = eOnOff.Off;
                    else
                        oiu[output - 1].SaBit[4 - i] = eOnOff.On;
                }
                // Bits 5, 6 and 7 carry the remote alarm, SiRNAF and SiRAF, with a set bit meaning
                // Off. None of these E1 writes trigger SetUpdateView.
                if (bits[5])
                    oiu[output - 1].RmtAlarm = eOnOff.Off;
                else
                    oiu[output - 1].RmtAlarm = eOnOff.On;
                if (bits[6])
                    oiu[output - 1].SiRNAF = eOnOff.Off;
                else
                    oiu[output - 1].SiRNAF = eOnOff.On;
                if (bits[7])
                    oiu[output - 1].SiRAF = eOnOff.Off;
                else
                    oiu[output - 1].SiRAF = eOnOff.On;
            }
            else
            {
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.OutputUnavailable;
                SetLossOfCommunication(true);
            }
            return result;
        }

        /// <summary>
        /// Send the E1 bits
        /// </summary>
        /// <param name="output">output number</param>
        /// <param name="saBits">SaBits</param>
        /// <param name="rmtAlarm">ry-ala</param>
        /// <param name="siRnaf">si-rnaf</param>
        /// <param name="siRaf">si-raf</param>
        /// <returns>command result information</returns>
        public CmdResult SendOIUE1Bits(int output, eOnOff[] saBits, eOnOff rmtAlarm, eOnOff siRnaf, eOnOff siRaf)
        {
            CmdResult result = new CmdResult("Send OIU E1 Bits", eResult.ProtocolNoError);
            string answer;
            string address = GetOIUAddress(output);
            string i2c = "1201";
            byte init = 0;
            // Builds the byte in the reverse order of the reader: saBits[4] has weight 0x01 up to
            // saBits[0] with 0x10, then 0x20, 0x40 and 0x80 for the other flags. For example, all
            // five Sa bits Off with the rest On gives 0x1F.
            if (saBits[4] == eOnOff.Off) init += 0x01;
            if (saBits[3] == eOnOff.Off) init += 0x02;
            if (saBits[2] == eOnOff.Off) init += 0x04;
            if (saBits[1] == eOnOff.Off) init += 0x08;
            if (saBits[0] == eOnOff.Off) init += 0x10;
            if (rmtAlarm == eOnOff.Off) init += 0x20;
            if (siRnaf == eOnOff.Off) init += 0x40;
            if (siRaf == eOnOff.Off) init += 0x80;
            // One data byte follows the "1201" prefix, with no trailing "00", unlike the squelch
            // mask write.
            i2c += HexaHelper.Byte2HexStr(init).Substring(2, 2);
            if (SendI2C(address, i2c, out answer, false))
            {
                SetLossOfCommunication(false);
                // The mirror copies the caller's values element by element after the card
                // confirmed the write, and no refresh is requested.
                oiu[output - 1].SaBit[0] = saBits[0];
                oiu[output - 1].SaBit[1] = saBits[1];
                oiu[output - 1].SaBit[2] = saBits[2];
                oiu[output - 1].SaBit[3] = saBits[3];
                oiu[output - 1].SaBit[4] = saBits[4];
                oiu[output - 1].RmtAlarm = rmtAlarm;
                oiu[output - 1].SiRNAF = siRnaf;
                oiu[output - 1].SiRAF = siRaf;
            }
            else
            {
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.OutputUnavailable;
                SetLossOfCommunication(true);
            }
            return result;
        }

        /// <summary>
        /// Retrieve the E1 AIS
        /// </summary>
        /// <param name="output">output number</param>
        /// <returns>command result information</returns>
        public CmdResult RetrieveOIUE1Ais(int output)
        {
            CmdResult result = new CmdResult("Retrieve Output E1 AIS", eResult.ProtocolNoError);
            string answer;
            string address = GetOIUAddress(output);
            string i2c = "1400";
            if (SendI2C(address, i2c, out answer, true))
            {
                LogRS(answer);
                SetLossOfCommunication(false);
                // Payload characters 2 and 3 equal to "01" mean AIS Off; every other value is
                // taken as On.
                if (answer.Substring(2, 2) == "01")
                    oiu[output - 1].Ais = eOnOff.Off;
                else
                    oiu[output - 1].Ais = eOnOff.On;
            }
            else
            {
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.OutputUnavailable;
                SetLossOfCommunication(true);
            }
            return result;
        }

        /// <summary>
        /// Send the E1 AIS
        /// </summary>
        /// <param name="output">output number</param>
        /// <param name="ais">ais</param>
        /// <returns>command result information</returns>
        public CmdResult SendOIUE1Ais(int output, eOnOff ais)
        {
            CmdResult result = new CmdResult("Send OIU E1 AIS", eResult.ProtocolNoError);
            string answer;
            string address = GetOIUAddress(output);
            string i2c = "1401";
            // On is written as "1401" and Off as "1402". The default On code also covers any other
            // value.
            if (ais == eOnOff.Off) i2c = "1402";
            if (SendI2C(address, i2c, out answer, false))
            {
                SetLossOfCommunication(false);
                oiu[output - 1].Ais = ais;
            }
            else
            {
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.OutputUnavailable;
                SetLossOfCommunication(true);
            }
            return result;
        }

        /// <summary>
        /// Retrieve the E1 Frame
        /// </summary>
        /// <param name="output">output number</param>
        /// <returns>command result information</returns>
        public CmdResult RetrieveOIUE1Frame(int output)
        {
            CmdResult result = new CmdResult("Retrieve Output E1 Frame", eResult.ProtocolNoError);
            string answer;
            string address = GetOIUAddress(output);
            string i2c = "1A00";
            if (SendI2C(address, i2c, out answer, true))
            {
                LogRS(answer);
                SetLossOfCommunication(false);
                int frame;
                // A value that does not convert leaves the frame mirror unchanged and the result
                // still reports no error.
                if (MibConvert.ConvertToInt(answer.Substring(2, 2), out frame))
                {
                    // 0 maps to MFF, 1 to MFFCRC, and every other converted value to Unframe.
                    switch (frame)
                    {
                        case 0:
                            oiu[output - 1].Frame = eFrame.MFF;
                            break;
                        case 1:
                            oiu[output - 1].Frame = eFrame.MFFCRC;
                            break;
                        default:
                            oiu[output - 1].Frame = eFrame.Unframe;
                            break;
                    }
                }
            }
            else
            {
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.OutputUnavailable;
                SetLossOfCommunication(true);
            }
            return result;
        }

        /// <summary>
        /// Send the E1 Frame
        /// </summary>
        /// <param name="output">output number</param>
        /// <param name="frame">frame</param>
        /// <returns>command result information</returns>
        public CmdResult SendOIUE1Frame(int output, eFrame frame)
        {
            CmdResult result = new CmdResult("Send OIU E1 Frame", eResult.ProtocolNoError);
            string answer;
            string address = GetOIUAddress(output);
            string i2c = "1A01";
            // The write codes differ from the read values: MFF is sent as 01, MFFCRC as 02, and
            // any other frame, Unframe included, as 03.
            switch (frame)
            {
                case eFrame.MFF:
                    i2c += "01";
                    break;
                case eFrame.MFFCRC:
                    i2c += "02";
                    break;
                default:
                    i2c += "03"; ;
                    break;
            }
            if (SendI2C(address, i2c, out answer, false))
            {
                SetLossOfCommunication(false);
                oiu[output - 1].Frame = frame;
            }
            else
            {
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.OutputUnavailable;
                SetLossOfCommunication(true);
            }
            return result;
        }

        /// <summary>
        /// Retrieve the code
        /// </summary>
        /// <param name="output">output number</param>
        /// <returns>command result information</returns>
        public CmdResult RetrieveOIUCode(int output)
        {
            CmdResult result = new CmdResult("Retrieve Output Code", eResult.ProtocolNoError);
            string answer;
            string address = GetOIUAddress(output);
            string i2c = "2400";
            if (SendI2C(address, i2c, out answer, true))
            {
                LogRS(answer);
                SetLossOfCommunication(false);
                // "00" means DirectoryNumber. Otherwise the card type chooses the code: E1 cards
                // get HighDensityBipolarN and all other types BinarlyEightZeroSubstitution, so
                // CardType must be current for this to be right.
                if (answer.Substring(2, 2) == "00")
                    oiu[output - 1].Code = eCode.DirectoryNumber;
                else
                    if (oiu[output - 1].CardType == eOIUCardType.E1)
                        oiu[output - 1].Code = eCode.HighDensityBipolarN;
                    else
                        oiu[output - 1].Code = eCode.BinarlyEightZeroSubstitution;
            }
            else
            {
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.OutputUnavailable;
                SetLossOfCommunication(true);
            }
            return result;
        }

        /// <summary>
        /// Send the code
        /// </summary>
        /// <param name="output">output number</param>
        /// <param name="code">code</param>
        /// <returns>command result information</returns>
        public CmdResult SendOIUCode(int output, eCode code)
        {
            CmdResult result = new CmdResult("Send OIU E1 Code", eResult.ProtocolNoError);
            string answer;
            string address = GetOIUAddress(output);
            string i2c = "2401";
            // The two line-code values share the write code 01 and everything else is sent as 00;
            // the card type decides which of the two is read back.
            switch (code)
            {
                case eCode.HighDensityBipolarN:
                case eCode.BinarlyEightZeroSubstitution:
                    i2c += "01";
                    break;
                default:
                    i2c += "00";
                    break;
            }
            if (SendI2C(address, i2c, out answer, false))
            {
                SetLossOfCommunication(false);
                oiu[output - 1].Code = code;
            }
            else
            {
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.OutputUnavailable;
                SetLossOfCommunication(true);
            }
            return result;
        }

        /// <summary>
        /// Retrieve the T1 Frame
        /// </summary>
        /// <param name="output">output number</param>
        /// <returns>command result information</returns>
        public CmdResult RetrieveOIUT1Frame(int output)
        {
            CmdResult result = new CmdResult("Retrieve Output T1 Frame", eResult.ProtocolNoError);
            string answer;
            string address = GetOIUAddress(output);
            string i2c = "2600";
            if (SendI2C(address, i2c, out answer, true))
            {
                LogRS(answer);
                SetLossOfCommunication(false);
                // "00" means ESF and any other value SF, which matches the write codes in
                // SendOIUT1Frame.
                if (answer.Substring(2, 2) == "00")
                    oiu[output - 1].Frame = eFrame.ESF;
                else
                    oiu[output - 1].Frame = eFrame.SF;

            }
            else
            {
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.OutputUnavailable;
                SetLossOfCommunication(true);
            }
            return result;
        }

        /// <summary>
        /// Send the T1 Frame
        /// </summary>
        /// <param name="output">output number</param>
        /// <param name="frame">frame</param>
        /// <returns>command result information</returns>
        public CmdResult SendOIUT1Frame(int output, eFrame frame)
        {
            CmdResult result = new CmdResult("Send OIU T1 Frame", eResult.ProtocolNoError);
            string answer;
            string address = GetOIUAddress(output);
            string i2c = "2601";
            // SF is written as 01. Every other frame, ESF included, is written as 00.
            switch (frame)
            {
                case eFrame.SF:
                    i2c += "01";
                    break;
                default:
                    i2c += "00";
                    break;
            }
            if (SendI2C(address, i2c, out answer, false))
            {
                SetLossOfCommunication(false);
                oiu[output - 1].Frame = frame;
            }
            else
            {
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.OutputUnavailable;
                SetLossOfCommunication(true);
            }
            return result;
        }

        /// <summary>
        /// Retrieve the T1 Idle code
        /// </summary>
        /// <param name="output">output number</param>
        /// <returns>command result information</returns>
        public CmdResult RetrieveOIUT1IdleCode(int output)
        {
            CmdResult result = new CmdResult("Retrieve Output T1 Idle Code", eResult.ProtocolNoError);
            string answer;
            string address = GetOIUAddress(output);
            string i2c = "2800";
            if (SendI2C(address, i2c, out answer, true))
            {
                LogRS(answer);
                SetLossOfCommunication(false);
                // The idle code is one byte taken from payload characters 2 and 3 through
                // HexaHelper, so it ranges from 0 to 255.
                byte i2cAns = HexaHelper.HexStr2Byte(answer.Substring(2, 2));
                oiu[output - 1].IdleCode = i2cAns;
            }
            else
            {
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.OutputUnavailable;
                SetLossOfCommunication(true);
            }
            return result;
        }

        /// <summary>
        /// Send the T1 Idle code
        /// </summary>
        /// <param name="output">output number</param>
        /// <param name="idleCode">Idle Code</param>
        /// <returns>command result information</returns>
        public CmdResult SendOIUT1IdleCode(int output, int idleCode)
        {
            CmdResult result = new CmdResult("Send OIU T1 Idle Code", eResult.ProtocolNoError);
            string answer;
            string address = GetOIUAddress(output);
            string i2c = "2801";
            // The cast to byte keeps only the low eight bits, so values above 255 wrap. For
            // example, 300 becomes 44 before it is rendered as two hex characters.
            string hexaidleCode = HexaHelper.Byte2HexStr((byte)idleCode).Substring(2, 2);
            i2c += hexaidleCode;
            if (SendI2C(address, i2c, out answer, false))
            {
                SetLossOfCommunication(false);
                // The mirror keeps the integer exactly as the caller passed it once the card has
                // replied "OK;".
                oiu[output - 1].IdleCode = idleCode;
            }
            else
            {
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.OutputUnavailable;
                SetLossOfCommunication(true);
            }
            return result;
        }

        /// <summary>
        /// Retrieve the T1 Alarms
        /// </summary>
        /// <param name="output">output number</param>
        /// <returns>command result information</returns>
        public CmdResult RetrieveOIUT1Alarms(int output)
        {
            CmdResult result = new CmdResult("Retrieve Output T1 Alarms", eResult.ProtocolNoError);
            string answer;
            string address = GetOIUAddress(output);
            string i2c = "2A00";
            if (SendI2C(address, i2c, out answer, true))
            {
                LogRS(answer);
                SetLossOfCommunication(false);
                int alarms;
                // 1 maps to Rai, 2 to Ais, and any other converted value to None. A value that
                // does not convert leaves the mirror unchanged.
                if (MibConvert.ConvertToInt(answer.Substring(2, 2), out alarms))
                {
                    switch (alarms)
                    {
                        case 1:
                            oiu[output - 1].Alarms = eOIUT1Alarms.Rai;
                            break;
                        case 2:
                            oiu[output - 1].Alarms = eOIUT1Alarms.Ais;
                            break;
                        default:
                            oiu[output - 1].Alarms = eOIUT1Alarms.None;
                            break;
                    }
                }
            }
            else
            {
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.OutputUnavailable;
                SetLossOfCommunication(true);
            }
            return result;
        }

        /// <summary>
        /// Send the T1 Alarms
        /// </summary>
        /// <param name="output">output number</param>
        /// <param name="alarms">Alarms</param>
        /// <returns>command result information</returns>
        public CmdResult SendOIUT1Alarms(int output, eOIUT1Alarms alarms)
        {
            CmdResult result = new CmdResult("Send OIU T1 Alarms", eResult.ProtocolNoError);
            string answer;
            string address = GetOIUAddress(output);
            string i2c = "2A01";
            // The same codes are used for writing: Ais is sent as 02, Rai as 01, and anything else
            // as 00.
            switch (alarms)
            {
                case eOIUT1Alarms.Ais:
                    i2c += "02";
                    break;
                case eOIUT1Alarms.Rai:
                    i2c += "01";
                    break;
                default:
                    i2c += "00";
                    break;
            }
            if (SendI2C(address, i2c, out answer, false))
            {
                SetLossOfCommunication(false);
                oiu[output - 1].Alarms = alarms;
            }
            else
            {
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.OutputUnavailable;
                SetLossOfCommunication(true);
            }
            return result;
        }

        /// <summary>
        /// Retrieve the 64K Phase
        /// </summary>
        /// <param name="output">output number</param>
        /// <returns>command result information</returns>
        public CmdResult RetrieveOIUCCPhase(int output)
        {
            CmdResult result = new CmdResult("Retrieve OIU-CC Phase", eResult.ProtocolNoError);
            string answer;
            string address = GetOIUAddress(output);
            string i2c = "2200";
            int phaseAns;
            if (SendI2C(address, i2c, out answer, true))
            {
                LogRS(answer);
                SetLossOfCommunication(false);
                // Four two-character fields at payload indices 2, 4, 6 and 8 fill Phase[0] to
                // Phase[3]. A field that fails to convert keeps its old entry while the others are
                // still updated.
                for (int i = 0; i < 4; i++)
                    if (MibConvert.ConvertToInt(answer.Substring(0x02 + i * 2, 2), out phaseAns))
                        oiu[output - 1].Phase[i] = phaseAns;
            }
            else
            {
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.OutputUnavailable;
                SetLossOfCommunication(true);
            }
            return result;
        }

        /// <summary>
        /// Send the 64K Phase
        /// </summary>
        /// <param name="output">output number</param>
        /// <param name="phase">Phase</param>
        /// <returns>command result information</returns>
        public CmdResult SendOIUCCPhase(int output, int[] phase)
        {
            CmdResult result = new CmdResult("Send OIU-CC Phase", eResult.ProtocolNoError);
            string answer;
            string address = GetOIUAddress(output);
            string i2c = "2201";
            // Each of the first four phases is cast to a byte, so values wrap above 255, and is
            // appended as two hex characters. The phase array needs at least four entries.
            for (int i = 0; i < 4; i++)
                i2c += HexaHelper.Byte2HexStr((byte)phase[i]).Substring(2, 2);
            // Twelve "00" bytes pad the request, giving sixteen data bytes after the "2201"
            // prefix.
            for (int i = 0; i < 12; i++)
                i2c += "00";
            if (SendI2C(address, i2c, out answer, false))
            {
                SetLossOfCommunication(false);
                for (int i = 0; i < 16; i++)
                    oiu[output - 1].Phase = phase;
            }
            else
            {
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.OutputUnavailable;
                SetLossOfCommunication(true);
            }
            return result;
        }
        #endregion

        #region MAC/OSMC
        // MAC/OSMC

        /// <summary>
        /// Retrieve the buzzer state
        /// </summary>
        /// <returns>command result information</returns>
        public override CmdResult RetrieveBuzzer()
        {
            CmdResult result = new CmdResult("Retrieve Buzzer", eResult.ProtocolNoError);
            string answer;
            // The buzzer state is read from the board as text after "$BUZZER=".
            if (SendToMac("$BUZZER", out answer, true))
            {
                LogRS(answer);
                SetLossOfCommunication(false);
                // The buzzer state lives on the model, not on this class, so the model is cast to
                // Model3230B for both the read and the write.
                Model3230B model3230B = model as Model3230B;
                eBuzzer buzzer;
                // The patterns are checked in order with Contains, and any reply matching none of
                // them sets Na.
                if (answer.Contains("$BUZZER=OFF"))
                    buzzer = eBuzzer.Off;
                else if (answer.Contains("$BUZZER=ON_URGENT"))
                    buzzer = eBuzzer.OnUrgentAlarm;
                else if (answer.Contains("$BUZZER=ON_ALGEN"))
                    buzzer = eBuzzer.OnGeneralAlarm;
                else
                    buzzer = eBuzzer.Na;
                // SetBuzzer's return value decides whether the view is refreshed; a true return
                // leads to SetUpdateView.
                if (model3230B.SetBuzzer(buzzer)) SetUpdateView();
            }
            else
            {
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.OutputUnavailable;
                SetLossOfCommunication(true);
            }
            return result;
        }

        /// <summary>
        /// Send the buzzer state
        /// </summary>
        /// <param name="buzzer">buzzer state</param>
        /// <returns>command result information</returns>
        public override CmdResult SendBuzzer(eBuzzer buzzer)
        {
            CmdResult result = new CmdResult("Send Buzzer", eResult.ProtocolNoError);
            string answer;
            string parameters = "$BUZZER=";
            // Only Off, OnGeneralAlarm and OnUrgentAlarm have a text form to send.
            switch (buzzer)
            {
                case eBuzzer.Off:
                    parameters += "OFF";
                    break;
                case eBuzzer.OnGeneralAlarm:
                    parameters += "ON_ALGEN";
                    break;
                case eBuzzer.OnUrgentAlarm:
                    parameters += "ON_URGENT";
                    break;
                // Na or any other value is refused with BadValue before anything is sent, so the
                // link status is left as it was.
                default:
                    result.ErrorCode = eResult.BadValue;
                    return result;
            }
            // Sent without asking for a reply, so success means only that SendCmd reported the
            // send; the model is then updated to the requested state.
            if (SendToMac(parameters, out answer, false))
            {
                LogRS(answer);
                SetLossOfCommunication(false);
                Model3230B model3230B = model as Model3230B;
                if (model3230B.SetBuzzer(buzzer)) SetUpdateView();
            }
            else
            {
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.OutputUnavailable;
                SetLossOfCommunication(true);
            }
            return result;
        }

        /// <summary>
        /// Retrieve the local date and time
        /// </summary>
        /// <returns>command result information</returns>
        public CmdResult RetrieveLocalTime()
        {
            CmdResult result = new CmdResult("Retrieve Local Time", eResult.ProtocolNoError);
            string answer;
            // The date is read from the board as "$DATE" text, with fixed field positions counted
            // from the first '$' in the unwrapped reply.
            if (SendToMac("$DATE", out answer, true))
            {
                LogRS(answer);
                SetLossOfCommunication(false);
                int i;
                // Every field is located relative to this first '$'; a reply without one leaves
                // time unchanged.
                i = answer.IndexOf("$");
                if (i != -1)
                {
                    int day, month, year, hour, minute, second;
                    bool valid = true;
                    // Six two-digit fields are read at offsets 1, 4, 7, 10, 13 and 16 from the
                    // '$', so one separator character sits between fields: day, month, year, hour,
                    // minute and second.
                    if (!MibConvert.ConvertToInt(answer.Substring(i + 1, 2), out day)) valid = false;
                    if (!MibConvert.ConvertToInt(answer.Substring(i + 4, 2), out month)) valid = false;
                    if (!MibConvert.ConvertToInt(answer.Substring(i + 7, 2), out year)) valid = false;
                    if (!MibConvert.ConvertToInt(answer.Substring(i + 10, 2), out hour)) valid = false;
                    if (!MibConvert.ConvertToInt(answer.Substring(i + 13, 2), out minute)) valid = false;
                    if (!MibConvert.ConvertToInt(answer.Substring(i + 16, 2), out second)) valid = false;
                    if (valid)
                    {
                        // The two-digit year is placed in the 2000s by adding 2000. A field out of
                        // range, such as month 13, makes the DateTime constructor throw rather
                        // than return an error code.
                        DateTime b = new DateTime(year + 2000, month, day, hour, minute, second);
                        time = b;
                    }
                }
                // Refreshes the view after any successful exchange, even when nothing was parsed
                // or the time is unchanged.
                SetUpdateView();
            }
            else
            {
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.OutputUnavailable;
                SetLossOfCommunication(true);
            }
            return result;
        }

        /// <summary>
        /// Send the date and time
        /// </summary>
        /// <param name="date">date to set</param>
        /// <returns>command result information</returns>
        public CmdResult SendLocalTime(DateTime date)
        {
            CmdResult result = new CmdResult("Send Local Time", eResult.ProtocolNoError);
            string answer;
            // Writes day-month-year hour:minute:second with two digits each. The year keeps
            // characters 2 and 3 of its four-digit form, so 2000 plus that value is what
            // RetrieveLocalTime would rebuild.
            string param = string.Format(
                "$DATE={0}-{1}-{2} {3}:{4}:{5}",
                date.Day.ToString("00"),
                date.Month.ToString("00"),
                date.Year.ToString("00").Substring(2, 2),
                date.Hour.ToString("00"),
                date.Minute.ToString("00"),
                date.Second.ToString("00"));
            // Sent without a reply, so the time mirror is set to the requested value without
            // reading it back.
            if (SendToMac(param, out answer, false))
            {
                LogRS(answer);
                SetLossOfCommunication(false);
                time = date;
                SetUpdateView();
            }
            else
            {
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.OutputUnavailable;
                SetLossOfCommunication(true);
            }
            return result;
        }
        #endregion

        #region Inventory
        // Inventory

        /// <summary>
        /// Retrieve inventory
        /// </summary>
        /// <returns>inventory information</returns>
        public override CmdResult RetrieveInventory()
        {
            CmdResult result = new CmdResult("Retrieve Inventory", eResult.ProtocolNoError);
            string answer;
            // Inventory is a plain "INV;" command sent straight on the comm channel, not wrapped
            // by SendToMac.
            string cmd = "INV;";
            // The outgoing command is logged before sending, so the log shows the request even
            // when no reply arrives.
            LogRS(cmd);
            string[] parameters;
            if (comm.SendCmd(cmd, out answer, true))
            {
                LogRS(answer);
                SetLossOfCommunication(false);
                // CheckAnswer validates the reply against the "INV" tag and may replace the
                // result. Any error code other than ProtocolNoError stops the parsing here.
                result = Utilities.CheckAnswer(answer, "INV", result);
                if (result.ErrorCode != eResult.ProtocolNoError)
                {
                    if (result.ErrorCode == eResult.TargetMessageMalformed)
                    {
                        // After a malformed reply the method waits half a second and flushes the
                        // port before returning, so the next command does not read the rest of
                        // this reply.
                        System.Threading.Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                    return result;
                }
                // ParseAnswer splits the reply into positional fields, and indices 0 to 10 are
                // required below.
                Utilities.ParseAnswer(answer, out parameters);
                // Fewer than 11 fields, or none, leaves the inventory untouched, only logs a
                // message, and still returns ProtocolNoError.
                if (parameters != null && parameters.Length >= 11)
                {
                    // The inventory count is set to 25 entries, which covers slots 0 to 11 filled
                    // here and the per-output slots 12 to 23.
                    Model.Inventory.SetNbInfo(25);
                    Model.Inventory.SetInfo(0, "Equipment Type", parameters[0]);
                    Model.Inventory.SetInfo(1, "Part Number", parameters[1]);
                    Model.Inventory.SetInfo(2, "Serial Number", parameters[2]);
                    Model.Inventory.SetInfo(3, "Layout Version", parameters[3]);
                    Model.Inventory.SetInfo(4, "Firmware Part Number", parameters[4]);
                    Model.Inventory.SetInfo(5, "Firmware Version", parameters[5]);
                    Model.Inventory.SetInfo(6, "Test Date", parameters[6]);
                    Model.Inventory.SetInfo(7, "Oscillator Type", parameters[7]);
                    Model.Inventory.SetInfo(8, "FPGA Version", parameters[8]);
                    Model.Inventory.SetInfo(9, "Cesium Tube Type", parameters[9]);
                    Model.Inventory.SetInfo(10, "Cesium Tube Serial Number", parameters[10]);
                    // Field 11 is not used. The PSU layout version comes from field 12 when at
                    // least 13 fields arrived, and "-" is written otherwise; slot 11 is shared
                    // with the MAC firmware version.
                    if (parameters.Length >= 13)
                        Model.Inventory.SetInfo(11, "PSU Layout Version", parameters[12]);
                    else
                        Model.Inventory.SetInfo(11, "PSU Layout Version", "-");
                }
                else
                {
                    // Only logged. The result keeps ProtocolNoError even though nothing was
                    // stored.
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                }
            }
            else
            {
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
                result.ErrorCode = eResult.OutputUnavailable;
                SetLossOfCommunication(true);
            }
            return result;
        }
        #endregion
	}
}
