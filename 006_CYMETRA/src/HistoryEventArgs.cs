/*
 * Event data holding one read-only flag, Refresh, fixed by the constructor.
 */
using System;

namespace CYMETRA
{
    public class HistoryEventArgs : EventArgs
    {
        private bool bRefresh;

        public HistoryEventArgs(bool refresh)
        {
            bRefresh = refresh;
        }

        public bool Refresh
        {
            get
            {
                return bRefresh;
            }
        }
    }
}
