/*
 * Converts numbers and strings to and from fixed-size byte arrays. Encoders take the value's bytes
 * in host order and reverse them when invert is true. Decoders copy the first N bytes of an array,
 * reverse the copy if asked, and read it back as the target type. Using the same invert flag on
 * both sides round-trips a value on one host. StringToBytes builds a fixed-width buffer: the text,
 * a zero terminator, then 0xFF padding.
 */
using System;
using System.Text;

namespace CYMETRA
{
    public static class ByteConvert
    {
        /// <summary>
        /// Returns the 4 bytes in BitConverter order, or a reversed copy when invert is set. On a
        /// little-endian host 1.0f (0x3F800000) gives {0x00,0x00,0x80,0x3F}, and inverted gives
        /// {0x3F,0x80,0x00,0x00}.
        /// </summary>
        public static byte[] FloatToBytes(float val, bool invert)
        {
            byte[] fromBitConvertGetBytes = BitConverter.GetBytes(val);
            int lenght = 4;
            byte[] inverted = new byte[lenght];
            if (invert)
            {
                for (int i = 0; i < lenght; i++)
                    inverted[lenght - 1 - i] = fromBitConvertGetBytes[i];

                return inverted;
            }


            return fromBitConvertGetBytes;
        }

        /// <summary>
        /// Null input, or fewer than 4 bytes, returns 0, which looks the same as a real 0.0f. Bytes
        /// after index 3 are ignored.
        /// </summary>
        public static unsafe float BytesToFloat(byte[] b, bool invert)
        {
            const int lenght = 4;
            if (b == null || b.Length < lenght)
                return 0;

            // The bytes are copied into a new array so the caller's array stays unchanged in
            // either order.
            byte[] inv = new byte[lenght];

            if (invert)
            {
                inv[0] = b[3];
                inv[1] = b[2];
                inv[2] = b[1];
                inv[3] = b[0];
            }
            else
            {
                inv[0] = b[0];
                inv[1] = b[1];
                inv[2] = b[2];
                inv[3] = b[3];
            }

            // fixed pins the copy so its address stays valid while the four bytes are read as a
            // float in host order.
            fixed (byte* ptr = inv)
            {
                float* pval = (float*)ptr;
                return *pval;
            }
        }

        /// <summary>
        /// Reads the parameter's bytes through a pointer, lowest address first. Without invert they
        /// are stored in that order; with invert they are stored from the end. On a little-endian
        /// host 0x1234 gives {0x34,0x12}, or {0x12,0x34} when inverted.
        /// </summary>
        public static unsafe byte[] UInt16ToBytes(UInt16 val, bool invert)
        {
            int lenght = 2;
            byte[] converted = new byte[lenght];
            UInt16* pi = &val;
            byte* psb = (byte*)pi;
            if (invert)
            {
                for (int i = 0; i < lenght; i++)
                {
                    converted[lenght-1-i] = *psb;
                    psb+= 1;
                }
            }
            else
            {
                for (int i = 0; i < lenght; i++)
                {
                    converted[i] = *psb;
                    psb += 1;
                }
            }
            return converted;
        }
        /// <summary>
        /// Works like UInt16ToBytes over 4 bytes. On a little-endian host 0x01020304 gives
        /// {0x04,0x03,0x02,0x01}, or {0x01,0x02,0x03,0x04} when inverted.
        /// </summary>
        public static unsafe byte[] UInt32ToBytes(UInt32 val, bool invert)
        {
            int lenght = 4;
            byte[] converted = new byte[lenght];
            UInt32* pi = &val;
            byte* psb = (byte*)pi;
            if (invert)
            {
                for (int i = 0; i < lenght; i++)
                {
                    converted[lenght - 1 - i] = *psb;
                    psb += 1;
                }
            }
            else
            {
                for (int i = 0; i < lenght; i++)
                {
                    converted[i] = *psb;
                    psb += 1;
                }
            }
            return converted;
        }

        /// <summary>
        /// The 8-byte form of the same pointer walk. With invert, the byte at the highest address
        /// comes first.
        /// </summary>
        public static unsafe byte[] UInt64ToBytes(UInt64 val, bool invert)
        {
            int lenght = 8;
            byte[] converted = new byte[lenght];
            UInt64* pi = &val;
            byte* psb = (byte*)pi;
            if (invert)
            {
                for (int i = 0; i < lenght; i++)
                {
                    converted[lenght - 1 - i] = *psb;
                    psb += 1;
                }
            }
            else
            {
                for (int i = 0; i < lenght; i++)
                {
                    converted[i] = *psb;
                    psb += 1;
                }
            }
            return converted;
        }

        /// <summary>
        /// Returns 0 for null input or fewer than 8 bytes. With invert all eight bytes are
        /// reversed, so on a little-endian host {0,0,0,0,0,0,0,1} decodes to 1.
        /// </summary>
        public static unsafe UInt64 BytesToUInt64(byte[] b, bool invert)
        {
            int lenght = 8;//size of uint64
            if (b == null || b.Length < lenght)
                return 0;

            byte[] inv = new byte[lenght];

            if (invert)
            {
                inv[0] = b[7];
                inv[1] = b[6];
                inv[2] = b[5];
                inv[3] = b[4];
                inv[4] = b[3];
                inv[5] = b[2];
                inv[6] = b[1];
                inv[7] = b[0];

            }
            else
            {
                inv[0] = b[0];
                inv[1] = b[1];
                inv[2] = b[2];
                inv[3] = b[3];
                inv[4] = b[4];
                inv[5] = b[5];
                inv[6] = b[6];
                inv[7] = b[7];

            }

            fixed (byte* ptr = inv)
            {
                UInt64* pval = (UInt64*)ptr;
                return *pval;
            }
        }


