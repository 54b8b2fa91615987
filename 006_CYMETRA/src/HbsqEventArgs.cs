using System;

namespace CYMETRA
{
    /// <summary>
    /// The holdover-before-squelch time and what remains of it.
    /// </summary>
    public class HbsqEventArgs : EventArgs
    {
        public HbsqEventArgs(int hbsq, int remainingHbsq)
        {
            Hbsq = hbsq;
            RemainingHbsq = remainingHbsq;
        }

        public int Hbsq { get; private set; }
        public int RemainingHbsq { get; private set; }
    }
}
