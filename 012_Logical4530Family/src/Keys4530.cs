/*
 * Integer keys for the 4530 unit's windows, alarms and events. Each enum ends with Na, placed
 * right after the last real key, so Na also equals the number of real keys (5, 7 and 1).
 */
namespace Logical4530Family
{
    public enum eWindow4530Key
    {
        ALARM_MASK_KEY = 0,
        HBSQ_KEY      = 1,
        GPS_DETAILS_KEY =2,
        WTR_DETAILS_KEY =3,
        TOD_DETAILS_KEY =4,
        Na
    }

    public enum eAlarmKey4530
    {
        /// <summary>
        /// Values 0 to 6 follow the same order as the seven alarm slogans listed in Model4530.
        /// </summary>
        START_UP_WARM_UP_KEY  = 0,
        HOLDOVER_KEY         = 1,
        TRACKED_FAST_KEY     = 2,
        OUTPUT_SIGNAL_FAULT_KEY = 3, 
        OUTPUT_SQUELCHED_KEY = 4,
        GPS_TIMING_KEY       = 5,
        GPS_ANTENNA_FAULT_KEY = 6,
        Na                   = 7
    };

    public enum eEventKey4530
    {
        LOSS_OF_COMM_KEY = 0,
        Na = 1,
    };
}
