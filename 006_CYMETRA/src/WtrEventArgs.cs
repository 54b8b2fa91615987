using System;

namespace CYMETRA
{
    /// <summary>
    /// The wait-to-restore time (-1 when no new value was delivered) and what remains of it for
    /// each input.
    /// </summary>
    public class WtrEventArgs : EventArgs
    {
        public WtrEventArgs(int wtr, int[] remainingWTR)
        {
            WTR = wtr;
            RemainingWTR = remainingWTR;
        }

        public int WTR { get; private set; }
        public int[] RemainingWTR { get; private set; }
    }
}
