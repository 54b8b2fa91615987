namespace Logical4300Family
{
    /// <summary>
    /// Byte helpers of the monitoring converter: the binary packet carries its values big-endian
    /// (most significant byte first).
    /// </summary>
    public partial class MonitoringConverter
    {
        /// <summary>
        /// Two bytes, big-endian, unsigned.
        /// </summary>
        private int BytesToInt(byte b1, byte b0)
        {
            return (b1 << 8) | b0;
        }

        /// <summary>
        /// Four bytes, big-endian, two's complement.
        /// </summary>
        private int BytesToInt(byte b3, byte b2, byte b1, byte b0)
        {
            return (b3 << 24) | (b2 << 16) | (b1 << 8) | b0;
        }
    }
}
