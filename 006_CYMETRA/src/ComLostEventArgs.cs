using System;

namespace CYMETRA
{
    /// <summary>
    /// The state of the link when the mib sees it change.
    /// </summary>
    public class ComLostEventArgs : EventArgs
    {
        private eConnectionStatus status;

        public ComLostEventArgs(eConnectionStatus status)
        {
            this.status = status;
        }

        public bool IsAlive { get { return status == eConnectionStatus.Alive; } }
        public bool IsLost { get { return status == eConnectionStatus.Lost; } }
        public bool IsRecovering { get { return status == eConnectionStatus.Recovering; } }
    }
}
