/*
 * Contract for an alarm history. Alarms are set or cleared by id or by event, and new, archived
 * and current events can be added. Callers can read counts and the full list, or export a
 * date-bounded DataTable. HistoryChanged notifies listeners through the delegate declared here.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace CYMETRA
{
    public delegate void HistoryChangedEventHandler(object sender, HistoryEventArgs e);

    public interface IAlarmHistory
    {
        event HistoryChangedEventHandler HistoryChanged;

        bool SetAlarm(int id);
        void AddNew(AlarmEvent alarm);
        void AddArchive(System.Collections.Generic.List<AlarmEvent> archive);
        bool SetAlarm(AlarmEvent ev);
        bool AddCurrent(System.Collections.Generic.List<AlarmEvent> current);
        bool ClearAlarm(int id);
        bool ClearAllAlarms(DateTime date);
        int NbActiveAlarms { get; }
        int NbAlarmEventInLog { get; }

        AlarmEvent[] ListAlarm { get; }
        void ClearHistory();
        bool IsActive(int id);
        void ClearAll();
        DataTable ToDataTable(bool current, DateTime first, DateTime last);
    }
}
