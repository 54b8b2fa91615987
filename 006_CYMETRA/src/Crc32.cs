using System.Text;

namespace CYMETRA
{
    /// <summary>
    /// CRC-32, polynomial 0x04C11DB7, most significant bit first: the checksum of firmware packets
    /// and of the commands that carry one.
    /// </summary>
    public static class Crc32
    {
        /// <summary>
        /// Continues crc over data; the caller starts with 0xFFFFFFFF.
        /// </summary>
        public static uint crc32_be(uint crc, byte[] data)
        {
            foreach (byte b in data)
            {
                crc ^= (uint)b << 24;
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 0x80000000) != 0 ? (crc << 1) ^ 0x04C11DB7 : crc << 1;
            }
            return crc;
        }

        /// <summary>
        /// The CRC of a command's text as eight upper-case hex digits.
        /// </summary>
        public static string GetCRCFromCommand(string command)
        {
            return crc32_be(0xFFFFFFFF, Encoding.ASCII.GetBytes(command)).ToString("X8");
        }
    }
}
