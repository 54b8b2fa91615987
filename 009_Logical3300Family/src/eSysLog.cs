/*
 * Syslog categories where NA is 0 and the default, with the named categories explicitly numbered 1
 * to 5.
 */
namespace Logical3300Family {
  public enum eSysLog {
      NA=0,
    SYSLOG_AUDIT=1,
    SYSLOG_ALARM=2,
    SYSLOG_SECURITY=3,
    SYSLOG_CLOCK_DATA_PERIOD=4,
    SYSLOG_MONITORING_DATA_PERIOD=5
  }
}
