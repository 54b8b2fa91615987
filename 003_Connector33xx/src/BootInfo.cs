/*
 * Holds the parsed BOOT_INFO answer as four parallel arrays, one slot per entry, all filled
 * through the setters.
 */
namespace Connector33xx
{
    /// <summary>
    /// The six entries of a BOOT_INFO answer: address, length, CRC32 and valid flag of each.
    /// </summary>
    public class BootInfo
    {
        /// <summary>
        /// All four arrays have this length, so an index outside 0 to 5 in a setter throws
        /// IndexOutOfRangeException.
        /// </summary>
        public const int NB_ENTRIES = 6;

        private uint[] mAddress = new uint[NB_ENTRIES];
        private uint[] mLength = new uint[NB_ENTRIES];
        private uint[] mCRC32 = new uint[NB_ENTRIES];
        private byte[] mIsValid = new byte[NB_ENTRIES];

        /// <summary>
        /// The getters return the arrays themselves, so a caller's writes change this object.
        /// </summary>
        public uint[] Address { get { return mAddress; } }
        public uint[] Length { get { return mLength; } }
        public uint[] CRC32 { get { return mCRC32; } }
        public byte[] IsValid { get { return mIsValid; } }

        public void SetAddress(int index, uint address)
        {
            mAddress[index] = address;
        }

        public void SetLength(int index, uint length)
        {
            mLength[index] = length;
        }

        public void SetCRC32(int index, uint crc32)
        {
            mCRC32[index] = crc32;
        }

        public void SetIsValid(int index, byte isValid)
        {
            mIsValid[index] = isValid;
        }
    }
}
