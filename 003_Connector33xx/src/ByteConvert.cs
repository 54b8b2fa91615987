using System;

namespace Connector33xx
{
    /// <summary>
    /// Byte conversions for the 33xx libraries (which cannot reference the core, where
    /// CYMETRA.ByteConvert holds the same number conversions). Each "invert" flag reverses byte
    /// order against the machine's native order, so the same flag round-trips between a ToBytes
    /// and a BytesTo method.
    /// </summary>
    public static class ByteConvert
    {
        /// <summary>
        /// Copies the first length bytes, reversed when invert is set; null when b is too short.
        /// </summary>
        private static byte[] Ordered(byte[] b, int length, bool invert)
        {
            if (b == null || b.Length < length)
                return null;
            byte[] ordered = new byte[length];
            Array.Copy(b, ordered, length);
            if (invert)
                Array.Reverse(ordered);
            return ordered;
        }

        private static byte[] Inverted(byte[] b, bool invert)
        {
            if (invert)
                Array.Reverse(b);
            return b;
        }

        public static byte[] FloatToBytes(float val, bool invert) { return Inverted(BitConverter.GetBytes(val), invert); }
        public static byte[] ShortToBytes(short val, bool invert) { return Inverted(BitConverter.GetBytes(val), invert); }
        public static byte[] UInt16ToBytes(UInt16 val, bool invert) { return Inverted(BitConverter.GetBytes(val), invert); }
        public static byte[] Int32ToBytes(Int32 val, bool invert) { return Inverted(BitConverter.GetBytes(val), invert); }
        public static byte[] UInt32ToBytes(UInt32 val, bool invert) { return Inverted(BitConverter.GetBytes(val), invert); }
        public static byte[] UInt64ToBytes(UInt64 val, bool invert) { return Inverted(BitConverter.GetBytes(val), invert); }

        /// <summary>
        /// A null or too-short array yields 0.
        /// </summary>
        public static float BytesToFloat(byte[] b, bool invert) { byte[] o = Ordered(b, 4, invert); return o == null ? 0 : BitConverter.ToSingle(o, 0); }
        public static short BytesToShort(byte[] b, bool invert) { byte[] o = Ordered(b, 2, invert); return o == null ? (short)0 : BitConverter.ToInt16(o, 0); }
        public static UInt16 BytesToUInt16(byte[] b, bool invert) { byte[] o = Ordered(b, 2, invert); return o == null ? (UInt16)0 : BitConverter.ToUInt16(o, 0); }
        public static Int32 BytesToInt32(byte[] b, bool invert) { byte[] o = Ordered(b, 4, invert); return o == null ? 0 : BitConverter.ToInt32(o, 0); }
        public static UInt32 BytesToUInt32(byte[] b, bool invert) { byte[] o = Ordered(b, 4, invert); return o == null ? 0 : BitConverter.ToUInt32(o, 0); }
        public static UInt64 BytesToUInt64(byte[] b, bool invert) { byte[] o = Ordered(b, 8, invert); return o == null ? 0 : BitConverter.ToUInt64(o, 0); }

        /// <summary>
        /// Splits a byte into its high and low 4-bit halves, high first.
        /// </summary>
        public static byte[] ByteTo2times4Bits(byte val)
        {
            return new byte[] { (byte)(val >> 4), (byte)(val & 0x0F) };
        }

        /// <summary>
        /// Packs two 4-bit values into one byte, the first in the high half.
        /// </summary>
        public static byte Twotimes4BitsToByte(byte high, byte low)
        {
            return (byte)(((high & 0x0F) << 4) | (low & 0x0F));
        }

        /// <summary>
        /// Two upper-case digits per byte, in array order, with "0x" in front when addPrefix is set.
        /// </summary>
        public static string BytesToHexaString(byte[] val, bool addPrefix)
        {
            return (addPrefix ? "0x" : string.Empty) + HexaHelper.ByteArrayToHexString(val);
        }

        public static string BytesToHexaString(byte val, bool addPrefix)
        {
            return BytesToHexaString(new byte[] { val }, addPrefix);
        }

        /// <summary>
        /// Hexadecimal text ("0x" optional) to exactly size bytes, most significant first, left
        /// padded with zeros. Null when the text is empty, not hexadecimal or longer than size bytes.
        /// </summary>
        public static byte[] HexaStringToBytes(string val, int size)
        {
            if (val == null)
                return null;
            if (val.StartsWith("0x"))
                val = val.Substring(2);
            if (!HexaHelper.IsHexaValid(val, size * 2))
                return null;
            val = val.PadLeft(size * 2, '0');

            byte[] bytes = new byte[size];
            for (int i = 0; i < size; i++)
            {
                HexaHelper.ConvertHexaStringToByte(val.Substring(2 * i, 2), out bytes[i]);
            }
            return bytes;
        }
    }
}
