/*
 * Shows a read-only grid of alarm and event rows from one of two sources: the connected device's
 * live alarm history or an archived report chosen in the source list. The toolbar and the grid
 * share the filter object. Apply copies the pickers and the cleared choice into it, and its
 * FilterChanged event copies its values back into the controls and reloads the grid. The model's
 * HistoryChanged event also reloads. Every reload goes through GetEvents.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CYMETRA;

namespace EventViewer
{
    /// <summary>
    /// The alarms and events of the connected device, or an archived report, narrowed by the
    /// filter's date range and cleared state.
    /// </summary>
    public class EventViewerForm : Form
    {
        private const string ConnectedDevice = "Connected device";
        private ICommonMib mib;
        private EventViewerFilter filter;
        private DataGridView grid;
        private ComboBox comboSource;
        private DateTimePicker pickerFirst;
        private DateTimePicker pickerLast;
        private ComboBox comboCleared;
        private HistoryChangedEventHandler historyChanged;

        public EventViewerForm(ICommonMib mib, EventViewerFilter filter)
        {
            this.mib = mib;
            this.filter = filter;
            Text = "Alarms and Events";
            ClientSize = new Size(760, 420);

            FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            comboSource = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 150 };
            // Index 0 is always the connected device and archive entries start at 1, which is how
            // GetEvents tells the two sources apart.
            comboSource.Items.Add(ConnectedDevice);
            foreach (string serialNumber in ArchiveHandler.getArchiveAlarmFiles())
                comboSource.Items.Add(serialNumber);
            comboSource.SelectedIndex = 0;
            comboSource.SelectedIndexChanged += delegate { RefreshList(); };
            pickerFirst = new DateTimePicker { Width = 110, Format = DateTimePickerFormat.Short, Value = filter.FirstDateFilter };
            pickerLast = new DateTimePicker { Width = 110, Format = DateTimePickerFormat.Short, Value = filter.LastDateFilter };
            comboCleared = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 90, DataSource = Enum.GetValues(typeof(eClearedFilter)) };
            Button buttonApply = new Button { Text = "Apply" };
            // Apply only stores the chosen dates, without their time of day, and calls
            // ValidateChange. The FilterChanged handler below redraws the controls and the grid.
            buttonApply.Click += delegate
            {
                filter.SetFirstDateFilter(pickerFirst.Value.Date);
                filter.SetLastDateFilter(pickerLast.Value.Date);
                filter.SetClearedFilter((eClearedFilter)comboCleared.SelectedItem);
                filter.ValidateChange();
            };
            Button buttonClear = new Button { Text = "Clear filters" };
            buttonClear.Click += delegate { filter.ClearAllFilters(); };
            bar.Controls.AddRange(new Control[] { comboSource, new Label { Text = "From", AutoSize = true }, pickerFirst,
                new Label { Text = "To", AutoSize = true }, pickerLast, comboCleared, buttonApply, buttonClear });

            grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            // The grid is added before the bar, so the bar docks to the top first and the filled
            // grid takes only the space under it.
            Controls.Add(grid);
            Controls.Add(bar);

            filter.FilterChanged += delegate
            {
                pickerFirst.Value = filter.FirstDateFilter;
                pickerLast.Value = filter.LastDateFilter;
                comboCleared.SelectedItem = filter.ClearedFilter;
                RefreshList();
            };
            // The handler is kept in a field so the same delegate instance can be removed on
            // close. BeginInvoke runs RefreshList on the form's thread whichever thread raises the
            // event. Changes that arrive before the handle exists are skipped, and the
            // constructor's own RefreshList does the first load.
            historyChanged = delegate { if (IsHandleCreated) BeginInvoke(new MethodInvoker(RefreshList)); };
            mib.Model.AlarmHistory.HistoryChanged += historyChanged;
            FormClosed += delegate { mib.Model.AlarmHistory.HistoryChanged -= historyChanged; };
            RefreshList();
        }

        /// <summary>
        /// The rows the filter lets through: the connected device's history from the model, or the
        /// archived report of the chosen serial number.
        /// </summary>
        public DataTable GetEvents()
        {
            DataTable table;
            if (comboSource.SelectedIndex <= 0)
                table = mib.Model.AlarmHistory.ToDataTable(filter.ClearedFilter == eClearedFilter.NotCleared, filter.FirstDateFilter, filter.LastDateFilter);
            else
                table = ArchiveHandler.LoadXmlTable((string)comboSource.SelectedItem);
            string first = filter.FirstDateFilter.ToString("yyyy-MM-dd HH:mm:ss");
            string last = filter.LastDateFilter.ToString("yyyy-MM-dd HH:mm:ss");
            // Both bounds are exclusive, so a row whose SetTime equals either date exactly is left
            // out.
            string rows = Utilities.Format("SetTime > '{0}' AND SetTime < '{1}'", first, last);
            // The cleared test is applied here for both sources because an archived table is
            // loaded whole. An empty or null ClearTime means not cleared.
            if (filter.ClearedFilter == eClearedFilter.Cleared)
                rows += " AND ClearTime <> ''";
            else if (filter.ClearedFilter == eClearedFilter.NotCleared)
                rows += " AND (ClearTime IS NULL OR ClearTime = '')";
            // ToTable copies the filtered rows, newest first, into a new table, so the grid is not
            // bound to the source table.
            return new DataView(table, rows, "SetTime DESC", DataViewRowState.CurrentRows).ToTable();
        }

        private void RefreshList()
        {
            grid.DataSource = GetEvents();
        }
    }
}