        /// <summary>
        /// Signed 4-byte encoder; the sign sits in the top byte. -1 gives four 0xFF bytes in either
        /// order. On a little-endian host -2 gives {0xFE,0xFF,0xFF,0xFF}, or {0xFF,0xFF,0xFF,0xFE}
        /// when inverted.
        /// </summary>
        public static unsafe byte[] IntToBytes(Int32 val, bool invert)
        {
            int lenght = 4;
            byte[] converted = new byte[lenght];
            Int32* pi = &val;
            byte* psb = (byte*)pi;
            if (invert)
            {
                for (int i = 0; i < lenght; i++)
                {
                    converted[lenght-1-i] = *psb;
                    psb+= 1;
                }
            }
            else
            {
                for (int i = 0; i < lenght; i++)
                {
                    converted[i] = *psb;
                    psb += 1;
                }
            }
            return converted;
        }

        /// <summary>
        /// Reverses IntToBytes when given the same invert flag. It returns 0 for null input or
        /// fewer than 4 bytes.
        /// </summary>
        public static unsafe Int32 BytesToInt(byte[] b, bool invert)
        {
            const int lenght = 4;//size of int32
            if (b == null || b.Length < lenght)
                return 0;

            byte[] inv = new byte[lenght];

            if (invert)
            {
                inv[0] = b[3];
                inv[1] = b[2];
                inv[2] = b[1];
                inv[3] = b[0];

            }
            else
            {
                inv[0] = b[0];
                inv[1] = b[1];
                inv[2] = b[2];
                inv[3] = b[3];

            }

            fixed (byte* ptr = inv)
            {
                Int32* pval = (Int32*)ptr;
                return *pval;
            }
        }
        /// <summary>
        /// Same copy-then-reinterpret scheme as BytesToInt, but read as unsigned.
        /// {0xFF,0xFF,0xFF,0xFE} decodes to 4294967294 rather than -2.
        /// </summary>
        public static unsafe UInt32 BytesToUInt32(byte[] b, bool invert)
        {
            const int lenght = 4;//size of uint32
            if (b == null || b.Length < lenght)
                return 0;

            byte[] inv = new byte[lenght];

            if (invert)
            {
                inv[0] = b[3];
                inv[1] = b[2];
                inv[2] = b[1];
                inv[3] = b[0];

            }
            else
            {
                inv[0] = b[0];
                inv[1] = b[1];
                inv[2] = b[2];
                inv[3] = b[3];

            }

            fixed (byte* ptr = inv)
            {
                UInt32* pval = (UInt32*)ptr;
                return *pval;
            }
        }
        public static unsafe UInt16 BytesToUInt16(byte[] b, bool invert)
        {
            const int lenght = 2;
            if (b == null || b.Length < lenght)
                return 0;

            byte[] inv = new byte[lenght];

            if (invert)
            {
                inv[0] = b[1];
                inv[1] = b[0];
            }
            else
            {
                inv[0] = b[0];
                inv[1] = b[1];
            }
            
            fixed (byte* ptr = inv)
            {
                UInt16* pval = (UInt16*)ptr;
                return *pval;
            }
        }


        /// <summary>
        /// Uses BitConverter like FloatToBytes. invert swaps the two bytes into a new array.
        /// </summary>
        public static byte[] ShortToBytes(short val, bool invert)
        {
            byte[] ba = BitConverter.GetBytes(val);
            byte[] inv = new byte[2];
            if (invert)
            {
                inv[0] = ba[1];
                inv[1] = ba[0];
                return inv;
            }
            return ba;
        }

        /// <summary>
        /// Returns 0 for null input or fewer than 2 bytes. With invert on a little-endian host,
        /// {0x80,0x00} decodes to -32768.
        /// </summary>
        public static unsafe short BytesToShort(byte[] b, bool invert)
        {
            const int lenght = 2;//size of short
            if (b == null || b.Length < lenght)
                return 0;

            byte[] inv = new byte[lenght];

            if (invert)
            {
                inv[0] = b[1];
                inv[1] = b[0];

            }
            else
            {
                inv[0] = b[0];
                inv[1] = b[1];

            }

            fixed (byte* ptr = inv)
            {
                short* pval = (short*)ptr;
                return *pval;
            }
        }

        /// <summary>
        /// Writes each char as one byte, then a 0, then 0xFF in every remaining slot; "AB" with
        /// size 5 gives {0x41,0x42,0x00,0xFF,0xFF}. size must exceed val.Length, otherwise the
        /// terminator index falls outside the array and IndexOutOfRangeException is thrown.
        /// </summary>
        public static byte[] StringToBytes(string val, int size)
        {
            byte[] ret = new byte[size];
            int iter;
            for (iter = 0; iter < val.Length; iter++)
                ret[iter] = Convert.ToByte(val[iter]);
            ret[val.Length] = 0;
            for (iter = val.Length + 1; iter < size; iter++)
                ret[iter] = 0xFF;
            return ret;
        }
    }
}
