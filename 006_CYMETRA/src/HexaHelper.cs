/*
 * Converts between byte values and hexadecimal text in both directions and reads single bits out
 * of one hex byte. Every parsing path passes pairs of characters to ConvertHexaStringToByte, which
 * maps each digit through a table and fails on anything outside 0-9 and A-F after upper-casing.
 * The HexStr2Bytes overloads first strip an optional "0x" prefix and left-pad with zeros to an
 * even or requested length. They differ in how they report failure: the three-argument form
 * returns a zeroed array and the two-argument form returns null.
 */
using System;
using System.Text;
using System.Linq;
using System.Collections.Generic;

namespace CYMETRA
{
    public static class HexaHelper
    {

        /// <summary>
        /// Convert bytes array to hexa string
        /// </summary>
        /// <param name="data"></param>
        /// <param name="index"></param>
        /// <param name="nbBytes"></param>
        /// <param name="nbDisplay"></param>
        /// <returns></returns>
        public static string HexStrFromBytes(byte[] data, int index, int nbBytes, int nbDisplay)
        {
            var sb = new StringBuilder();
            sb.Append("0x");

            // The loop runs from index up to but not including nbBytes, so nbBytes acts as an end
            // position, and each byte becomes two uppercase digits.
            for(int i = index; i < nbBytes; i++)
            {
                string str = data[i].ToString("X");
                while(str.Length < 2)
                    str = "0" + str;

                sb.Append(str);
            }

            // remove end of string
            int toRemove = sb.Length - 2 - (2 * nbDisplay);
            sb.Remove(2 + (2 * nbDisplay), toRemove);
            return sb.ToString();
        }

