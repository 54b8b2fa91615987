/*
 * Holds a filter made of a date range and a cleared setting, where the defaults of 1 Jan 2000 to 1
 * Jan 9998 with NoFilter mean nothing is filtered. The setters change values without raising
 * FilterChanged. Subscribers hear of a change only when ValidateChange runs, so callers set the
 * values first and then call it. ClearAllFilters restores the defaults and notifies in one step.
 */
using System;

namespace EventViewer
{
    public delegate void FilterChangedEventHandler(object sender, EventArgs e);

    public class EventViewerFilter
    {
        DateTime FirstDate;
        DateTime LastDate;
        eClearedFilter Cleared;

        public event FilterChangedEventHandler FilterChanged;

        public EventViewerFilter()
        {
            FirstDate = new DateTime(2000,1,1);
            LastDate = new DateTime(9998,1,1);
            Cleared = eClearedFilter.NoFilter;
        }

        public void ValidateChange()
        {
            if (FilterChanged != null)
                FilterChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Compares only the year, month and day with the defaults, so a time of day on those dates
        /// still counts as unfiltered. For example, a FirstDate of 2000-01-01 12:00 returns false.
        /// </summary>
        public bool IsFiltered()
        {
            if ((FirstDate.Year != 2000) || (FirstDate.Month != 1) || (FirstDate.Day != 1))
                return true;
            if ((LastDate.Year != 9998) || (LastDate.Month != 1) || (LastDate.Day != 1))
                return true;
            if (Cleared != eClearedFilter.NoFilter)
                return true;
            return false;
        }

        public void ClearAllFilters()
        {
            FirstDate = new DateTime(2000, 1, 1);
            LastDate = new DateTime(9998, 1, 1);
            Cleared = eClearedFilter.NoFilter;
            ValidateChange();
        }

        public DateTime FirstDateFilter
        {
            get { return FirstDate; }
        }

        /// <summary>
        /// Several setters can be applied before a single ValidateChange call.
        /// </summary>
        public void SetFirstDateFilter(DateTime date)
        {
            FirstDate = date;
        }

        public DateTime LastDateFilter
        {
            get { return LastDate; }
        }

        public void SetLastDateFilter(DateTime date)
        {
            LastDate = date;
        }

        public eClearedFilter ClearedFilter
        {
            get { return Cleared; }
        }

        public void SetClearedFilter(eClearedFilter cleared)
        {
            Cleared = cleared;
        }
    }
}
