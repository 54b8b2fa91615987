using System;
using System.Collections.Generic;
using System.Text;

namespace Connector33xx
{
    /// <summary>
    /// Hex text to bytes and back, for the 33xx libraries (which cannot reference the core, where
    /// CYMETRA.HexaHelper holds the same conversions).
    /// </summary>
    public static class HexaHelper
    {
        /// <summary>
        /// True only when the string holds nothing but 'F' characters, such as "FF" or "FFFF".
        /// </summary>
        static bool IsHexaFFString(string str)
        {
            if (str.StartsWith("F") && str.EndsWith("F"))
            {
                HashSet<char> letters = new HashSet<char>(str.ToCharArray());
                if (letters.Count == 1)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Convert hexa string to bytes array, 1 byte per 2 hexa characters, left-padded with zeros
        /// up to length characters. Empty text, an all-F text when initializeEmpty is set, or a bad
        /// pair give length / 2 zero bytes.
        /// </summary>
        public static byte[] HexStr2Bytes(string hexa, int length, bool initializeEmpty)
        {
            if (string.IsNullOrEmpty(hexa) || string.IsNullOrWhiteSpace(hexa))
            {
                return new byte[length / 2];
            }
            if (initializeEmpty && IsHexaFFString(hexa))
            {
                return new byte[length / 2];
            }

            if (hexa.StartsWith("0x"))
                hexa = hexa.Substring(2, hexa.Length - 2);

            if (length == 0 && hexa.Length % 2 != 0)
                hexa = "0" + hexa;

            if (length > 0)
            {
                while (hexa.Length < length)
                {
                    hexa = "0" + hexa;
                }
            }

            byte[] data = new byte[hexa.Length / 2];
            int idx = 0;
            for (int i = 0; i < hexa.Length; i += 2)
            {
                if (!ConvertHexaStringToByte(hexa.Substring(i, 2), out data[idx]))
                {
                    return new byte[length / 2];
                }
                idx++;
            }
            return data;
        }

        /// <summary>
        /// Parse hexadecimal string to byte; only the first two digits are read.
        /// </summary>
        public static byte HexStr2Byte(string hexa)
        {
            if (hexa == null || hexa.Length == 0)
            {
                return 0;
            }

            if (hexa.StartsWith("0x"))
                hexa = hexa.Substring(2, hexa.Length - 2);

            if (hexa.Length % 2 != 0)
                hexa = "0" + hexa;

            byte res;
            if (!ConvertHexaStringToByte(hexa.Substring(0, 2), out res))
                return 0;
            return res;
        }

        /// <summary>
        /// Convert hexa string (length == 2) to 1 byte data
        /// </summary>
        public static bool ConvertHexaStringToByte(string hexa, out byte data)
        {
            data = 0;
            if (hexa.Length != 2 || !Uri.IsHexDigit(hexa[0]) || !Uri.IsHexDigit(hexa[1]))
                return false;

            data = (byte)((Uri.FromHex(hexa[0]) << 4) | Uri.FromHex(hexa[1]));
            return true;
        }

        /// <summary>
        /// Convert bytes to hexa string: "0x" and two upper-case digits per byte.
        /// </summary>
        public static string Bytes2HexStr(byte[] data)
        {
            return "0x" + ByteArrayToHexString(data);
        }

        /// <summary>
        /// Two upper-case digits per byte, no prefix: the text the device takes in WRITE_PARAM.
        /// </summary>
        public static string ByteArrayToHexString(byte[] data)
        {
            StringBuilder sb = new StringBuilder(data.Length * 2);
            foreach (byte b in data)
            {
                sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// True when every text is a hexadecimal value ("0x" optional) of 1 to length digits.
        /// </summary>
        public static bool IsHexaValid(string[] hexa, int length)
        {
            foreach (string s in hexa)
            {
                if (!IsHexaValid(s, length))
                    return false;
            }
            return true;
        }

        public static bool IsHexaValid(string hexa, int length)
        {
            if (hexa == null)
                return false;
            if (hexa.StartsWith("0x"))
                hexa = hexa.Substring(2);
            if (hexa.Length == 0 || hexa.Length > length)
                return false;
            foreach (char c in hexa)
            {
                if (!Uri.IsHexDigit(c))
                    return false;
            }
            return true;
        }
    }
}