        static bool IsHexaFFString(string str)
        {
            // Returns true only when every character is 'F', meaning the first and last are 'F'
            // and the set of distinct characters has one member; lower-case "ff" and a "0x" prefix
            // do not match.
            if (str.StartsWith("F") && str.EndsWith("F"))
            {
                HashSet<char> letters = new HashSet<char>(str.ToCharArray());
                if (letters.Count == 1)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Convert hexa string to bytes array
        /// 1 byte per hexa 2 string
        /// </summary>
        /// <param name="hexa"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static byte[] HexStr2Bytes(string hexa, int length, bool initializeEmpty)
        {
            // Empty or whitespace input, invalid digits and, when initializeEmpty is set, all-'F'
            // input all return length / 2 zero bytes, with length counted in hex characters.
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

            // With length 0 the string only needs an even digit count, so "ABC" becomes "0ABC" and
            // yields two bytes.
            if (length == 0 && hexa.Length % 2 != 0)
                hexa = "0" + hexa;

            if (length > 0)
            {
                // Left-pads with zeros up to length hex characters. A longer string keeps its
                // digits, with one leading zero if their count is odd, and yields more than
                // length / 2 bytes.
                while (hexa.Length < length)
                {
                    hexa = "0" + hexa;
                }
                if (hexa.Length % 2 != 0)
                    hexa = "0" + hexa;
            }

            byte[] data = new byte[hexa.Length / 2];
            int idx = 0;
            // Example: "0x1A3" with length 4 becomes "01A3" and decodes to 0x01, 0xA3.
            for (int i = 0; i < hexa.Length; i += 2)
            {
                if (!ConvertHexaStringToByte(hexa.Substring(i, 2), out data[idx]))
                {
                    // One bad digit pair discards all decoded bytes and returns the zeroed
                    // fallback.
                    return new byte[length / 2];
                }
                idx++;
            }
            return data;
        }

        /// <summary>
        /// Convert hexa string to bytes array
        /// 1 byte per hexa 2 string
        /// </summary>
        /// <param name="hexa"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static byte[] HexStr2Bytes(string hexa, int length)
        {
            if (hexa == null)
            {
                Console.WriteLine("ConvertHexaStringToBytes hexa == null or invalid length");
                return null;
            }
            // All-'F' input returns zero bytes sized from the input's own length and ignores
            // length, so "FFFF" gives two zero bytes.
            if (IsHexaFFString(hexa))
            {
                return new byte[hexa.Length / 2];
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
                if (hexa.Length % 2 != 0)
                    hexa = "0" + hexa;
            }

            byte[] bytes = new byte[hexa.Length / 2];
            int i;
            int idxData = 0;
            for (i = 0; i < hexa.Length; i += 2)
            {
                // Here a bad digit pair returns null rather than a zeroed array, so callers must
                // check for null.
                if (!ConvertHexaStringToByte(hexa.Substring(i, 2), out bytes[idxData]))
                    return null;
                idxData++;
            }
            return bytes;
        }

        /// <summary>
        /// Parse hexadecimal string to byte
        /// </summary>
        /// <param name="hexa"></param>
        /// <returns></returns>
        public static byte HexStr2Byte(string hexa)
        {
            if (hexa == null || hexa.Length == 0)
            {
                Console.WriteLine("HexStr2Byte hexa == null");
                return 0;
            }

            if (hexa.StartsWith("0x"))
                hexa = hexa.Substring(2, hexa.Length - 2);

            // Only the first two digits are read after padding, so "0x1234" yields 0x12, and "5"
            // becomes "05" and yields 5.
            if (hexa.Length % 2 != 0)
                hexa = "0" + hexa;

            byte res;
            if (!ConvertHexaStringToByte(hexa.Substring(0, 2), out res))
                return 0;
            return res;
        }

        /// <summary>
        /// Convert hexa string (lenth == 2) to 1 byte data
        /// </summary>
        /// <param name="hexa"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool ConvertHexaStringToByte(string hexa, out byte data)
        {
            // Upper-casing lets lower-case digits such as "ff" parse the same as "FF".
            hexa = hexa.ToUpper();

            if (hexa.Length != 2)
            {
                data = 0;
                Console.WriteLine("ConvertHexaStringToByte invalid length != 2");
                return false;
            }

            char c = Convert.ToChar(hexa.Substring(0, 1));
            char c2 = Convert.ToChar(hexa.Substring(1, 1));
            int ascii = 0;

            // The first character is the high nibble and adds its digit times 16, while the second
            // switch adds the low nibble, so "A5" gives 160 + 5 = 165.
            switch (c)
            {
                case '0': ascii += 0; break;
                case '1': ascii += 16; break;
                case '2': ascii += 32; break;
                case '3': ascii += 48; break;
                case '4': ascii += 64; break;
                case '5': ascii += 80; break;
                case '6': ascii += 96; break;
                case '7': ascii += 112; break;
                case '8': ascii += 128; break;
                case '9': ascii += 144; break;
                case 'A': ascii += 160; break;
                case 'B': ascii += 176; break;
                case 'C': ascii += 192; break;
                case 'D': ascii += 208; break;
                case 'E': ascii += 224; break;
                case 'F': ascii += 240; break;
                default:
                    {
                        data = 0;
                        Console.WriteLine("ConvertHexaStringToByte invalid char in hexa string");
                        return false;
                    }
            }

            switch (c2)
            {
                case '0': ascii += 0; break;
                case '1': ascii += 1; break;
                case '2': ascii += 2; break;
                case '3': ascii += 3; break;
                case '4': ascii += 4; break;
                case '5': ascii += 5; break;
                case '6': ascii += 6; break;
                case '7': ascii += 7; break;
                case '8': ascii += 8; break;
                case '9': ascii += 9; break;
                case 'A': ascii += 10; break;
                case 'B': ascii += 11; break;
                case 'C': ascii += 12; break;
                case 'D': ascii += 13; break;
                case 'E': ascii += 14; break;
                case 'F': ascii += 15; break;
                default:
                    {
                        data = 0;
                        Console.WriteLine("ConvertHexaStringToByte invalid char in hexa string");
                        return false;
                    }
            }

            // ascii is at most 255, so converting through char to byte keeps the value as
            // computed.
            data = (byte)Convert.ToChar(ascii);
            return true;
        }

        public static string Byte2HexStr(byte data)
        {
            string str = data.ToString("X");
            // ToString("X") gives a single digit for values below 16, so a zero is prefixed and 10
            // becomes "0x0A".
            if (str.Length % 2 != 0)
                str = "0" + str;
            return "0x" + str;
        }
        /// <summary>
        /// Convert bytes to hexa string
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string Bytes2HexStr(byte[] data)
        {
            var sb = new StringBuilder();

            for (int i = 0; i < data.Length; i++)
            {
                string str = data[i].ToString("X");
                if (str.Length % 2 != 0)
                    sb.Append("0");
                sb.Append(str);
            }
            // An empty array gives just "0x".
            return "0x" + sb;
        }
        /// <summary>
        /// Retrun true if bit at index (0 index) is set
        /// </summary>
        /// <param name="hexa"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static bool IsBitSet(string hexa, int index)
        {
            // Index 0 is the least significant bit, and indexes outside 0..7 or invalid hex both
            // return false.
            if (index < 0 || index >= 8)
                return false;

            int i;
            bool[] bits = new bool[8];
            for (i = 0; i < 8; i++)
                bits[i] = false;
            byte data;
            if (!ConvertHexaStringToByte(hexa, out data))
                return false;

            // Powers of two are subtracted from the highest down, so for "A5" (165) bits 7, 5, 2
            // and 0 end up set.
            for (i = 7; i >= 0; i--)
            {
                if (data >= Math.Pow(2, i))
                {
                    data -= (byte)Math.Pow(2, i);
                    bits[i] = true;
                }
            }

            return bits[index];
        }

        public static bool[] GetBits(string hexa)
        {
            int i;
            bool[] bits = new bool[8];
            for (i = 0; i < 8; i++)
                bits[i] = false;
            byte data;
            // Invalid hex gives null here, unlike IsBitSet, which returns false.
            if (!ConvertHexaStringToByte(hexa, out data))
                return null;

            for (i = 7; i >= 0; i--)
            {
                if (data >= Math.Pow(2, i))
                {
                    data -= (byte)Math.Pow(2, i);
                    bits[i] = true;
                }
            }
            return bits;
        }
    }
}
