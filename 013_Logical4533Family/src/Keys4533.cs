/*
 * Defines the integer keys for the 4533's alarms, events and detail windows; in each enum the
 * trailing Na comes after the last numbered member, so its value equals the member count: 12, 1
 * and 6.
 */
using CYMETRA;

namespace Logical4533Family
{
  public enum eAlarmKey4533
  {
    START_UP_WARM_UP_KEY = 0,
    HOLDOVER_KEY = 1,
    TRACKED_FAST_KEY = 2,
    OUTPUT_SIGNAL_FAULT_KEY = 3,
    OUTPUT_SQUELCHED_KEY = 4,
    GPS_TIMING_KEY = 5,
    GPS_ANTENNA_FAULT_KEY = 6,
    RETIMING_INPUT_FAILURE_KEY = 7,
    RETIMING_BYPASS_ACTIVE_KEY = 8,
    SLIP_ERROR_RATE_EXCEEDED_KEY = 9,
    RETIMING_SLIP_OVERFLOW_KEY = 10,
    RETIMING_OUTPUT_FAILURE_KEY = 11,
    Na
  }

  public enum eEventKey4533
  {
    LOSS_OF_COMM_KEY = 0,
    Na
  }

  public enum eWindow4533Key
  {
    ALARM_MASK_KEY = 0,
    HBSQ_KEY,
    GPS_DETAILS_KEY,
    WTR_DETAILS_KEY,
    RTU_DETAILS_KEY,
    TOD_DETAILS_KEY,
    Na
  }
}
