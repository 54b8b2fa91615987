/*
 * Event arguments that carry a single LogInfo object, exposed read-only through Info.
 */
using System;
using System.Timers;

namespace CYMETRA
{
    public class LogEventArgs : EventArgs
    {
        private LogInfo log;

        public LogEventArgs(LogInfo log)
        {
            this.log = log;
        }

        public LogInfo Info
        {
            get
            {
                return log;
            }
        }
    }
}
