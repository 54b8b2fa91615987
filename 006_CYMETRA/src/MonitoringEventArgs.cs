using System;

namespace CYMETRA
{
    /// <summary>
    /// Monitoring event arguments
    /// </summary>
    public class MonitoringEventArgs : EventArgs
    {
        /// <summary>
        /// Snapshot values taken when the event is raised; they do not change afterwards.
        /// </summary>
        private int iNbMonitoring;
        private int iNbErrors;
        private TimeSpan sElapsedTime;
        private bool bEnabled;

        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="nbMonitoring">Nb monitoring datas</param>
        /// <param name="nbErrors">Nb monitoring parsing errors</param>
        /// <param name="elapsedTime">Elapsed time</param>
        /// <param name="enabled">Enabled status</param>
        public MonitoringEventArgs(int nbMonitoring, int nbErrors, TimeSpan elapsedTime, bool enabled)
        {
            iNbMonitoring = nbMonitoring;
            iNbErrors = nbErrors;
            sElapsedTime = elapsedTime;
            bEnabled = enabled;
        }

        /// <summary>
        /// Nb monitoring datas
        /// </summary>
        public int NbMonitoring { get { return iNbMonitoring; } }

        /// <summary>
        /// Nb monitoring parsing errors
        /// </summary>
        public int NbErrors { get { return iNbErrors; } }

        /// <summary>
        /// Elapsed time
        /// </summary>
        public TimeSpan ElapsedTime { get { return sElapsedTime; } }

        /// <summary>
        /// Enabled status
        /// </summary>
        public bool Enabled { get { return bEnabled; } }
    }
}
