using System;

namespace CYMETRA
{
    /// <summary>
    /// The UTC offset: its sign (true when positive), hours and minutes.
    /// </summary>
    public class UtcEventArgs : EventArgs
    {
        public UtcEventArgs(bool sign, int hour, int minute)
        {
            Sign = sign;
            Hour = hour;
            Minute = minute;
        }

        public bool Sign { get; private set; }
        public int Hour { get; private set; }
        public int Minute { get; private set; }
    }
}
