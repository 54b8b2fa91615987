/*
 * Holds an hour and minute pair that is set directly or parsed from "H:M" text, and formats it
 * back as two-digit "HH:MM", with a signed form for offsets.
 */
using System;

namespace CYMETRA
{
    public struct HourMinCounter
    {
        public int Hour;
        public int Min;
        public HourMinCounter(int hour, int min)
        {
            Hour = hour;
            Min = min;
        }
        public HourMinCounter(string offset)
        {
            if (string.IsNullOrEmpty(offset))
            {
                Hour = 0;
                Min = 0;
            }
            else
            {
                // Only exactly two colon-separated parts are parsed; "5" or "1:2:3" gives 00:00,
                // and each part passes 0 as its conversion default.
                string[] str = offset.Trim().Split(':');
                if (str.Length == 2)
                {
                    Hour = Utilities.ConvertWithDefault<int>(str[0], 0);
                    Min = Utilities.ConvertWithDefault<int>(str[1], 0);
                }
                else
                {
                    Hour = 0;
                    Min = 0;
                }
            }
        }

        public string StrTimeOffset 
        { 
            get 
            {
                // Only positive hours get a plus sign: 5:30 gives "+05:30", 0:30 gives "00:30" and
                // -5:30 gives "-05:30" from D2 itself.
                if (Hour > 0)
                    return String.Format("+{0:D2}:{1:D2}", Hour, Min);
                else
                    return String.Format("{0:D2}:{1:D2}", Hour, Min); 
            } 
        }
        public string StrTime
        {
            get
            {
                return String.Format("{0:D2}:{1:D2}", Hour, Min);
            }
        }
    }
}
