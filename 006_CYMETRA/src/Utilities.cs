/*
 * Helpers for a text protocol whose answers look like NAME=value,...; the answers are split into
 * parameters, checked against the sent command to set a CmdResult error code, and parsed into
 * alarm definitions, alarm log lines, monitoring entries and user lists. Error codes are
 * recognised by name through EnumName, and failed checks are written to an IDebugLog with the
 * stack trace. A table built in the type initializer supplies per-command timeouts, and smaller
 * helpers pad strings, convert IPv4 addresses and convert values with a fallback.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace CYMETRA
{
    public static class Utilities
    {
        #region STX/ETX for using with PowermibConsoleService.

        private static string stx = string.Empty;
        private static string etx = string.Empty;

        public static string STX
        {
            get
            {
                // Decodes the bytes 2 and 3 with a UTF-8 decoder, which gives one char per byte
                // since both are below 0x80. It caches both strings, and an empty field means the
                // decoding has not run yet.
                if (string.IsNullOrEmpty(stx))
                {
                    UTF8Encoding decoder = new UTF8Encoding();
                    Decoder myDecoder = decoder.GetDecoder();
                    Byte[] chars = new Byte[2];
                    
                    chars[0] = 2;
                    chars[1] = 3;

                    char[] chararr = new char[2];
                    myDecoder.GetChars(chars, 0, 2, chararr, 0);

                    stx = chararr[0].ToString();
                    etx = chararr[1].ToString();
                }

                return stx;
            }
        }
        public static string ETX
        {
            get
            {
                // Uses the same decoding as STX, and either getter fills both cached fields, so
                // the first call to one of them serves the other.
                if (string.IsNullOrEmpty(etx))
                {
                    UTF8Encoding decoder = new UTF8Encoding();
                    Decoder myDecoder = decoder.GetDecoder();
                    Byte[] chars = new Byte[2];

                    chars[0] = 2;
                    chars[1] = 3;

                    char[] chararr = new char[2];
                    myDecoder.GetChars(chars, 0, 2, chararr, 0);

                    stx = chararr[0].ToString();
                    etx = chararr[1].ToString();
                }

                return etx;
            }
        }

        #endregion

        #region string filling

        /// <summary>
        /// Returns a string filled to a fixed size
        /// </summary>
        /// <param name="rStr"></param>
        /// <param name="pSize"></param>
        /// <param name="fillingChar"></param>
        /// <returns></returns>
        public static string FillStringToFixedSize(string rStr, int pSize, char fillingChar)
        {
            // A string already at or past pSize comes back unchanged; otherwise fillingChar is
            // appended once per missing char, so "ab", 4, '0' gives "ab00".
            if (rStr.Length >= pSize)
                return rStr;

            for (int nCounter = rStr.Length; nCounter < pSize; nCounter++)
            {
                rStr += fillingChar;
            }
            
            return rStr;
        }

        /// <summary>
        /// Returns a string filled to a fixed size
        /// </summary>
        /// <param name="rStr"></param>
        /// <param name="pSize">The str is filled to the size = pSize (filling char is added if required) + pEndingString</param>
        /// <param name="fillingChar"></param>
        /// <param name="EndingString">The EndingString is postfixed only if the pSize is reached</param>
        /// <returns></returns>
        public static string FillStringToFixedSize(string rStr, int pSize, char fillingChar, string EndingString)
        {

            // The string is already long enough, return it as is, don't postfix with the EndingString
            if (rStr.Length >= pSize + 1)
                return rStr;

            // Fill the mac address by fillingChar until we reach the pSize
            // Then append the EndingString
            return (FillStringToFixedSize(rStr, pSize, fillingChar) + EndingString);
        }

        /// <summary>
        /// Returns the maximum length of the strings in the list.
        /// </summary>
        /// <param name="pStr"></param>
        /// <returns></returns>
        public static int GetMaximumLength(List<string> pStr)
        {
            // Returns 0 for an empty list, and a null entry throws when its Length is read.
            int nMax = 0;
            
            foreach (string str in pStr)
            {
                if (str.Length > nMax)
                    nMax = str.Length;
            }

            return nMax;
        }

        #endregion

        public static string Format(string message, params object[] param)
        {
            // The invariant culture keeps formatting the same on any machine, so 1.5 never becomes
            // 1,5.
            return String.Format(CultureInfo.InvariantCulture, message, param);
        }

        public static T ConvertWithDefault<T>(this IConvertible value, T @default)
        {
            // Any exception from parsing or conversion returns @default instead of escaping.
            try
            {
                Type type = typeof(T);
                // Enums are parsed by name, ignoring case, after value is cast to string; a value
                // that is not a string fails that cast and yields @default.
                if (type.IsEnum)
                    return (T)Enum.Parse(type, (string)value, true);

                // Non-nullable targets go through Convert.ChangeType, while nullable ones such as
                // int? need a TypeDescriptor converter because ChangeType cannot produce
                // Nullable<T>.
                if (Nullable.GetUnderlyingType(type) == null)
                    return (T)Convert.ChangeType(value, type);

                return (T)TypeDescriptor.GetConverter(type).ConvertFrom(value);
            }
            catch (Exception)
            {
                return @default;
            }
        }

        public static byte[] StringToIPV4(string str)
        {
            byte[] ip = new byte[4];
            if (string.IsNullOrEmpty(str))
                return ip;

            string[] parts = str.Split('.');
            for (int i = 0; i < parts.Length && i < 4; i++)
            {
                byte.TryParse(parts[i], out ip[i]);
            }

            return ip;
        }

        public static string IPV4ToString(byte[] ipV4)
        {
            // Four or more bytes print the first four, and a shorter array is copied into zeros,
            // so {192, 168} prints 192.168.0.0.
            if (ipV4.Length >= 4)
                return string.Format("{0}.{1}.{2}.{3}", ipV4[0], ipV4[1], ipV4[2], ipV4[3]);

            byte[] ip = new byte[4];
            for (int i = 0; i < ipV4.Length; i++)
            {
                ip[i] = ipV4[i];
            }

            return string.Format("{0}.{1}.{2}.{3}", ip[0], ip[1], ip[2], ip[3]);
        }

        public static bool ParseAnswer(string answer, out string[] param)
        {
            // Takes the values after the first '=' up to ';', trimmed. It returns false with param
            // null when there is no '=', or when there is neither a comma nor a ';' after it.
            int equalIndex = answer.IndexOf("=", StringComparison.Ordinal);
            if (equalIndex == -1)
            {
                param = null;
                return false;
            }

            int commaIndex = answer.IndexOf(",", equalIndex, StringComparison.Ordinal);
            if (commaIndex == -1)
            {
                int endIndex = answer.IndexOf(";", equalIndex, StringComparison.Ordinal);
                if (endIndex == -1)
                {
                    param = null;
                    return false;
                }

                param = new string[1];
                // With no comma the single value runs from '=' to the first ';', so "X=5;" gives
                // {"5"} and "X=;" gives {""}.
                if (endIndex == equalIndex + 1)
                    param[0] = string.Empty;
                else
                    param[0] = answer.Substring(equalIndex + 1, endIndex - (equalIndex + 1)).Trim();

                return true;
            }

            // The array is sized from every comma after '=', so "X=1, 2;" has one comma and gives
            // {"1", "2"}.
            int nbCommas = 0;
            for (int i = equalIndex + 1; i < answer.Length; i++)
            {
                if (answer[i] == ',')
                    nbCommas++;
            }

            param = new string[nbCommas + 1];
            int paramIndex = 0;
            int start = equalIndex + 1;
            while (true)
            {
                int separator = answer.IndexOf(',', start);
                // After the last comma the value ends at ';', and if no ';' follows, that slot
                // stays null while the method still returns true.
                if (separator == -1)
                {
                    separator = answer.IndexOf(';', start);
                    if (separator != -1)
                        param[paramIndex] = answer.Substring(start, separator - start).Trim();

                    return true;
                }

                param[paramIndex] = answer.Substring(start, separator - start).Trim();
                paramIndex++;
                start = separator + 1;
            }
        }

        /// <summary>
        /// Copies the array and drops only the first "\r\n" in each element; a null array gives
        /// null, and a null element throws on Contains.
        /// </summary>
        private static string[] RemoveCRLF(string[] param)
        {
            if (param == null)
                return null;

            string[] result = new string[param.Length];
            for (int i = 0; i < param.Length; i++)
            {
                if (!param[i].Contains("\r\n"))
                {
                    result[i] = param[i];
                }
                else
                {
                    int crlfIndex = param[i].IndexOf("\r\n", StringComparison.Ordinal);
                    result[i] = param[i].Remove(crlfIndex, 2);
                }
            }

            return result;
        }

        public static CmdResult CheckRestartAnswer(string answer, CmdResult result)
        {
            // An empty answer counts as success here, and any other answer leaves ErrorCode as the
            // caller set it.
            if (string.IsNullOrEmpty(answer))
                result.ErrorCode = eResult.OK;

            return result;
        }

        public static CmdResult CheckAnswer(string answer, string rep, CmdResult result)
        {
            if (string.IsNullOrEmpty(answer))
            {
                result.ErrorCode = eResult.NO_DATA_RECEIVED;
                return result;
            }

            int equalIndex = answer.IndexOf("=", StringComparison.Ordinal);
            // Without '=', rep appearing anywhere in answer means OK; otherwise the code comes
            // from an eResult name found in answer.
            if (equalIndex == -1)
            {
                if (answer.IndexOf(rep, StringComparison.Ordinal) != -1)
                    result.ErrorCode = eResult.OK;
                else
                    HandleResultMsg(answer, ref result);

                return result;
            }

            int questionIndex = rep.IndexOf("?");
            // For a query rep such as "ABC?", only the part before '?' must begin the answer, so
            // "ABC=10;" is OK.
            if (questionIndex != -1)
            {
                rep = rep.Substring(0, questionIndex);
                if (answer.IndexOf(rep, StringComparison.Ordinal) == 0)
                    result.ErrorCode = eResult.OK;
                else if (answer.IndexOf("NO_ACCESS;", StringComparison.Ordinal) != -1)
                    result.ErrorCode = eResult.NO_ACCESS;
                else
                    result.ErrorCode = eResult.SYNTAX_ERROR;

                return result;
            }

            // Answer must start with rep, with its first '=' right after it: rep "VOL" accepts
            // "VOL=3;" (equalIndex 3 equals length 3) but not "VOLT=3;" (equalIndex 4).
            if (answer.IndexOf(rep, StringComparison.Ordinal) == 0 && equalIndex == rep.Length)
                result.ErrorCode = eResult.OK;
            else
                result.ErrorCode = eResult.SYNTAX_ERROR;

            return result;
        }

        /// <summary>
        /// ErrorCode starts as OK, and each check below may change it before the failure is written
        /// to pDebugLog.
        /// </summary>
        public static bool CheckAnswer(string pAnswer, ref CmdResult pResultRef, IDebugLog pDebugLog, string pCmd)
        {
            pResultRef.ErrorCode = eResult.OK;

            if (string.IsNullOrEmpty(pAnswer))
            {
                pResultRef.ErrorCode = eResult.SYNTAX_ERROR;
                TraceRxError(pDebugLog, pResultRef, "pAnswer is null or empty", pAnswer, Environment.StackTrace);
                return false;
            }

            // Here the false return is the only sign of failure, because ErrorCode stays OK.
            if (!pAnswer.EndsWith(";\r\n"))
            {
                TraceRxError(pDebugLog, pResultRef, "The end string, ;\r\n, is missing", pAnswer, Environment.StackTrace);
                return false;
            }

            // An answer not starting with pCmd can still pass as a query answer or as a message
            // naming OK. If both fail, ErrorCode keeps what HandleResultMsg set.
            if (!pAnswer.StartsWith(pCmd))
            {
                if (CheckAnswerExeption(pAnswer, pCmd, ref pResultRef))
                    return true;

                if (HandleResultMsg(pAnswer, ref pResultRef))
                    return true;

                TraceRxError(pDebugLog, pResultRef, string.Format("Unexpected answer for {0}", pCmd), pAnswer, Environment.StackTrace);
                return false;
            }

            // Starting with pCmd is not enough: for pCmd "ABC", "ABCD=1;\r\n" fails because '='
            // must follow directly.
            string expectedStart = pCmd + "=";
            if (!pAnswer.StartsWith(expectedStart))
            {
                pResultRef.ErrorCode = eResult.SYNTAX_ERROR;
                TraceRxError(pDebugLog, pResultRef, string.Format("Answer didn't begin by {0}", expectedStart), pAnswer, Environment.StackTrace);
                return false;
            }

            return true;
        }

        private static void TraceRxError(IDebugLog pDebugLog, CmdResult pResult, string pDescription, string pAnswer, string pStack)
        {
            // Builds "CYMETRA: <error name>, <description> | Rx = <answer>".
            string error = string.Format("CYMETRA: {0}, {1}", EnumName(pResult.ErrorCode), pDescription);
            string message = string.Format("{0} | Rx = {1}", error, pAnswer);
            pDebugLog.AddLog(DateTime.Now, "", message, pStack);
        }

        /// <summary>
        /// The name a value is declared under first. The core enums declare their own names (the
        /// ones devices send and answer) before the parts' aliases, and ToString() may give any
        /// name of a value that has several.
        /// </summary>
        public static string EnumName(Enum value)
        {
            // Compares each public static field's boxed value with value and returns the first
            // match's name, or ToString() when none matches.
            foreach (FieldInfo field in value.GetType().GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                if (field.GetValue(null).Equals(value))
                    return field.Name;
            }
            return value.ToString();
        }

        public static void TraceLog(string pMessage)
        {
            // Writes through the shared DebugLog.Instance for callers that hold no IDebugLog.
            DebugLog.Instance.AddLog(DateTime.Now, "", pMessage, Environment.StackTrace);
        }

        private static bool CheckAnswerExeption(string pAnswer, string pCmd, ref CmdResult pResultRef)
        {
            // Only commands containing '?' qualify: if the text before '?' appears anywhere in the
            // answer, ErrorCode becomes OK.
            int questionIndex = pCmd.IndexOf("?");
            if (questionIndex != -1)
            {
                string cmdStart = pCmd.Substring(0, questionIndex);
                if (pAnswer.Contains(cmdStart))
                {
                    pResultRef.ErrorCode = eResult.OK;
                    return true;
                }
            }

            return false;
        }

        private static bool HandleResultMsg(string pAnswer, ref CmdResult pResultRef)
        {
            // Na marks that no name has matched yet, and it becomes UNKNOWN_ERROR if the scan
            // finds nothing.
            pResultRef.ErrorCode = eResult.Na;

            // Matching is by substring, in the order Enum.GetValues returns the values, and the
            // first hit wins. When one name lies inside another, the earlier value takes
            // precedence.
            foreach (eResult value in Enum.GetValues(typeof(eResult)))
            {
                if (pAnswer.Contains(EnumName(value)))
                {
                    pResultRef.ErrorCode = value;
                    break;
                }
            }

            // Only a matched OK counts as success; any other name found stays in ErrorCode and the
            // method returns false.
            if (pResultRef.ErrorCode == eResult.OK)
                return true;

            if (pResultRef.ErrorCode == eResult.Na)
                pResultRef.ErrorCode = eResult.UNKNOWN_ERROR;

            return false;
        }

        public static List<AlarmInfo> ParseAlarmDefinition(string answer)
        {
            const int AlarmIdIndex = 0, SeverityIndex = 1, TextIndex = 2, OriginIndex = 3, AllowConfigIndex = 4, AutoAckIndex = 5;

            var result = new List<AlarmInfo>();

            // 1=0,Mgt{ref},clear alarms =
            // 1=ALARMDEF=3,RX port 1,2,TX port 1,0,1,0;
            var alarmsDefs = answer.TrimEnd().Split(new[] { '|', '=', ';' });
            // Piece 0 is skipped. Each other piece needs six or more comma tokens and an id that
            // converts to int, so "3,2,Alarm,Origin,1,0" gives id 3, severity 2, allowConfig true
            // and autoAck false.
            for (var i = 1; i < alarmsDefs.Length; ++i)
            {
                var tokens = alarmsDefs[i].Trim().Split(',');

                int nbColumns = tokens.Length;
                if (nbColumns < 6)
                    continue;

                int alarmId;
                if (!MibConvert.ConvertToInt(tokens[AlarmIdIndex].Trim(), out alarmId))
                    continue;

                int severity;
                MibConvert.ConvertToInt(tokens[SeverityIndex].Trim(), out severity);

                bool allowConfig = tokens[AllowConfigIndex].Trim().Equals("1");
                bool autoAck = tokens[AutoAckIndex].Trim().Equals("1");

                result.Add(new AlarmInfo(alarmId, (Severity)severity, tokens[OriginIndex].Trim(), tokens[TextIndex].Trim(), true, allowConfig, autoAck));
            }

            return result;
        }

        public static List<string> ParseAlarmLog(string answer, out int startIndex, out int lastIndex)
        {
            var alarmLogs = new List<string>();
            startIndex = 0;
            lastIndex = 0;

            // Trailing whitespace and any ';' at either end are removed before splitting on '|'
            // and '='. A second piece of "N" yields an empty list with both indexes 0.
            var alarmLog = answer.TrimEnd().Trim(';').Split('|', '=');
            if (alarmLog.Length > 1)
            {
                if (alarmLog[1] != "N")
                {
                    // 1=ALARMLOG=24036|1|1|2015-09-08 18:46:31,0,1,DB_GEN_INFO_READ: Abnormal number of record in database
                    // 1=ALARMLOG=BLK,0,41,42;

                    for (var i = 1; i < alarmLog.Length; ++i)
                    {
                        var alarmLogToken = alarmLog[i].Trim();
                        var subTokens = alarmLogToken.Split(',');
                        // A piece with six comma fields is kept whole as a log line, and a
                        // two-field piece such as "41,42" sets startIndex 41 and lastIndex 42;
                        // other counts are ignored.
                        if (subTokens.Length == 6)
                        {
                            alarmLogs.Add(alarmLogToken);
                        }
                        else if (subTokens.Length == 2)
                        {
                            MibConvert.ConvertToInt(subTokens[0], out startIndex);
                            MibConvert.ConvertToInt(subTokens[1], out lastIndex);
                        }
                    }
                }
            }

            return alarmLogs;
        }

        public static List<string> ParseMonitoringFlashAnswer(string answer, out int lastIndex)
        {
            var result = new List<string>();

            string[] tokens = answer.TrimEnd().Split(new[] { '|', '=', ';' });
            lastIndex = -1;
            // Each piece after piece 0 is split at its first '-' into an index and an entry, and
            // the entry is prefixed with piece 0 and '='.
            if (tokens.Length > 2)
            {
                string startStr = tokens[0] + "=";

                for (int i = 1; i < tokens.Length; ++i)
                {
                    string[] subTokens = tokens[i].Trim().Split(new[] { '-' }, 2);
                    if (subTokens.Length < 2)
                        continue;

                    // lastIndex is overwritten by each piece in turn, so "7=12-a|13-b;" gives
                    // "7=a", "7=b" and lastIndex 13. It stays -1 when no piece holds a '-'.
                    if (!MibConvert.ConvertToInt(subTokens[0], out lastIndex))
                        continue;

                    result.Add(startStr + subTokens[1]);
                }
            }

            return result;
        }

        private static readonly SpecialCmds specialCmds;
        static Utilities()
        {
            specialCmds = new SpecialCmds();

            specialCmds.Add("MON_LIVE", 1000);
            specialCmds.Add("RESTART_CORE", 3000);
            specialCmds.Add("PPS_INPUT_SYNC", 7000);
            specialCmds.Add("DWNLD", 30000);
            specialCmds.Add("DWNLD_FINALIZE_CBU", 420000);
            specialCmds.Add("DWNLD_FINALIZE_OTHER", 240000);
            specialCmds.Add("RESTART(W)", 10000);
            specialCmds.Add("INV", 5000);
            specialCmds.Add("READ_PARAM", 5000);
            specialCmds.Add("WRITE_PARAM", 5000);
            specialCmds.Add("DEFAULT_PARAM", 5000);
            specialCmds.Add("FS_ERASE", 60000);
            specialCmds.Add("RESTART_FACTORY", 10000);

        }

        public static int GetTimeOut(string pName)
        {
            // A name missing from the table, such as "READ", gets 3000 ms. The lookup is exact
            // after trimming, so "inv" does not match "INV".
            return specialCmds.GetTimeOut(pName);
        }

        public static Dictionary<string, string[]> ParseUserList(string answer)
        {
            var result = new Dictionary<string, string[]>();

            // Trailing whitespace and ';' are cut before splitting on "=" and ",\r\n" with empty
            // pieces dropped. Piece 0 is skipped, and at least one user piece is needed.
            string[] users = answer.TrimEnd().TrimEnd(';').Split(new[] { ",\r\n", "=" }, StringSplitOptions.RemoveEmptyEntries);
            if (users.Length < 2)
                return result;

            for (int i = 1; i < users.Length; ++i)
            {
                // The first token is the user name and the rest are its commands, so
                // "USERS=admin,A,B,\r\nop,C;" gives admin → {A, B} and op → {C}. A repeated user
                // name makes Dictionary.Add throw.
                string[] tokens = users[i].Split(',');

                string[] commands = new string[tokens.Length - 1];

                Array.Copy(tokens, 1, commands, 0, commands.Length);

                result.Add(tokens[0], commands);
            }
            
            return result;
        }
    }
}
