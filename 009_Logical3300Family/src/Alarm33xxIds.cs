namespace Logical3300Family
{
    /// <summary>
    /// Alarm ids the windows test by name. Alarm 71 is RTC_NOT_SYNCHRONIZED (Model33xx), the one
    /// the main form tests before it shows NTP as the time source.
    /// </summary>
    public static class Alarm33xxIds
    {
        public const int RtcNotSynchronized = 71;
    }
}
