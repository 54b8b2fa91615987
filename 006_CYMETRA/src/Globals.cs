/*
 * Holds shared, read-only integer settings for history length and for monitoring buffer size and
 * polling rate.
 */
namespace CYMETRA
{
    public static class Globals
    {
        public static readonly int MaxHistory = 200;
        public static readonly int MonitoringBuffer = 8640;
        public static readonly int MonitoringPollingRate = 968;
    } // End of the class
}
