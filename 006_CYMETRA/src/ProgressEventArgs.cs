using System;

namespace CYMETRA
{
    /// <summary>
    /// Event Arguments for progress event
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        private int percent;

        /// <summary>
        /// Create event argument
        /// </summary>
        /// <param name="percent">0 - 100</param>
        public ProgressEventArgs(int percent)
        {
            this.percent = percent;
        }

        /// <summary>
        /// Return current percent (0 - 100)
        /// </summary>
        public int Percent
        {
            get
            {
                return percent;
            }
        }


    }
}
