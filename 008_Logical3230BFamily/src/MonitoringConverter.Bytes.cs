namespace Logical3230BFamily
{
    public partial class MonitoringConverter
    {
        /// <summary>
        /// Two bytes of a monitoring frame, big-endian, as an unsigned value 0..65535.
        /// </summary>
        private int BytesToInt(byte b0, byte b1)
        {
            return (b0 << 8) | b1;
        }

        /// <summary>
        /// Four bytes of a monitoring frame, big-endian, as a 32-bit signed value.
        /// </summary>
        private int BytesToInt(byte b0, byte b1, byte b2, byte b3)
        {
            return (b0 << 24) | (b1 << 16) | (b2 << 8) | b3;
        }

        /// <summary>
        /// Four bytes of a monitoring frame, big-endian, as a 32-bit unsigned value.
        /// </summary>
        private uint BytesToUInt(byte b0, byte b1, byte b2, byte b3)
        {
            return (uint)BytesToInt(b0, b1, b2, b3);
        }
    }
}
