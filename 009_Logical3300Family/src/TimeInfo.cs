/*
 * Holds the time settings of a 33xx model: NTP primary and backup addresses, active server, enable
 * state and update delay, plus daylight saving settings, while the UTC offset and system time are
 * read live from the model's Time object. The Set methods store a value only when it differs and
 * return whether it changed, and DSTChanged compares a candidate DST rule with the stored one
 * field by field. DSTDay turns rule text such as "Sunday >=8" into a weekday, comparer and month
 * day and back again, and DST supplies a default rule through an implicit conversion from bool.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYMETRA;

namespace Logical3300Family
{
    public class TimeInfo
    {
        public TimeInfo(Model33xx model)
        {
            model33xx = model;
            ntpPrimaryIpAddress = "0.0.0.0";
            ntpBackupIpAddress = "0.0.0.0"; 
            ntpEnabled = eSTATUS.DISABLED;
            dstEnabled = eSTATUS.DISABLED;
            ntpUpdateDelay = 0;
            currentDst = true;
        }

        public string NTPPrimaryIPAddress
        {
            get { return ntpPrimaryIpAddress; }
        }

        public string NTPBackupIPAddress
        {
            get { return ntpBackupIpAddress; }
        }

        /// <summary>
        /// Returns true only when the stored address actually changes, so a caller can tell whether
        /// anything differs; setting the same string again returns false.
        /// </summary>
        public bool SetNTPPrimaryIPAddress(string address)
        {
            if (ntpPrimaryIpAddress != address)
            {
                ntpPrimaryIpAddress = address;
                return true;
            }
            return false;
        }

        public bool SetNTPBackupIPAddress(string address)
        {
            if(ntpBackupIpAddress != address)
            {
                ntpBackupIpAddress = address;
                return true;
            }
            return false;
        }

        public eNTPRole NTPActiveServer
        {
            get 
            {
                return ntpActiveServer;
            }
            set
            {
                ntpActiveServer = value;
            }
        }
        
        public int NTPUpdateDelay
        {
            get { return ntpUpdateDelay; }
        }
        /// <summary>
        /// Follows the same change-reporting rule as the address setters: true only when the delay
        /// differs from the stored one.
        /// </summary>
        public bool SetNTPUpdateDelay(int delay)
        {
            if (ntpUpdateDelay != delay)
            {
                ntpUpdateDelay = delay;
                return true;
            }
            return false;
        }

        public eSTATUS NTPEnabled
        {
            get {
                return ntpEnabled;
            }
            set
            {
                ntpEnabled = value;
            }
        }
        /// <summary>
        /// Not stored here; the value is read through the model's Time object on every access.
        /// </summary>
        public HourMinCounter UtcOffset
        {
            get { return model33xx.Time.UTCOffset; }
        }
       
        public DateTime SysTime
        {
            get
            {
                return model33xx.Time.CurrentTime;
            }
        }

        public eSTATUS DstEnabled
        {
            get
            {
                return dstEnabled;
            }
            set
            {
                dstEnabled = value;
            }
        }

        public DST Dst
        {
            get
            {
                return currentDst;
            }
            set
            {
                currentDst = value;
            }
        }
        /// <summary>
        /// Returns true at the first field that differs from the stored rule, Offset included; the
        /// DSTDay fields use the default struct Equals, which compares weekday, comparer and month
        /// day.
        /// </summary>
        public bool DSTChanged(DST dst)
        {
            if (!dst.StartMonth.Equals(currentDst.StartMonth))
                return true;
            if (!dst.EndMonth.Equals(currentDst.EndMonth))
                return true;
            if (!dst.StartDay.Equals(currentDst.StartDay))
                return true;
            if (!dst.EndDay.Equals(currentDst.EndDay))
                return true;
            if (!dst.StartTime.Equals(currentDst.StartTime))
                return true;
            if (!dst.EndTime.Equals(currentDst.EndTime))
                return true;
            if (!dst.Offset.Equals(currentDst.Offset))
                return true;
            
            return false;
        }
      
        private Model33xx model33xx;

        private string ntpPrimaryIpAddress;
        private string ntpBackupIpAddress;
        private eNTPRole ntpActiveServer;
        private eSTATUS ntpEnabled;
        private int ntpUpdateDelay;

        private eSTATUS dstEnabled;
        private DST currentDst;
    }

    public struct DSTDay
    {
        public DSTDay(eDayOfWeek day, string comparer,int monthDay)
        {
            WeekDay = day;
            Comparer = comparer;
            MonthDay = monthDay;
        }
        /// <summary>
        /// Null, empty or unparsable text leaves the defaults Sunday, 8 and "&lt;=". Splitting
        /// "Sunday &gt;=8" on '&gt;', '&lt;' and '=' gives "Sunday ", "" and "8", so parts[0] holds
        /// the weekday and parts[2] the day number.
        /// </summary>
        public DSTDay(string dstDay)
        {
            WeekDay = eDayOfWeek.Sunday;
            MonthDay = 8;
            Comparer = "<=";
            if (!string.IsNullOrEmpty(dstDay))
            {
                //Sunday >=8
                string[] parts = dstDay.Split(new char[] { '>', '<', '=' });
                if (parts.Length > 2)
                {
                    WeekDay = Utilities.ConvertWithDefault<eDayOfWeek>(parts[0].Trim(), eDayOfWeek.Sunday);
                    MonthDay = Utilities.ConvertWithDefault<int>(parts[2].Trim(), 8);
                }
            }
            // The comparer depends only on whether the text contains '>', so "Sunday >=8" gives
            // ">=" and any other text gives "<=".
            if (dstDay != null && dstDay.Contains(">"))
                Comparer = ">=";
            else
                Comparer = "<=";
        }

        public string Day
        {
            get
            {
                // Builds, for example, "SUNDAY<=8" from Sunday, "<=" and 8.
                return WeekDay.ToString().ToUpper() + Comparer + MonthDay.ToString();
            }

        }

        public eDayOfWeek WeekDay;
        public string Comparer;
        public int      MonthDay;
    }

    public struct DST
    {
        /// <summary>
        /// true yields March to November with day rules Sunday "&lt;=" 8 and Sunday "&gt;=" 7 and
        /// both times HourMinCounter(2, 0), leaving Offset at its default; false yields an
        /// all-default DST.
        /// </summary>
        public static implicit operator DST(bool initialized)
        {
            if (initialized)
            {

                return new DST()
                           {
                               StartMonth = eMonth.March,
                               EndMonth = eMonth.November,
                               StartDay = new DSTDay(eDayOfWeek.Sunday, "<=", 8),
                               EndDay = new DSTDay(eDayOfWeek.Sunday, ">=", 7),
                               StartTime = new HourMinCounter(2, 0),
                               EndTime = new HourMinCounter(2, 0)                           
                           };
            }
            return new DST();
        }
        public eMonth StartMonth;
        public eMonth EndMonth;
        public DSTDay StartDay;
        public DSTDay EndDay;
        public HourMinCounter StartTime;
        public HourMinCounter EndTime;
        public HourMinCounter Offset;

    }
}
