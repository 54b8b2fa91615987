/*
 * Static helpers that serialize values into a List<byte> and read them back from a byte[] at a
 * caller-held offset, giving both directions the same layout. Each 2-, 4- or 8-byte scalar is
 * aligned to a multiple of its own size: writers fill the gap with 0xFF through AddPadding, and
 * readers skip it through AutoPadding, while bytes and bools are packed unaligned. Byte order is
 * delegated to ByteConvert, except that 64-bit values are additionally byte-reversed and byte or
 * bool arrays can be reversed as a whole. A caller round-trips data by calling matching Add and
 * Decode methods in the same sequence with the same endianness flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Connector33xx;

namespace ClockSettings
{
    public static class FlasherCBUInterface
    {
        /// <summary>
        /// Copies numBytes starting at index with no range check of its own; each Decode method
        /// checks index + numBytes against data.Length before calling it.
        /// </summary>
        private static byte[] GetBytesFromData(byte[] data, int index, int numBytes)
        {
            byte[] result = new byte[numBytes];
            for (int i = 0; i < numBytes; i++)
            {
                result[i] = data[index + i];
            }
            return result;
        }

        /// <summary>
        /// Advances a read offset past a field without decoding it and without alignment; the
        /// writer-side counterpart is AddDeprecatedValue.
        /// </summary>
        public static void DeprecatedValueIncrementation(ref int index, int NumberOfByte)
        {
            index += NumberOfByte;
        }

        /// <summary>
        /// Writes NumberOfByte 0xFF placeholder bytes, unaligned, which a reader steps over with
        /// DeprecatedValueIncrementation.
        /// </summary>
        public static void AddDeprecatedValue(ref List<byte> data, int NumberOfByte)
        {
            for (int i = 0; i < NumberOfByte; i++)
            {
                data.Add(0xFF);
            }
        }

        /// <summary>
        /// Returns index rounded up to the next multiple of sizeInByte, or index unchanged if it is
        /// already aligned. Example with size 4: index 5 gives 4 - 1 = 3 extra, so 8; index 8 gives
        /// 4 - 0 = 4, which equals the size, so 8 stays. sizeInByte must be nonzero, since a modulo
        /// by zero throws.
        /// </summary>
        public static int AutoPadding(int index, int sizeInByte)
        {
            int addBytes = sizeInByte - (index % sizeInByte);
            if (addBytes != sizeInByte)
                index += addBytes;
            return index;
        }

        /// <summary>
        /// Appends 0xFF bytes until the list length is a multiple of sizeInByte; for example, a
        /// 3-byte list padded to 4 gets one 0xFF.
        /// </summary>
        public static void AddPadding(ref List<byte> data, int sizeInByte)
        {
            int index = data.Count;
            if (index < 0)
                index = 0;
            int newIndex = AutoPadding(index, sizeInByte);
            for (int i = 0; i < (newIndex - index); i++)
            {
                data.Add(0xFF);
            }
        }

        /// <summary>
        /// Pattern shared by the fixed-size readers: align the offset to the value size. If the
        /// value would run past the end, still advance the offset by the value size and return
        /// false with val 0, so later fields keep the offsets they would otherwise have had. On
        /// success the bytes are converted by ByteConvert with the given endianness.
        /// </summary>
        public static bool DecodeDataValue(byte[] data, ref int index, out int val, bool isBigEndian)
        {
            val = 0;
            byte[] value = new byte[4];
            index = AutoPadding(index, value.Length);

            if ((index + value.Length) > data.Length)
            {
                index += value.Length;
                return false;
            }
            value = GetBytesFromData(data, index, value.Length);
            val = ByteConvert.BytesToInt32(value, isBigEndian);
            index += value.Length;
            return true;
        }

        public static bool DecodeDataValue(byte[] data, ref int index, out short val, bool isBigEndian)
        {
            val = 0;
            byte[] value = new byte[2];
            index = AutoPadding(index, value.Length);

            if ((index + value.Length) > data.Length)
            {
                index += value.Length;
                return false;
            }
            value = GetBytesFromData(data, index, value.Length);
            val = ByteConvert.BytesToShort(value, isBigEndian);
            index += value.Length;
            return true;
        }

        /// <summary>
        /// Reads 8 aligned bytes, reverses each 4-byte half and swaps the halves, which amounts to
        /// a full reversal: data d0..d7 becomes d7..d0 before ByteConvert sees it. This mirrors the
        /// ulong AddDataValue, so the pair round-trips for the same flag.
        /// </summary>
        public static bool DecodeDataValue(byte[] data, ref int index, out ulong val, bool isBigEndian)
        {
            val = 0;
            const int NBYTE = 8;
            byte[] value = new byte[NBYTE];
            byte[] valueLSB = new byte[NBYTE / 2];
            byte[] valueMSB = new byte[NBYTE / 2];
            index = AutoPadding(index, value.Length);

            if ((index + value.Length) > data.Length)
            {
                index += value.Length;
                return false;
            }
            valueLSB = GetBytesFromData(data, index, NBYTE / 2);
            valueMSB = GetBytesFromData(data, index + (NBYTE / 2), NBYTE / 2);
            Array.Reverse(valueLSB);
            Array.Reverse(valueMSB);
            for (int i = 0; i < NBYTE / 2; i++)
            {
                value[i] = valueMSB[i];
                value[i + NBYTE / 2] = valueLSB[i];
            }
            val = ByteConvert.BytesToUInt64(value, isBigEndian);
            index += value.Length;
            return true;
        }

        public static bool DecodeDataValue(byte[] data, ref int index, out uint val, bool isBigEndian)
        {
            val = 0;
            byte[] value = new byte[4];
            index = AutoPadding(index, value.Length);

            if ((index + value.Length) > data.Length)
            {
                index += value.Length;
                return false;
            }
            value = GetBytesFromData(data, index, value.Length);
            val = ByteConvert.BytesToUInt32(value, isBigEndian);
            index += value.Length;
            return true;
        }

        public static bool DecodeDataValue(byte[] data, ref int index, out ushort val, bool isBigEndian)
        {
            val = 0;
            byte[] value = new byte[2];
            index = AutoPadding(index, value.Length);

            if ((index + value.Length) > data.Length)
            {
                index += value.Length;
                return false;
            }
            value = GetBytesFromData(data, index, value.Length);
            val = ByteConvert.BytesToUInt16(value, isBigEndian);
            index += value.Length;
            return true;
        }

        public static bool DecodeDataValue(byte[] data, ref int index, out float val, bool isBigEndian)
        {
            val = 0;
            byte[] value = new byte[4];
            index = AutoPadding(index, value.Length);

            if ((index + value.Length) > data.Length)
            {
                index += value.Length;
                return false;
            }
            value = GetBytesFromData(data, index, value.Length);
            val = ByteConvert.BytesToFloat(value, isBigEndian);
            index += value.Length;
            // A NaN result is turned into 0 and still reported as success; a 4-byte 0xFF
            // placeholder, such as AddDeprecatedValue writes, is NaN under IEEE 754 and therefore
            // reads as 0.
            if (float.IsNaN(val))
                val = 0;
            return true;
        }

        /// <summary>
        /// Single bytes need no alignment; past the end the offset still moves by one and val is 0.
        /// </summary>
        public static bool DecodeDataValue(byte[] data, ref int index, out byte val)
        {
            val = 0;
            if ((index + 1) > data.Length)
            {
                index++;
                return false;
            }

            val = data[index];
            index++;
            return true;
        }

        /// <summary>
        /// Accepts only 0 as false and 1 as true. Any other byte returns false with oVal false and,
        /// unlike the out-of-range case, leaves the offset on that byte.
        /// </summary>
        public static bool DecodeDataValue(byte[] data, ref int index, out bool oVal)
        {
            byte iVal = 0;

            oVal = false;
            if ((index + 1) > data.Length)
            {
                index++;
                return false;
            }

            iVal = data[index];
            if (iVal == 0)
            {
                oVal = false;
            }
            else if (iVal == 1)
            {
                oVal = true;
            }
            else
            {
                return false;
            }

            index++;
            return true;
        }

        /// <summary>
        /// Reads valElementNumber unaligned bytes in stream order, then reverses the whole array
        /// when the two endianness flags differ. For example, stream 01 02 03 with flags true and
        /// false yields {03, 02, 01}. On the first failing element it returns false with val partly
        /// filled and the rest 0.
        /// </summary>
        public static bool DecodeDataArray(byte[] data, ref int index, out byte[] val, int valElementNumber, bool addToValInBigEndian, bool isDataInBigEndian)
        {
            val = new byte[valElementNumber];
            for (int i = 0; i < valElementNumber; i++)
            {
                if (!DecodeDataValue(data, ref index, out val[i]))
                    return false;
            }

            if (addToValInBigEndian != isDataInBigEndian)
                Array.Reverse(val);
            return true;
        }

        /// <summary>
        /// Same as the byte version, except each element goes through the strict 0/1 bool reader.
        /// </summary>
        public static bool DecodeDataArray(byte[] data, ref int index, out bool[] val, int valElementNumber, bool addToValInBigEndian, bool isDataInBigEndian)
        {
            val = new bool[valElementNumber];
            for (int i = 0; i < valElementNumber; i++)
            {
                if (!DecodeDataValue(data, ref index, out val[i]))
                    return false;
            }

            if (addToValInBigEndian != isDataInBigEndian)
                Array.Reverse(val);
            return true;
        }

        /// <summary>
        /// Typed array readers decode element by element, aligning each element on its own; they
        /// stop at the first failure with the remaining elements left at their default.
        /// </summary>
        public static bool DecodeDataArray(byte[] data, ref int index, out float[] val, int valElementNumber, bool isBigEndian)
        {
            val = new float[valElementNumber];
            for (int i = 0; i < valElementNumber; i++)
            {
                if (!DecodeDataValue(data, ref index, out val[i], isBigEndian))
                    return false;
            }

            return true;
        }

        public static bool DecodeDataArray(byte[] data, ref int index, out int[] val, int valElementNumber, bool isBigEndian)
        {
            val = new int[valElementNumber];
            for (int i = 0; i < valElementNumber; i++)
            {
                if (!DecodeDataValue(data, ref index, out val[i], isBigEndian))
                    return false;
            }

            return true;
        }

        public static bool DecodeDataArray(byte[] data, ref int index, out uint[] val, int valElementNumber, bool isBigEndian)
        {
            val = new uint[valElementNumber];
            for (int i = 0; i < valElementNumber; i++)
            {
                if (!DecodeDataValue(data, ref index, out val[i], isBigEndian))
                    return false;
            }

            return true;
        }

        public static bool DecodeDataArray(byte[] data, ref int index, out short[] val, int valElementNumber, bool isBigEndian)
        {
            val = new short[valElementNumber];
            for (int i = 0; i < valElementNumber; i++)
            {
                if (!DecodeDataValue(data, ref index, out val[i], isBigEndian))
                    return false;
            }

            return true;
        }

        public static bool DecodeDataArray(byte[] data, ref int index, out ushort[] val, int valElementNumber, bool isBigEndian)
        {
            val = new ushort[valElementNumber];
            for (int i = 0; i < valElementNumber; i++)
            {
                if (!DecodeDataValue(data, ref index, out val[i], isBigEndian))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// The existing list length decides how many entries are read, and each entry is replaced
        /// by a new byteNumber-long array, so the caller must pre-size the list.
        /// </summary>
        public static bool DecodeDataArrayList(byte[] data, ref int index, ref List<byte[]> val, int byteNumber, bool addToValInBigEndian, bool isDataInBigEndian)
        {
            byte[] tmp;
            for (int i = 0; i < val.Count; i++)
            {
                if (!DecodeDataArray(data, ref index, out tmp, byteNumber, addToValInBigEndian, isDataInBigEndian))
                    return false;
                val[i] = tmp;
            }

            return true;
        }

        /// <summary>
        /// Each row's current length decides how many bytes are read into it, so the jagged array
        /// must be allocated with its row sizes before the call; each row is then replaced by its
        /// decoded array.
        /// </summary>
        public static bool DecodeDataArray(byte[] data, ref int index, ref byte[][] val, bool addToValInBigEndian, bool isDataInBigEndian)
        {
            for (int i = 0; i < val.GetLength(0); i++)
            {
                if (!DecodeDataArray(data, ref index, out val[i], val[i].Length, addToValInBigEndian, isDataInBigEndian))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Multi-byte writers convert with ByteConvert, then pad the list to a multiple of the
        /// value's size before appending, matching the alignment the readers apply.
        /// </summary>
        public static void AddDataValue(ref List<byte> data, int val, bool addToDataInBigEndian)
        {
            byte[] value;
            value = ByteConvert.Int32ToBytes(val, addToDataInBigEndian);
            AddPadding(ref data, value.Length);
            for (int i = 0; i < value.Length; i++)
            {
                data.Add(value[i]);
            }
        }

        public static void AddDataValue(ref List<byte> data, short val, bool addToDataInBigEndian)
        {
            byte[] value;
            value = ByteConvert.ShortToBytes(val, addToDataInBigEndian);
            AddPadding(ref data, value.Length);
            for (int i = 0; i < value.Length; i++)
            {
                data.Add(value[i]);
            }
        }

        /// <summary>
        /// Takes ByteConvert's 8 bytes, splits them into halves, reverses each half and appends the
        /// second half before the first, which is a full byte reversal: b0..b7 is written as
        /// b7..b0. Padding to 8 happens before the append.
        /// </summary>
        public static void AddDataValue(ref List<byte> data, ulong val, bool addToDataInBigEndian)
        {
            byte[] value;
            value = ByteConvert.UInt64ToBytes(val, addToDataInBigEndian);
            int halfSize = (value.Length / 2);
            byte[] MSB = new byte[halfSize];
            byte[] LSB = new byte[halfSize];
            AddPadding(ref data, value.Length);
            for (int i = 0; i < halfSize; i++)
            {
                LSB[i] = value[i];
                MSB[i] = value[i + halfSize];
            }
            Array.Reverse(LSB);
            Array.Reverse(MSB);
            data.AddRange(MSB);
            data.AddRange(LSB);
        }

        public static void AddDataValue(ref List<byte> data, uint val, bool addToDataInBigEndian)
        {
            byte[] value;
            value = ByteConvert.UInt32ToBytes(val, addToDataInBigEndian);
            AddPadding(ref data, value.Length);
            for (int i = 0; i < value.Length; i++)
            {
                data.Add(value[i]);
            }
        }

        public static void AddDataValue(ref List<byte> data, ushort val, bool addToDataInBigEndian)
        {
            byte[] value;
            value = ByteConvert.UInt16ToBytes(val, addToDataInBigEndian);
            AddPadding(ref data, value.Length);
            for (int i = 0; i < value.Length; i++)
            {
                data.Add(value[i]);
            }
        }

        /// <summary>
        /// Bytes are appended with no padding, like bools below.
        /// </summary>
        public static void AddDataValue(ref List<byte> data, byte val)
        {
            data.Add(val);
        }

        /// <summary>
        /// Written as 1 or 0, the only two values the bool reader accepts.
        /// </summary>
        public static void AddDataValue(ref List<byte> data, bool val)
        {
            if (val)
                data.Add(0x1);
            else
                data.Add(0x0);
        }

        public static void AddDataValue(ref List<byte> data, float val, bool addToDataInBigEndian)
        {
            byte[] value;
            value = ByteConvert.FloatToBytes(val, addToDataInBigEndian);
            AddPadding(ref data, value.Length);
            for (int i = 0; i < value.Length; i++)
            {
                data.Add(value[i]);
            }
        }

        /// <summary>
        /// When the flags differ, the elements are written last to first, the inverse of the
        /// reversal in the byte DecodeDataArray, so the same flag pair round-trips.
        /// </summary>
        public static void AddDataArray(ref List<byte> data, byte[] val, bool isValInBigEndian, bool addToDataInBigEndian)
        {
            if (isValInBigEndian != addToDataInBigEndian)
            {
                for (int i = val.Length - 1; i >= 0; i--)
                {
                    AddDataValue(ref data, val[i]);
                }
            }
            else
            {
                for (int i = 0; i < val.Length; i++)
                {
                    AddDataValue(ref data, val[i]);
                }
            }
        }

        public static void AddDataArray(ref List<byte> data, bool[] val, bool isValInBigEndian, bool addToDataInBigEndian)
        {
            if (isValInBigEndian != addToDataInBigEndian)
            {
                for (int i = val.Length - 1; i >= 0; i--)
                {
                    AddDataValue(ref data, val[i]);
                }
            }
            else
            {
                for (int i = 0; i < val.Length; i++)
                {
                    AddDataValue(ref data, val[i]);
                }
            }
        }

        /// <summary>
        /// Each element goes through its scalar writer. With same-size elements, padding can appear
        /// only before the first one, because every later element starts already aligned.
        /// </summary>
        public static void AddDataArray(ref List<byte> data, float[] val, bool addToDataInBigEndian)
        {
            for (int i = 0; i < val.Length; i++)
            {
                AddDataValue(ref data, val[i], addToDataInBigEndian);
            }
        }

        public static void AddDataArray(ref List<byte> data, int[] val, bool addToDataInBigEndian)
        {
            for (int i = 0; i < val.Length; i++)
            {
                AddDataValue(ref data, val[i], addToDataInBigEndian);
            }
        }

        public static void AddDataArray(ref List<byte> data, uint[] val, bool addToDataInBigEndian)
        {
            for (int i = 0; i < val.Length; i++)
            {
                AddDataValue(ref data, val[i], addToDataInBigEndian);
            }
        }

        public static void AddDataArray(ref List<byte> data, ushort[] val, bool addToDataInBigEndian)
        {
            for (int i = 0; i < val.Length; i++)
            {
                AddDataValue(ref data, val[i], addToDataInBigEndian);
            }
        }

        public static void AddDataArray(ref List<byte> data, short[] val, bool addToDataInBigEndian)
        {
            for (int i = 0; i < val.Length; i++)
            {
                AddDataValue(ref data, val[i], addToDataInBigEndian);
            }
        }

        /// <summary>
        /// Rows are written back to back with no count, length or padding, so the reader must
        /// already know how many rows there are and how long each is, as DecodeDataArrayList and
        /// the jagged DecodeDataArray expect.
        /// </summary>
        public static void AddDataArrayList(ref List<byte> data, List<byte[]> val, bool isValInBigEndian, bool addToDataInBigEndian)
        {
            for (int i = 0; i < val.Count; i++)
            {
                AddDataArray(ref data, val[i], isValInBigEndian, addToDataInBigEndian);
            }
        }

        public static void AddDataArray(ref List<byte> data, byte[][] val, bool isValInBigEndian, bool addToDataInBigEndian)
        {
            for (int i = 0; i < val.GetLength(0); i++)
            {
                AddDataArray(ref data, val[i], isValInBigEndian, addToDataInBigEndian);
            }
        }
    }
}
