/*
 * A dialog that reads and edits a device's clock settings through the mib object: UTC offset, a
 * DST rule, the time source (LOCAL or NTP), the primary and backup NTP servers and the NTP update
 * delay. On load it fills the choice lists, then OnRefresh pulls every setting from the device
 * with mib.Retrieve* calls, and RefreshCurrent copies the results from mib.Model, read as
 * Model33xx, into the controls. ApplyChange works the other way. Its helpers compare each control
 * with the model and send only the values that differ, showing a message box on error. A
 * one-second timer repaints the device time and the NTP button states from the model. editAllowed
 * holds the user's edit right and decides whether the Sync, Switch and local-time Edit buttons can
 * be enabled.
 */
namespace Logical3300Family
{
    using CYMETRA;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using System.Diagnostics;

    /// <summary>
    /// Form for the system time settings; every device read and write goes through mib, and the
    /// form reads back the state it holds in mib.Model.
    /// </summary>
    public class SystemTime : AdvForm
    {
        /// <summary>
        /// Device access object passed in by the caller; Send*, Retrieve*, SyncNTP and
        /// SwitchToNTPServer are called on it, and its Model is cast to Model33xx for the last
        /// known settings.
        /// </summary>
        private ITorvalix33xxMib mib;
        private CheckBox checkDstEnabled;
        private Button buttonRefresh;
        private Button buttonApply;
        private Button buttonCancel;
        private Button buttonOK;
        private NGGroup ngGroup2;
        private IPTextBox primaryIpAddress;
        private Label label3;
        private Label label4;
        private NumericUpDown numericUpdateDelay;
        private Label label5;
        private NGGroup ngGroup1;
        private Button buttonSync;
        private Label labelUpdateDelayUnit;
        private TextBox textBoxDelay;
        private Label label6;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label1;
        private ComboBox comboBoxTimeSource;
        private System.Windows.Forms.Timer timer1;
        private Label labelCurrentTime;
        private ComboBox cmbStartMonth;
        private ComboBox cmbEndMonth;
        private DstDayControl dstStartDay;
        private DstDayControl dstEndDay;
        private DateTimePicker dstStartTime;
        private DateTimePicker dstEndTime;
        private UtcOffsetControl utcOffset;
        private UtcOffsetControl dstOffset;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Button buttonLocalTime;
        private Label label2;
        private IPTextBox backupIpAddress;
        private CheckBox checkBoxPrimaryActive;
        private CheckBox checkBoxBackupActive;
        private Button buttonSwitch;
        private ComboBox comboBoxSwitch;
        private IContainer components = null;
        /// <summary>
        /// Starts true and is copied from buttonApply.Enabled in OnLoad after SetEditAccessLevel,
        /// so it reflects the logged-in user's authority for the rest of the dialog's life.
        /// </summary>
        private bool editAllowed = true;

        /// <summary>
        /// When elementName is null or empty the title is windowText alone; otherwise the name is
        /// appended in square brackets.
        /// </summary>
        public SystemTime(string windowText, ITorvalix33xxMib mib, string elementName)
        {
            this.InitializeComponent();
            this.Text = windowText;
            this.mib = mib;
            if (!string.IsNullOrEmpty(elementName))
            {
                this.Text = this.Text + " [" + elementName + "]";
            }
            // With AutoSize off, the offset control's separator keeps its designed size instead of
            // resizing to its text.
            utcOffset.Separator.AutoSize = false;
            textBoxDelay.BackColor = Color.White;
            ApplySelmevoControlFormat(this);
        }

        /// <summary>
        /// The order matters: the lists get their data sources before OnRefresh, so
        /// RefreshCurrent's SelectedItem assignments can match items, and editAllowed is read only
        /// after SetEditAccessLevel has set the buttons' Enabled state.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
             comboBoxTimeSource.DataSource = new string[] { "LOCAL", "NTP" };
             cmbStartMonth.DataSource = Enum.GetValues(typeof(eMonth));
             cmbEndMonth.DataSource = Enum.GetValues(typeof(eMonth));
             dstStartDay.WeekDay.DataSource = Enum.GetValues(typeof(eDayOfWeek));
             // The start-day list begins with 1 to 31; the month handlers later cut it to the
             // length of the selected month.
             dstStartDay.MonthDay.DataSource = Enumerable.Range(1, 31).ToList<int>();
             dstEndDay.WeekDay.DataSource = Enum.GetValues(typeof(eDayOfWeek));
             // This initial comparer text is overwritten by RefreshCurrent with the value held in
             // the model.
             dstEndDay.Comparer.Text = "<=";
             dstEndDay.MonthDay.DataSource = Enumerable.Range(1, 31).ToList<int>();
             comboBoxSwitch.DataSource = new eNTPRole[] { eNTPRole.PRIMARY, eNTPRole.BACKUP };
             SetEditAccessLevel(mib.LoggedUser.AutorityLevel, new Button[] { this.buttonApply, this.buttonOK, this.buttonSync, buttonLocalTime, buttonSwitch });
             editAllowed = this.buttonApply.Enabled;
             OnRefresh(sender, e);
             // Called directly because ValueChanged fires only on a change, and textBoxDelay must
             // show 2^Value even if the device delay leaves the spinner at its designer value.
             numericUpdateDelay_ValueChanged(null, null);
             // The timer starts last, so the first tick finds the model already loaded by
             // OnRefresh.
             timer1.Enabled = true;
        }

