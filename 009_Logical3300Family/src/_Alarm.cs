namespace Logical3300Family
{
    /// <summary>
    /// Alarm ids the windows test by name. The overview alarm is alarm 71, the one the main form
    /// tests before it shows NTP as the time source.
    /// </summary>
    public static class _Alarm
    {
        public const int OverviewAlarm = 71;
    }
}
