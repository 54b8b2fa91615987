using System;


namespace CYMETRA
{
    /// <summary>
    /// Event Arguments for progress event.
    /// </summary>
    public class PluginEventArgs : EventArgs
    {
        private int iPercent;

        /// <summary>
        /// Create event argument
        /// </summary>
        /// <param name="percent">0 - 100</param>
        public PluginEventArgs(double percent)
        {
            // The cast drops the fraction without rounding, so 99.9 gives 99. The range is not
            // checked.
            this.iPercent = (int)percent;
        }

        /// <summary>
        /// Return current percent (0 - 100)
        /// </summary>
        public int Percent
        {
            get
            {
                 return this.iPercent;
            }
        }
    }
}