        /// <summary>
        /// The dialog stays open when any step of ApplyChange reports failure, so the user can see
        /// the error and retry.
        /// </summary>
        private void OnOK(object sender, EventArgs e)
        {
           if ( ApplyChange() )  
               Close();
        }

        private void OnCancel(object sender, EventArgs e)
        {
            Close();
        }

        private void OnApply(object sender, EventArgs e)
        {
            ApplyChange();
        }

        /// <summary>
        /// Sends the primary NTP address only when the text differs from the model's string;
        /// returns false after showing the device error, and true when nothing needed to be sent.
        /// </summary>
        private bool ApplyNTPPrimaryAdress()
        {
            Model33xx moo = mib.Model as Model33xx;
            string ip = primaryIpAddress.Text;
            if (!moo.SysTimeInfo.NTPPrimaryIPAddress.Equals(ip))
            {
                Cursor.Current = Cursors.WaitCursor;
                var res = mib.SendNTPAddress(ip, eNTPRole.PRIMARY);
                Cursor.Current = Cursors.Default;
                if ( res.HasError() )
                {
                    ShowMessageBox(res.Message, MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Same pattern as the primary address, but for the backup role.
        /// </summary>
        private bool ApplyNTPBackupAdress()
        {
            Model33xx moo = mib.Model as Model33xx;
            string ip = backupIpAddress.Text;
            if (!moo.SysTimeInfo.NTPBackupIPAddress.Equals(ip))
            {
                Cursor.Current = Cursors.WaitCursor;
                var res = mib.SendNTPAddress(ip, eNTPRole.BACKUP);
                Cursor.Current = Cursors.Default;
                if (res.HasError())
                {
                    ShowMessageBox(res.Message, MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The delay comes from the read-only textBoxDelay, which holds 2^spinner value (spinner 6
        /// gives "64"); text that cannot be converted falls back to 64.
        /// </summary>
        private bool ApplyUpdateDelay()
        {
            Model33xx moo = mib.Model as Model33xx;
            int delay = Utilities.ConvertWithDefault(textBoxDelay.Text, 64);
            if (moo.SysTimeInfo.NTPUpdateDelay != delay)
            {
                Cursor.Current = Cursors.WaitCursor;
                var res = mib.SendNTPUpdateDelay(delay);
                Cursor.Current = Cursors.Default;
                if (res.HasError())
                {
                    ShowMessageBox(res.Message, MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Hours and minutes are compared separately, so a change in either one sends both; unlike
        /// the other senders, this one shows no wait cursor.
        /// </summary>
        private bool ApplyUTCOffset()
        {
            Model33xx moo = mib.Model as Model33xx;
            int hour = (int)utcOffset.Hours.Value;
            int minute = (int)utcOffset.Minutes.Value;
            HourMinCounter offset = moo.SysTimeInfo.UtcOffset;
            if ((hour != offset.Hour) || (minute != offset.Min))
            {
                var res = mib.SendUTCOffset(hour, minute);
                if (res.HasError())
                {
                    ShowMessageBox(res.Message, MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Sends the NTP admin state only when the model's state differs from the one requested;
        /// ApplyChange and the local-time Edit flow both use it.
        /// </summary>
        private bool EnableNTP(eSTATUS enabled)
        {
            Model33xx moo = mib.Model as Model33xx;
            if (moo.SysTimeInfo.NTPEnabled != enabled)
            {
                Cursor.Current = Cursors.WaitCursor;
                var res = this.mib.SendNTPAdmState(enabled);
                Cursor.Current = Cursors.Default;
                if (res.HasError())
                {
                    ShowMessageBox(res.Message, MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// With the box unchecked, only a DISABLED state is sent, and only if the model says DST is
        /// enabled. With it checked, a full rule is built from the controls and sent whole when
        /// DSTChanged reports a difference; otherwise only the admin state is switched on if it is
        /// disabled.
        /// </summary>
        private bool EnableDST()
        {
            bool enabled = this.checkDstEnabled.Checked;
            Model33xx moo = mib.Model as Model33xx;
            if ( !enabled )
            {
                if (moo.SysTimeInfo.DstEnabled == eSTATUS.ENABLED)
                {
                    var res = this.mib.SendDSTAdmState(eSTATUS.DISABLED);
                    if (res.HasError())
                    {
                        ShowMessageBox(res.Message, MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        return false;
                    }
                }
            }
            else
            {
                DST dst = new DST();
                dst.Offset = new HourMinCounter((int)this.dstOffset.Hours.Value, (int)this.dstOffset.Minutes.Value);
                // If the month text cannot be converted, the start month defaults to March and the
                // end month to November.
                dst.StartMonth = Utilities.ConvertWithDefault<eMonth>(this.cmbStartMonth.Text, eMonth.March);
                dst.EndMonth = Utilities.ConvertWithDefault<eMonth>(this.cmbEndMonth.Text, eMonth.November);
                dst.StartDay = new DSTDay(dstStartDay.Day);
                dst.EndDay = new DSTDay(dstEndDay.Day);
                // Only the hour and minute of each picker's value are used; its date part is
                // ignored.
                dst.StartTime = new HourMinCounter(this.dstStartTime.Value.TimeOfDay.Hours, this.dstStartTime.Value.TimeOfDay.Minutes);
                dst.EndTime = new HourMinCounter(this.dstEndTime.Value.TimeOfDay.Hours, this.dstEndTime.Value.TimeOfDay.Minutes);
                if (moo.SysTimeInfo.DSTChanged(dst))
                {
                    var res = this.mib.SendDSTAll(dst);
                    if (res.HasError())
                    {
                        ShowMessageBox(res.Message, MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        return false;
                    }
                }
                else
                {
                    if (moo.SysTimeInfo.DstEnabled == eSTATUS.DISABLED)
                    {
                        var res = this.mib.SendDSTAdmState(eSTATUS.ENABLED);
                        if (res.HasError())
                        {
                            ShowMessageBox(res.Message, MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        private bool ApplyChange()
        {
            // Order of config: 1 utc offset, 2 DST, 3 time source NTP config then enable NTP
            bool success = true;
            ApplyUTCOffset();
            success = EnableDST();
            bool useNTP =  comboBoxTimeSource.Text.Equals("NTP");
            if (useNTP)
            {
                // Each && short-circuits, so after the first failed NTP step the later steps are
                // skipped and NTP is not enabled.
                success = success && ApplyNTPPrimaryAdress();
                success = success && ApplyNTPBackupAdress();
                success = success && ApplyUpdateDelay();
                success = success && EnableNTP(eSTATUS.ENABLED);                
            }
            else
            {
                success = EnableNTP(eSTATUS.DISABLED);                
            }
            // The controls are reloaded from mib.Model after applying, whether or not the steps
            // succeeded, so they show the model's values and not the user's unsent edits.
            RefreshCurrent();
            return success;
        }

        /// <summary>
        /// Copies the model into the controls without contacting the device; OnRefresh and
        /// ApplyChange call it after their device calls.
        /// </summary>
        private void RefreshCurrent()
        {
            Model33xx moo = (mib.Model as Model33xx);
            HourMinCounter utcOffset = moo.SysTimeInfo.UtcOffset;
            this.utcOffset.Minutes.Value = utcOffset.Min;
            this.utcOffset.Hours.Value = utcOffset.Hour;
            utcOffset = moo.SysTimeInfo.Dst.Offset;
            this.dstOffset.Minutes.Value = utcOffset.Min;
            this.dstOffset.Hours.Value = utcOffset.Hour;

            checkDstEnabled.Checked = moo.SysTimeInfo.DstEnabled == eSTATUS.ENABLED;
            // The months are set before the day numbers because their change handlers replace
            // MonthDay's data source; setting a day first would be undone by the rebuilt list.
            cmbStartMonth.SelectedItem = moo.SysTimeInfo.Dst.StartMonth;
            cmbEndMonth.SelectedItem = moo.SysTimeInfo.Dst.EndMonth;
            dstStartDay.WeekDay.SelectedItem = moo.SysTimeInfo.Dst.StartDay.WeekDay;
            dstStartDay.MonthDay.SelectedItem = moo.SysTimeInfo.Dst.StartDay.MonthDay;
            dstStartDay.Comparer.Text = moo.SysTimeInfo.Dst.StartDay.Comparer;
            dstEndDay.WeekDay.SelectedItem = moo.SysTimeInfo.Dst.EndDay.WeekDay;
            dstEndDay.MonthDay.SelectedItem = moo.SysTimeInfo.Dst.EndDay.MonthDay;
            dstEndDay.Comparer.Text = moo.SysTimeInfo.Dst.EndDay.Comparer;
            dstStartTime.Text = moo.SysTimeInfo.Dst.StartTime.StrTime;
            dstEndTime.Text = moo.SysTimeInfo.Dst.EndTime.StrTime;

            // Setting the time source fires comboBoxTimeSource_SelectedValueChanged, which enables
            // or disables the NTP fields to match.
            if (moo.SysTimeInfo.NTPEnabled == eSTATUS.ENABLED)
                comboBoxTimeSource.SelectedItem = "NTP";
            else
                comboBoxTimeSource.SelectedItem = "LOCAL";
            primaryIpAddress.Text = moo.SysTimeInfo.NTPPrimaryIPAddress;
            backupIpAddress.Text = moo.SysTimeInfo.NTPBackupIPAddress;

            checkBoxPrimaryActive.Checked = moo.SysTimeInfo.NTPActiveServer == eNTPRole.PRIMARY;
            checkBoxBackupActive.Checked = moo.SysTimeInfo.NTPActiveServer == eNTPRole.BACKUP;
            // The switch list preselects the role that is not active; when BACKUP or any other
            // role is active, PRIMARY is offered.
            if (moo.SysTimeInfo.NTPActiveServer == eNTPRole.PRIMARY)
                comboBoxSwitch.SelectedItem = eNTPRole.BACKUP;
            else
                comboBoxSwitch.SelectedItem = eNTPRole.PRIMARY;

            // The spinner holds an exponent whose range comes from the designer, 4 to 10, so the
            // allowed delays run from 16 to 1024. Only an exact power of two in that range moves
            // it: 256 gives log2 8 and Value 8, while 100 gives 6.64, which is not whole, so the
            // spinner and textBoxDelay keep their previous value.
            int delay = moo.SysTimeInfo.NTPUpdateDelay;
            double minValue = Math.Pow(2, (double)numericUpdateDelay.Minimum);
            double maxValue = Math.Pow(2, (double)numericUpdateDelay.Maximum);
            if ((delay >= minValue) && (delay <= maxValue))
            {
                double log2 = Math.Log(delay, 2);
                decimal exponent = (decimal)Math.Floor(log2);
                if ((decimal)log2 == exponent)
                {
                    // Setting Value fires numericUpdateDelay_ValueChanged, which rewrites
                    // textBoxDelay to match.
                    this.numericUpdateDelay.Value = exponent;
                }
            }
        }        

        /// <summary>
        /// All eight retrieves run even when some fail, and their errors are joined into one
        /// message box; RefreshCurrent then runs anyway, so any failed item shows whatever the
        /// model already held.
        /// </summary>
        private void OnRefresh(object sender, EventArgs e)
        {
            StringBuilder messages = new StringBuilder();

            Cursor.Current = Cursors.WaitCursor;
            var res = mib.RetrieveDateTime();
            if (res.HasError())
            {
                messages.AppendLine(res.Message);
            }

            res = mib.RetrieveNTPAdmState();
            if (res.HasError())
            {
                messages.AppendLine(res.Message);
            }

            res = mib.RetrieveNTPAddress(eNTPRole.PRIMARY);
            if (res.HasError())
            {
                messages.AppendLine(res.Message);
            }

            res = mib.RetrieveNTPAddress(eNTPRole.BACKUP);
            if (res.HasError())
            {
                messages.AppendLine(res.Message);
            }

            res = mib.RetrieveNTPActiveServer();
            if (res.HasError())
            {
                messages.AppendLine(res.Message);
            }

            res = mib.RetrieveNTPUpdateDelay();
            if (res.HasError())
            {
                messages.AppendLine(res.Message);
            }

            res = mib.RetrieveUTCOffset();
            if (res.HasError())
            {
                messages.AppendLine(res.Message);
            }

            res = mib.RetrieveDSTAll();
            if (res.HasError())
            {
                messages.AppendLine(res.Message);
            }
            Cursor.Current = Cursors.Default;
            if (messages.Length > 0)
            {
                ShowMessageBox(messages.ToString(), MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            RefreshCurrent(); 
        }

        /// <summary>
        /// The check uses the model's NTP state, not the combo box, so choosing NTP without
        /// applying it is not enough to sync.
        /// </summary>
        private void OnSync(object sender, EventArgs e)
        {
            Model33xx moo = mib.Model as Model33xx;
            if (moo.SysTimeInfo.NTPEnabled == eSTATUS.DISABLED)
            {
                ShowMessageBox("Cannot process.Time source is LOCAL", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            var res = mib.SyncNTP();
            Cursor.Current = Cursors.Default;
            if ( res.HasError() )
            {
                ShowMessageBox(res.Message, MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Turns the exponent into seconds for display: 4 gives "16", 6 gives "64", 10 gives
        /// "1024".
        /// </summary>
        private void numericUpdateDelay_ValueChanged(object sender, EventArgs e)
        {
            int val = (int)this.numericUpdateDelay.Value;
            this.textBoxDelay.Text = Math.Pow(2, val).ToString();
        }

        /// <summary>
        /// Fires every 1000 ms, the interval set in InitializeComponent.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.UpdateCurrentTime();
        }

        /// <summary>
        /// Reads only from mib.Model and makes no mib call. Each tick it re-decides the Sync and
        /// Switch buttons from the model's NTP state, overriding whatever the time-source handler
        /// set, and refreshes the active-server check boxes.
        /// </summary>
        private void UpdateCurrentTime()
        {
            Model33xx moo = mib.Model as Model33xx;
            labelCurrentTime.Text = string.Format("{0} {1}",moo.SysTimeInfo.SysTime.ToLongDateString(),moo.SysTimeInfo.SysTime.ToLongTimeString());                
            if ( moo.SysTimeInfo.NTPEnabled == eSTATUS.ENABLED )
            {
                buttonSync.Enabled = editAllowed;
                buttonSwitch.Enabled = editAllowed;
            }
            else
            {
                buttonSync.Enabled = false;
                buttonSwitch.Enabled = false;
            }

            checkBoxPrimaryActive.Checked = moo.SysTimeInfo.NTPActiveServer == eNTPRole.PRIMARY;
            checkBoxBackupActive.Checked = moo.SysTimeInfo.NTPActiveServer == eNTPRole.BACKUP;
        }

        /// <summary>
        /// Re-reads the NTP admin state from the device, then sets the combo box from the model,
        /// which in turn updates which NTP fields are enabled.
        /// </summary>
        private void UpdateNTPStatus()
        {
            var res = mib.RetrieveNTPAdmState();
            Model33xx moo = mib.Model as Model33xx;
            if (moo.SysTimeInfo.NTPEnabled == eSTATUS.ENABLED)
                comboBoxTimeSource.SelectedItem = "NTP";
            else
                comboBoxTimeSource.SelectedItem = "LOCAL";
        }

        /// <summary>
        /// Returns early while no item is selected, as can happen before the data source is bound;
        /// the branches compare the displayed text against the two strings bound in OnLoad.
        /// </summary>
        private void comboBoxTimeSource_SelectedValueChanged(object sender, EventArgs e)
        {
            if (comboBoxTimeSource.SelectedItem == null)
                return;
            string val = comboBoxTimeSource.Text;
            if (val.Equals("LOCAL"))
            {
                this.primaryIpAddress.Enabled = false;
                this.backupIpAddress.Enabled = false;
                this.numericUpdateDelay.Enabled = false;
                this.buttonSync.Enabled = false;
                // In LOCAL mode the Edit button is enabled only for users allowed to edit; in NTP
                // mode it is disabled, and Sync is left for the timer to enable.
                this.buttonLocalTime.Enabled = editAllowed;

            }
            else if (val.Equals("NTP"))
            {
                this.primaryIpAddress.Enabled = true;
                this.backupIpAddress.Enabled = true;
                this.numericUpdateDelay.Enabled = true;
                this.buttonLocalTime.Enabled = false;
            }
        }

        /// <summary>
        /// Rebuilds the start-day list to the month's length in the current year, so February in a
        /// non-leap year gives 1 to 28. It then tries to reselect the previous day number, which
        /// falls back to 1 if its text cannot be converted.
        /// </summary>
        private void cmbStartMonth_SelectedValueChanged(object sender, EventArgs e)
        {
            int month = (int)Utilities.ConvertWithDefault<eMonth>(cmbStartMonth.Text, eMonth.March);
            int days = DateTime.DaysInMonth(DateTime.Now.Year, month);
            int monthDay = Utilities.ConvertWithDefault(dstStartDay.MonthDay.Text, 1);
            dstStartDay.MonthDay.DataSource = Enumerable.Range(1, days).ToList<int>();
            dstStartDay.MonthDay.SelectedItem = monthDay;
        }

        /// <summary>
        /// Mirrors the start-month handler for the end day, with November as the fallback month; it
        /// is wired to SelectedIndexChanged rather than SelectedValueChanged.
        /// </summary>
        private void cmbEndMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            int month = (int)Utilities.ConvertWithDefault<eMonth>(cmbEndMonth.Text, eMonth.November);
            int days = DateTime.DaysInMonth(DateTime.Now.Year, month);
            int monthDay = Utilities.ConvertWithDefault(dstEndDay.MonthDay.Text, 1);
            dstEndDay.MonthDay.DataSource = Enumerable.Range(1, days).ToList<int>();
            dstEndDay.MonthDay.SelectedItem = monthDay;
        }

        /// <summary>
        /// Switches the check box label and the editability of every DST rule control together;
        /// EnableDST later reads the same Checked state to decide what to send.
        /// </summary>
        private void checkDstEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (checkDstEnabled.Checked)
            {
                checkDstEnabled.Text = "Enabled";
                cmbStartMonth.Enabled = true;
                cmbEndMonth.Enabled = true;
                dstStartDay.Enabled = true;
                dstEndDay.Enabled = true;
                dstStartTime.Enabled = true;
                dstEndTime.Enabled = true;
                dstOffset.Enabled = true;
            }
            else
            {
                checkDstEnabled.Text = "Disabled";
                cmbStartMonth.Enabled = false;
                cmbEndMonth.Enabled = false;
                dstStartDay.Enabled = false;
                dstEndDay.Enabled = false;
                dstStartTime.Enabled = false;
                dstEndTime.Enabled = false;
                dstOffset.Enabled = false;
            }
        }

        /// <summary>
        /// After the time dialog returns OK while the model says NTP is enabled, the user must
        /// confirm that NTP will be turned off; cancelling resyncs the combo box and sends nothing.
        /// </summary>
        private void buttonLocalTime_Click(object sender, EventArgs e)
        {
            Model33xx moo = mib.Model as Model33xx;


            using (EditTime dlg = new EditTime(this.mib))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    if (moo.SysTimeInfo.NTPEnabled == eSTATUS.ENABLED)
                    {
                        if (ShowMessageBox("Time source is NTP. By Setting Local Time, NTP will be disabled ", MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Asterisk) == DialogResult.OK)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            this.EnableNTP(eSTATUS.DISABLED);
                            Cursor.Current = Cursors.Default;
                        }
                        else
                        {
                            UpdateNTPStatus();
                            return;
                        }
                    }
                    // This second check stops the send when the model still reports NTP enabled
                    // after the disable attempt, for example because EnableNTP failed and showed
                    // its error.
                    if (moo.SysTimeInfo.NTPEnabled == eSTATUS.ENABLED)
                    {
                        ShowMessageBox("Cannot set Local Time when Time source is NTP", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        return;
                    }
                    DateTime localtime = dlg.LocalTime;
                    Cursor.Current = Cursors.WaitCursor;
                    var res = mib.SendDateTime(localtime);
                    Cursor.Current = Cursors.Default;
                    if ( res.HasError() )
                    {
                        ShowMessageBox(res.Message, MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                }
                // Runs after the dialog closes with any result other than the early returns, so
                // the combo box again matches the device's NTP state.
                UpdateNTPStatus();
            }
        }

        /// <summary>
        /// The role comes from the switch combo box text, and falls back to eNTPRole.NONE if it
        /// cannot be converted; as with Sync, the model's NTP state must be enabled.
        /// </summary>
        private void buttonSwitch_Click(object sender, EventArgs e)
        {
            Model33xx moo = mib.Model as Model33xx;
            if (moo.SysTimeInfo.NTPEnabled == eSTATUS.DISABLED)
            {
                ShowMessageBox("Cannot process.Time source is LOCAL", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            eNTPRole role = Utilities.ConvertWithDefault(comboBoxSwitch.Text, eNTPRole.NONE);
            Cursor.Current = Cursors.WaitCursor;
            var res = mib.SwitchToNTPServer(role);
            Cursor.Current = Cursors.Default;
            if ( res.HasError() )
            {
                ShowMessageBox(res.Message, MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns timer1, before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. It also wires the events the form's logic relies on: Load to
        /// OnLoad, the one-second timer tick, the update-delay spinner range of 4 to 10 with a
        /// default of 6, and the handlers for the month, time-source and DST check box controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxDelay = new System.Windows.Forms.TextBox();
            this.labelUpdateDelayUnit = new System.Windows.Forms.Label();
            this.buttonSync = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpdateDelay = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.checkDstEnabled = new System.Windows.Forms.CheckBox();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.primaryIpAddress = new CYMETRA.IPTextBox();
            this.ngGroup2 = new CYMETRA.NGGroup();
            this.ngGroup1 = new CYMETRA.NGGroup();
            this.comboBoxTimeSource = new System.Windows.Forms.ComboBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.labelCurrentTime = new System.Windows.Forms.Label();
            this.cmbStartMonth = new System.Windows.Forms.ComboBox();
            this.cmbEndMonth = new System.Windows.Forms.ComboBox();
            this.dstStartDay = new CYMETRA.DstDayControl();
            this.dstEndDay = new CYMETRA.DstDayControl();
            this.dstStartTime = new System.Windows.Forms.DateTimePicker();
            this.dstEndTime = new System.Windows.Forms.DateTimePicker();
            this.utcOffset = new CYMETRA.UtcOffsetControl();
            this.dstOffset = new CYMETRA.UtcOffsetControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.buttonLocalTime = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.backupIpAddress = new CYMETRA.IPTextBox();
            this.checkBoxPrimaryActive = new System.Windows.Forms.CheckBox();
            this.checkBoxBackupActive = new System.Windows.Forms.CheckBox();
            this.buttonSwitch = new System.Windows.Forms.Button();
            this.comboBoxSwitch = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpdateDelay)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.label1.Location = new System.Drawing.Point(31, 272);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Time Source";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.label14.Location = new System.Drawing.Point(281, 84);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(59, 13);
            this.label14.TabIndex = 13;
            this.label14.Text = "End Month";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.label13.Location = new System.Drawing.Point(53, 52);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(35, 13);
            this.label13.TabIndex = 9;
            this.label13.Text = "Offset";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.label12.Location = new System.Drawing.Point(281, 109);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(46, 13);
            this.label12.TabIndex = 14;
            this.label12.Text = "End day";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.label11.Location = new System.Drawing.Point(281, 134);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(52, 13);
            this.label11.TabIndex = 15;
            this.label11.Text = "End Time";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.label10.Location = new System.Drawing.Point(26, 81);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(62, 13);
            this.label10.TabIndex = 10;
            this.label10.Text = "Start Month";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.label9.Location = new System.Drawing.Point(37, 103);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(51, 13);
            this.label9.TabIndex = 11;
            this.label9.Text = "Start Day";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.label8.Location = new System.Drawing.Point(33, 129);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(55, 13);
            this.label8.TabIndex = 12;
            this.label8.Text = "Start Time";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.label6.Location = new System.Drawing.Point(48, 28);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(40, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "Control";
            // 
            // textBoxDelay
            // 
            this.textBoxDelay.Location = new System.Drawing.Point(104, 299);
            this.textBoxDelay.Name = "textBoxDelay";
            this.textBoxDelay.ReadOnly = true;
            this.textBoxDelay.Size = new System.Drawing.Size(35, 20);
            this.textBoxDelay.TabIndex = 7;
            // 
            // labelUpdateDelayUnit
            // 
            this.labelUpdateDelayUnit.AutoSize = true;
            this.labelUpdateDelayUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.labelUpdateDelayUnit.Location = new System.Drawing.Point(159, 302);
            this.labelUpdateDelayUnit.Name = "labelUpdateDelayUnit";
            this.labelUpdateDelayUnit.Size = new System.Drawing.Size(30, 13);
            this.labelUpdateDelayUnit.TabIndex = 20;
            this.labelUpdateDelayUnit.Text = "[sec]";
            // 
            // buttonSync
            // 
            this.buttonSync.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSync.Location = new System.Drawing.Point(204, 298);
            this.buttonSync.Name = "buttonSync";
            this.buttonSync.Size = new System.Drawing.Size(66, 25);
            this.buttonSync.TabIndex = 8;
            this.buttonSync.Text = "Sync";
            this.buttonSync.UseVisualStyleBackColor = true;
            this.buttonSync.Click += new System.EventHandler(this.OnSync);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.label5.Location = new System.Drawing.Point(26, 304);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "Update Delay";
            // 
            // numericUpdateDelay
            // 
            this.numericUpdateDelay.Location = new System.Drawing.Point(137, 298);
            this.numericUpdateDelay.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpdateDelay.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpdateDelay.Name = "numericUpdateDelay";
            this.numericUpdateDelay.Size = new System.Drawing.Size(18, 20);
            this.numericUpdateDelay.TabIndex = 7;
            this.numericUpdateDelay.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.numericUpdateDelay.ValueChanged += new System.EventHandler(this.numericUpdateDelay_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.label4.Location = new System.Drawing.Point(21, 331);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Primary Server";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.label3.Location = new System.Drawing.Point(53, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Offset";
            // 
            // checkDstEnabled
            // 
            this.checkDstEnabled.AutoSize = true;
            this.checkDstEnabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.checkDstEnabled.Checked = true;
            this.checkDstEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkDstEnabled.Location = new System.Drawing.Point(94, 28);
            this.checkDstEnabled.Name = "checkDstEnabled";
            this.checkDstEnabled.Size = new System.Drawing.Size(65, 17);
            this.checkDstEnabled.TabIndex = 0;
            this.checkDstEnabled.Text = "Enabled";
            this.checkDstEnabled.UseVisualStyleBackColor = false;
            this.checkDstEnabled.CheckedChanged += new System.EventHandler(this.checkDstEnabled_CheckedChanged);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(471, 395);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(59, 23);
            this.buttonRefresh.TabIndex = 19;
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.OnRefresh);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(401, 395);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(59, 23);
            this.buttonApply.TabIndex = 18;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.OnApply);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(328, 395);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(59, 23);
            this.buttonCancel.TabIndex = 17;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(255, 395);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(59, 23);
            this.buttonOK.TabIndex = 16;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.OnOK);
            // 
            // primaryIpAddress
            // 
            this.primaryIpAddress.Location = new System.Drawing.Point(105, 328);
            this.primaryIpAddress.Name = "primaryIpAddress";
            this.primaryIpAddress.Size = new System.Drawing.Size(128, 18);
            this.primaryIpAddress.TabIndex = 6;
            this.primaryIpAddress.ToolTipText = "";
            // 
            // ngGroup2
            // 
            this.ngGroup2.BackColor = System.Drawing.SystemColors.Control;
            this.ngGroup2.Highlight = false;
            this.ngGroup2.Location = new System.Drawing.Point(6, 233);
            this.ngGroup2.Name = "ngGroup2";
            this.ngGroup2.Size = new System.Drawing.Size(529, 150);
            this.ngGroup2.Small = false;
            this.ngGroup2.State = CYMETRA.CtrlState.Default;
            this.ngGroup2.TabIndex = 3;
            this.ngGroup2.Text = "Time Source";
            // 
            // ngGroup1
            // 
            this.ngGroup1.BackColor = System.Drawing.SystemColors.Control;
            this.ngGroup1.Highlight = false;
            this.ngGroup1.Location = new System.Drawing.Point(6, 3);
            this.ngGroup1.Name = "ngGroup1";
            this.ngGroup1.Size = new System.Drawing.Size(529, 232);
            this.ngGroup1.Small = false;
            this.ngGroup1.State = CYMETRA.CtrlState.Default;
            this.ngGroup1.TabIndex = 0;
            this.ngGroup1.Text = "Time Zone";
            // 
            // comboBoxTimeSource
            // 
            this.comboBoxTimeSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTimeSource.FormattingEnabled = true;
            this.comboBoxTimeSource.Location = new System.Drawing.Point(104, 267);
            this.comboBoxTimeSource.MaxDropDownItems = 3;
            this.comboBoxTimeSource.Name = "comboBoxTimeSource";
            this.comboBoxTimeSource.Size = new System.Drawing.Size(85, 21);
            this.comboBoxTimeSource.TabIndex = 4;
            this.comboBoxTimeSource.SelectedValueChanged += new System.EventHandler(this.comboBoxTimeSource_SelectedValueChanged);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // labelCurrentTime
            // 
            this.labelCurrentTime.AutoSize = true;
            this.labelCurrentTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.labelCurrentTime.Location = new System.Drawing.Point(292, 270);
            this.labelCurrentTime.Name = "labelCurrentTime";
            this.labelCurrentTime.Size = new System.Drawing.Size(22, 13);
            this.labelCurrentTime.TabIndex = 15;
            this.labelCurrentTime.Text = ".....";
            // 
            // cmbStartMonth
            // 
            this.cmbStartMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStartMonth.FormattingEnabled = true;
            this.cmbStartMonth.Location = new System.Drawing.Point(94, 78);
            this.cmbStartMonth.Name = "cmbStartMonth";
            this.cmbStartMonth.Size = new System.Drawing.Size(121, 21);
            this.cmbStartMonth.TabIndex = 2;
            this.cmbStartMonth.SelectedValueChanged += new System.EventHandler(this.cmbStartMonth_SelectedValueChanged);
            // 
            // cmbEndMonth
            // 
            this.cmbEndMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEndMonth.FormattingEnabled = true;
            this.cmbEndMonth.Location = new System.Drawing.Point(349, 79);
            this.cmbEndMonth.Name = "cmbEndMonth";
            this.cmbEndMonth.Size = new System.Drawing.Size(119, 21);
            this.cmbEndMonth.TabIndex = 5;
            this.cmbEndMonth.SelectedIndexChanged += new System.EventHandler(this.cmbEndMonth_SelectedIndexChanged);
            // 
            // dstStartDay
            // 
            this.dstStartDay.Location = new System.Drawing.Point(94, 103);
            this.dstStartDay.Name = "dstStartDay";
            this.dstStartDay.Size = new System.Drawing.Size(168, 22);
            this.dstStartDay.TabIndex = 3;
            // 
            // dstEndDay
            // 
            this.dstEndDay.Location = new System.Drawing.Point(349, 105);
            this.dstEndDay.Name = "dstEndDay";
            this.dstEndDay.Size = new System.Drawing.Size(165, 22);
            this.dstEndDay.TabIndex = 6;
            // 
            // dstStartTime
            // 
            this.dstStartTime.Cursor = System.Windows.Forms.Cursors.Cross;
            this.dstStartTime.CustomFormat = "HH:mm";
            this.dstStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dstStartTime.Location = new System.Drawing.Point(94, 129);
            this.dstStartTime.Name = "dstStartTime";
            this.dstStartTime.ShowUpDown = true;
            this.dstStartTime.Size = new System.Drawing.Size(55, 20);
            this.dstStartTime.TabIndex = 4;
            // 
            // dstEndTime
            // 
            this.dstEndTime.Cursor = System.Windows.Forms.Cursors.Cross;
            this.dstEndTime.CustomFormat = "HH:mm";
            this.dstEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dstEndTime.Location = new System.Drawing.Point(349, 132);
            this.dstEndTime.Name = "dstEndTime";
            this.dstEndTime.ShowUpDown = true;
            this.dstEndTime.Size = new System.Drawing.Size(53, 20);
            this.dstEndTime.TabIndex = 7;
            // 
            // utcOffset
            // 
            this.utcOffset.Location = new System.Drawing.Point(94, 17);
            this.utcOffset.Name = "utcOffset";
            this.utcOffset.Size = new System.Drawing.Size(100, 20);
            this.utcOffset.TabIndex = 0;
            // 
            // dstOffset
            // 
            this.dstOffset.Location = new System.Drawing.Point(94, 52);
            this.dstOffset.Name = "dstOffset";
            this.dstOffset.Size = new System.Drawing.Size(100, 20);
            this.dstOffset.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(186)))), ((int)(((byte)(206)))));
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.dstOffset);
            this.groupBox1.Controls.Add(this.checkDstEnabled);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.dstEndTime);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.dstStartTime);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.dstEndDay);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.dstStartDay);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.cmbEndMonth);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.cmbStartMonth);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Location = new System.Drawing.Point(11, 75);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(520, 156);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "DST (Daylight Saving Time)";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(186)))), ((int)(((byte)(206)))));
            this.groupBox2.Controls.Add(this.utcOffset);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new System.Drawing.Point(11, 25);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(520, 46);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "UTC (Universal Time Coordinated)";
            // 
            // buttonLocalTime
            // 
            this.buttonLocalTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonLocalTime.Location = new System.Drawing.Point(204, 264);
            this.buttonLocalTime.Name = "buttonLocalTime";
            this.buttonLocalTime.Size = new System.Drawing.Size(66, 25);
            this.buttonLocalTime.TabIndex = 5;
            this.buttonLocalTime.Text = "Edit...";
            this.buttonLocalTime.UseVisualStyleBackColor = true;
            this.buttonLocalTime.Click += new System.EventHandler(this.buttonLocalTime_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.label2.Location = new System.Drawing.Point(21, 358);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 13);
            this.label2.TabIndex = 21;
            this.label2.Text = "Backup Server";
            // 
            // backupIpAddress
            // 
            this.backupIpAddress.Location = new System.Drawing.Point(105, 355);
            this.backupIpAddress.Name = "backupIpAddress";
            this.backupIpAddress.Size = new System.Drawing.Size(128, 18);
            this.backupIpAddress.TabIndex = 22;
            this.backupIpAddress.ToolTipText = "";
            // 
            // checkBoxPrimaryActive
            // 
            this.checkBoxPrimaryActive.AutoSize = true;
            this.checkBoxPrimaryActive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.checkBoxPrimaryActive.Enabled = false;
            this.checkBoxPrimaryActive.Location = new System.Drawing.Point(236, 330);
            this.checkBoxPrimaryActive.Name = "checkBoxPrimaryActive";
            this.checkBoxPrimaryActive.Size = new System.Drawing.Size(56, 17);
            this.checkBoxPrimaryActive.TabIndex = 23;
            this.checkBoxPrimaryActive.Text = "Active";
            this.checkBoxPrimaryActive.UseVisualStyleBackColor = false;
            // 
            // checkBoxBackupActive
            // 
            this.checkBoxBackupActive.AutoSize = true;
            this.checkBoxBackupActive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.checkBoxBackupActive.Enabled = false;
            this.checkBoxBackupActive.Location = new System.Drawing.Point(236, 355);
            this.checkBoxBackupActive.Name = "checkBoxBackupActive";
            this.checkBoxBackupActive.Size = new System.Drawing.Size(56, 17);
            this.checkBoxBackupActive.TabIndex = 24;
            this.checkBoxBackupActive.Text = "Active";
            this.checkBoxBackupActive.UseVisualStyleBackColor = false;
            // 
            // buttonSwitch
            // 
            this.buttonSwitch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSwitch.Location = new System.Drawing.Point(318, 341);
            this.buttonSwitch.Name = "buttonSwitch";
            this.buttonSwitch.Size = new System.Drawing.Size(76, 25);
            this.buttonSwitch.TabIndex = 25;
            this.buttonSwitch.Text = "Switch to";
            this.buttonSwitch.UseVisualStyleBackColor = true;
            this.buttonSwitch.Click += new System.EventHandler(this.buttonSwitch_Click);
            // 
            // comboBoxSwitch
            // 
            this.comboBoxSwitch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSwitch.FormattingEnabled = true;
            this.comboBoxSwitch.Location = new System.Drawing.Point(401, 342);
            this.comboBoxSwitch.Name = "comboBoxSwitch";
            this.comboBoxSwitch.Size = new System.Drawing.Size(91, 21);
            this.comboBoxSwitch.TabIndex = 26;
            // 
            // SystemTime
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(543, 426);
            this.Controls.Add(this.comboBoxSwitch);
            this.Controls.Add(this.buttonSwitch);
            this.Controls.Add(this.checkBoxBackupActive);
            this.Controls.Add(this.checkBoxPrimaryActive);
            this.Controls.Add(this.backupIpAddress);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonLocalTime);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.labelCurrentTime);
            this.Controls.Add(this.comboBoxTimeSource);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxDelay);
            this.Controls.Add(this.labelUpdateDelayUnit);
            this.Controls.Add(this.buttonSync);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.numericUpdateDelay);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.primaryIpAddress);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.ngGroup2);
            this.Controls.Add(this.ngGroup1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SystemTime";
            this.Text = "System Time";
            this.Load += new System.EventHandler(this.OnLoad);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpdateDelay)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
