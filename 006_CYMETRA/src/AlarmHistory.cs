/*
 * Keeps an in-memory list of alarm events for one model and mirrors each set or clear into a
 * per-serial-number archive through ArchiveHandler. An event with an empty ClearTime counts as
 * active; clearing it stamps ClearTime with a "yyyy-MM-dd HH:mm:ss" string. Every read and write
 * of the list runs under lock(this). Methods that change alarm state raise HistoryChanged so that
 * listeners can redraw. AddCurrent compares a fresh list of active alarms against the history: it
 * clears the alarms that have gone and sets the ones that are new.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CYMETRA
{
    public class AlarmHistory : CMObject, IAlarmHistory

	{
        /// <summary>
        /// The history itself, shared by every member and guarded by lock(this); AlarmEvent is a
        /// reference type, so setting ClearTime on an item changes the stored entry.
        /// </summary>
        private List<AlarmEvent> listAlarm;
        private IModel model;
        public event HistoryChangedEventHandler HistoryChanged;

        public AlarmHistory(IModel model, IDebugLog debugLog)
            : base(debugLog)
        {
            AsmName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
            listAlarm = new List<AlarmEvent>();
            this.model = model;
        }

        /// <summary>
        /// Two events count as duplicates when both AlarmId and SetTime match, so the same id set
        /// at two different times makes two entries; this path writes nothing to the archive.
        /// </summary>
        public void AddNew(AlarmEvent alarm)
        {
            lock (this)
            {
                bool test = listAlarm.Exists(s => s.AlarmId == alarm.AlarmId && s.SetTime.Equals(alarm.SetTime));
                if (!test)
                {
                    listAlarm.Add(alarm);
                }
            }
            // Raised after the lock is released, and raised even when the alarm was a duplicate
            // and nothing was added.
            if (HistoryChanged != null)
                HistoryChanged(this, new HistoryEventArgs(true));
	   }

	   /// <summary>
	   /// Merges a batch into memory with the same AlarmId plus SetTime check as AddNew, then
	   /// passes the whole batch to the archive, which does its own row matching.
	   /// </summary>
	   public void AddArchive(List<AlarmEvent> archive)
	   {
            lock (this)
            {
                foreach (AlarmEvent alarm in archive)
                {
                    bool test = listAlarm.Exists(s => s.AlarmId == alarm.AlarmId && s.SetTime.Equals(alarm.SetTime));
                    if (!test)
                    {
                        listAlarm.Add(alarm);
                    }
                }
                AddToArchive(archive, model.Inventory.SerialNumber);
            }
            if (HistoryChanged != null)
                HistoryChanged(this, new HistoryEventArgs(true));
	   }

	   /// <summary>
	   /// Example: the history holds active ids 5 and 7, and current holds 7 and 9; the first pass
	   /// stamps 5 as cleared now, and the second pass adds 9 because no entry with id 9 exists,
	   /// while 7 is skipped. It always returns true.
	   /// </summary>
	   public bool AddCurrent(List<AlarmEvent> current)
	   {
            // Exclude the ids of the current alarm list
            var excludedIDs = new HashSet<int>(current.Select(p => p.AlarmId));

            List<AlarmEvent> listAlarmNA;
            lock (this)
            {
                // Active history entries whose id is missing from current are the ones that have
                // ended.
                listAlarmNA = listAlarm.Where(p => !excludedIDs.Contains(p.AlarmId) && p.ClearTime.Length == 0).ToList();
                bool toremove = false;
                if (listAlarmNA.Count > 0)
                {
                    listAlarmNA.ForEach(x => x.ClearTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    toremove = true;
                    // update persistence data file
                    ClearArchive(listAlarmNA, model.Inventory.SerialNumber);
                }
                if (HistoryChanged != null && toremove)
                    HistoryChanged(this, new HistoryEventArgs(toremove));
            }
            
		   // Second pass: an id is set again when it is absent from the history or when all of its
		   // entries are already cleared.
		   List<AlarmEvent> toset = new List<AlarmEvent>();
           lock (this)
           {
               foreach (AlarmEvent alarm in current)
               {
                   bool test;
                   test = listAlarm.Exists(s => s.AlarmId == alarm.AlarmId);
                   if (test)
                   {
                       // The id has entries, and none of them is active.
                       test = !listAlarm.Exists(s => s.AlarmId == alarm.AlarmId && s.ClearTime.Length == 0);
                       if (test)
                       {
                           toset.Add(alarm);
                       }
                   }
                   else
                   {
                       toset.Add(alarm);
                   }
               }
           }
		  if(toset.Count>0)
            {
			    SetAlarm(toset);
		   }

           return true;                         
       }

       /// <summary>
       /// Uses the caller's date rather than the current time, and archives a copy of each entry it
       /// clears; the event fires only if at least one alarm was active.
       /// </summary>
       public bool ClearAllAlarms(DateTime date)
	    {
		   bool toremove = false;
            lock (this)
            {
                foreach (AlarmEvent alarm in listAlarm)
                {
                    if (alarm.ClearTime.Length == 0)
                    {
                        alarm.ClearTime = date.ToString("yyyy-MM-dd HH:mm:ss");
                        ClearArchive(new AlarmEvent(alarm), model.Inventory.SerialNumber);
                        toremove = true;
                    }
                }
            }

            if (HistoryChanged != null && toremove)
                HistoryChanged(this, new HistoryEventArgs(toremove));

		   return true;
	    } 

	   /// <summary>
	   /// Clears every active entry with this id, though there is normally at most one. The event
	   /// fires even when nothing matched, and toremove is passed so listeners can tell the two
	   /// cases apart.
	   /// </summary>
	   public bool ClearAlarm(int id)
	   {
		   bool toremove  =false;
           lock (this)
           {
               foreach (AlarmEvent alarm in listAlarm)
               {
                   if (alarm.AlarmId == id && alarm.ClearTime.Length == 0)
                   {
                       alarm.ClearTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                       toremove = true;
                       ClearArchive(new AlarmEvent(alarm), model.Inventory.SerialNumber);
                   }
               }
           }
            if (HistoryChanged != null)
                HistoryChanged(this, new HistoryEventArgs(toremove));

		    return true;
		}

	   public int NbActiveAlarms
	   {
		   get
		   {
               int i = 0;
               lock (this)
               {
                   i = listAlarm.FindAll(s => s.ClearTime.Length == 0).Count;
               }

			   return i;
		   }
	   }

       public int NbAlarmEventInLog
       {
           get
           {
               int i = 0;
               lock (this)
               {
                   i = listAlarm.Count;
               }
               return i;
           }
       }

	   /// <summary>
	   /// Returns a new array, so callers can iterate it without holding the lock; the elements are
	   /// still the live AlarmEvent objects.
	   /// </summary>
	   public AlarmEvent[] ListAlarm
	   {
            get
            {
 	            lock (this)
                {
                    AlarmEvent[] alarm = new AlarmEvent[listAlarm.Count];

                    listAlarm.ToArray().CopyTo(alarm, 0);

                    return alarm;
                }
            }
	   }

	   /// <summary>
	   /// Builds a table with the same six columns as the archive file; when current is true,
	   /// cleared alarms are left out.
	   /// </summary>
	   public DataTable ToDataTable(bool current, DateTime first, DateTime last)
	   {
            DataTable dt = new DataTable("AlarmEvent");
            dt.TableName = "AlarmEvent";

		    dt.Columns.Add("AlarmId", typeof(int));
		    dt.Columns.Add("SetTime", typeof(string));
		    dt.Columns.Add("Slogan", typeof(string));
		    dt.Columns.Add("ReceptionTime", typeof(string));
		    dt.Columns.Add("Severity", typeof(string));
		    dt.Columns.Add("ClearTime", typeof(string));

            lock (this)
            {
                if (listAlarm.Count == 0)
                {
                    return dt;
                }

                foreach (AlarmEvent x in listAlarm)
                {
                    if (current && x.ClearTime.Length > 0)
                    {
                        continue;
                    }


                    // Both bounds are exclusive, so an alarm set exactly at first or at last is
                    // not included.
                    if (x.SetTime > first && x.SetTime < last)
                    {
                        string reception_time = x.ReceptionTime.ToString("yyyy-MM-dd HH:mm:ss");
                        string set_time = x.SetTime.ToString("yyyy-MM-dd HH:mm:ss");
                        object[] param = {
					    				x.AlarmId,
					    				set_time,
                                        x.Slogan,
					    				reception_time,
					    				x.Severity,
					    				x.ClearTime};

                        dt.Rows.Add(param);
                        dt.AcceptChanges();
				    }
			    }
                return dt;
            }
	   }

	   /// <summary>
	   /// Drops the cleared entries from memory only; it raises no event and leaves the archive
	   /// file unchanged.
	   /// </summary>
	   public void ClearHistory()
	   {
           lock (this)
           {
               listAlarm.RemoveAll(s => s.ClearTime.Length > 0);
           }
	   }

	   public bool IsActive (int id)
       {
           bool ret;
           lock (this)
           {
               bool test = listAlarm.Exists(s => s.AlarmId == id && s.ClearTime.Length == 0);
               if (test)
               {
                   ret = true;
               }
               else
               {
                   ret = false;
               }
           }
 		   return ret;
       }
       
        /// <summary>
        /// Empties the in-memory history without raising HistoryChanged or touching the archive.
        /// </summary>
        public void ClearAll()
       {
           lock (this)
           {
               listAlarm.Clear();
           }
       }


       /// <summary>
       /// Creates an event stamped with the model's current time and the slogan for this id;
       /// returns false when the id already has an active entry.
       /// </summary>
       public bool SetAlarm(int id)
       {
           if (IsActive(id))
               return false;

           lock (this)
           {
               AlarmEvent alarm = new AlarmEvent();
               alarm.AlarmId = id;
               alarm.Severity = "-";
               alarm.SetTime = model.Time.CurrentTime;
               alarm.ClearTime = string.Empty;
               alarm.Slogan = model.GetAlarmEventSlogan().GetAlarmSlogan(id);
               listAlarm.Add(alarm);
               AddToArchive(new AlarmEvent(alarm), model.Inventory.SerialNumber);
               if (HistoryChanged != null)
                   HistoryChanged(this, new HistoryEventArgs(true));
               return true;
           }
       }
       /// <summary>
       /// Adds the caller's own object to the list rather than a copy, so later clears mutate that
       /// object.
       /// </summary>
       public bool SetAlarm(AlarmEvent ev)
       {
           if (IsActive(ev.AlarmId))
               return false;
           lock (this)
           {
               listAlarm.Add(ev);
               AddToArchive(ev, model.Inventory.SerialNumber);
               if (HistoryChanged != null)
                   HistoryChanged(this, new HistoryEventArgs(true));
               return true;
           }
       }

	   /// <summary>
	   /// Adds the batch without any duplicate check, because AddCurrent has already filtered it;
	   /// the event fires outside the lock.
	   /// </summary>
	   private void SetAlarm(List<AlarmEvent> current)
       {
           lock (this)
           {
               foreach (AlarmEvent alarm in current)
               {
                   listAlarm.Add(alarm);
               }
               AddToArchive(current, model.Inventory.SerialNumber);
           }
           if (HistoryChanged != null)
               HistoryChanged(this, new HistoryEventArgs(true));
       }
        private void AddToArchive(AlarmEvent alarm, string serialNumber)
        {
            ArchiveHandler.SetAlarm(alarm, serialNumber);
        }
        private void AddToArchive(List<AlarmEvent> archive, string serialNumber)
        {
            ArchiveHandler.SetAlarm(archive, serialNumber);
        }

        private void ClearArchive(AlarmEvent alarm, string serialNumber)
        {
            ArchiveHandler.ClearAlarm(alarm, serialNumber);
        }
        private void ClearArchive(List<AlarmEvent> missing, string serialNumber)
        {
            ArchiveHandler.ClearAlarm(missing, serialNumber);
        }
	}
}
