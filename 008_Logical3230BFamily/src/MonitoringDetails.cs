/*
 * Lets the user start and stop the device's binary monitoring recording and replay a recorded file
 * into the shared monitoring model. On load the form subscribes to the model's Received and
 * InfoChanged events and reads the recording state from the device. The two radio buttons send the
 * enable or disable command through the mib; enabling first asks for a target file in a save
 * dialog. The IsMonitoringEnabled flag mirrors the device state, keeps the radio handlers from
 * acting on changes the code makes itself, and blocks replay during recording. UpdateInfo fills
 * the info labels from the model, marshalled onto the UI thread when events arrive.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CYMETRA;

namespace Logical3230BFamily
{
    /// <summary>
    /// Monitoring of the cesium clock: starts and stops the binary recording (MONITOR(-1)) into a
    /// file, and replays a recorded file into the monitoring data the charts show.
    /// </summary>
    public class MonitoringDetails : AdvForm
    {
        /// <summary>
        /// Device interface used for the retrieve and send monitoring commands.
        /// </summary>
        private ICesium3230BMib mib;
        /// <summary>
        /// Monitoring model object taken from the device model; replaying a file clears and refills
        /// this same object.
        /// </summary>
        private MonitoringInfos monitor;
        /// <summary>
        /// Set only after the device accepted an enable command or reported itself enabled. The
        /// radio handlers test it before acting.
        /// </summary>
        private bool IsMonitoringEnabled;
        private System.ComponentModel.IContainer components;
        private NGGroup ngGroup1;
        private RadioButton radioEnabled;
        private RadioButton radioDisabled;
        private Label labelPeriodText;
        private NumericUpDown numericPeriod;
        private Label labelFileText;
        private Label labelFile;
        private Label labelFileSizeText;
        private Label labelFileSize;
        private Label labelStartTimeText;
        private Label labelStartTime;
        private Label labelNbMonitoringText;
        private Label labelNbMonitoring;
        private Label labelNbErrorsText;
        private Label labelNbErrors;
        private Label labelElapsedTimeText;
        private Label labelElapsedTime;
        private Button buttonRefresh;
        private Button buttonLoad;
        private Button buttonClose;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel labelStatus;

        public MonitoringDetails(ICesium3230BMib mib)
        {
            InitializeComponent();

            this.mib = mib;
            // mib.Model must be a Model3230B: with the as cast, any other type gives null and the
            // next line throws.
            Model3230B model = mib.Model as Model3230B;
            this.monitor = model.Monitoring;
            IsMonitoringEnabled = false;
            statusStrip1.BackColor = System.Drawing.Color.FromArgb(120, 156, 176);

            ApplySelmevoControlFormat(this);
        }

        #region Events
        private void OnLoad(object sender, EventArgs e)
        {
            labelStatus.Text = "Ready";
            // Both events go to the same handler, which only redraws the labels. They are removed
            // again in OnClosing.
            monitor.Received += OnMonitoringReceived;
            monitor.InfoChanged += OnMonitoringReceived;
            // Reads the device state right away, so the radios and labels start from the device
            // rather than from the designer defaults.
            OnRefresh(sender, e);
        }

        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the window does not stop the recording; it only detaches the handlers.
            monitor.Received -= OnMonitoringReceived;
            monitor.InfoChanged -= OnMonitoringReceived;
        }

        /// <summary>
        /// Reads the recording state from the device and shows it.
        /// </summary>
        private void OnRefresh(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            CmdResult result = mib.RetrieveMonitoring();
            Cursor.Current = Cursors.Default;
            // On error the message is shown, but the form still redraws from whatever Enabled
            // value the model holds.
            if (result.HasError())
            {
                AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The flag is set before the radios change. The CheckedChanged events raised by the
            // next two lines then reach OnEnabled or OnDisabled, which see matching state and
            // return without sending a command.
            IsMonitoringEnabled = monitor.Enabled;
            radioEnabled.Checked = IsMonitoringEnabled;
            radioDisabled.Checked = !IsMonitoringEnabled;
            // The period can be edited only while not recording, because it is sent only with the
            // enable command.
            numericPeriod.Enabled = !IsMonitoringEnabled;
            UpdateInfo();
        }

        /// <summary>
        /// A cancelled save dialog or a refused command puts the radio back to Disabled.
        /// </summary>
        private void OnEnabled(object sender, EventArgs e)
        {
            // CheckedChanged fires for unchecking as well as checking. This returns on the uncheck
            // event and when the flag is already set, for example when OnRefresh checks the radio.
            if (IsMonitoringEnabled || !radioEnabled.Checked)
                return;

            string filePath = string.Empty;
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.CheckFileExists = false;
                dialog.CheckPathExists = true;
                dialog.RestoreDirectory = true;
                dialog.DefaultExt = "bin";
                dialog.FileName = "CYMETRACesiumLog.bin";
                dialog.Filter = "bin files (*.bin)|*.bin";
                dialog.FilterIndex = 0;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    filePath = dialog.FileName;
                }
            }

            // An empty path means the dialog was cancelled.
            if (filePath.Length == 0)
            {
                // This raises OnDisabled, which returns because the flag is still false, so no
                // stop command is sent.
                radioDisabled.Checked = true;
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            // The cast to int keeps the whole value, since the control allows 1 to 3600 with no
            // decimal places.
            CmdResult result = mib.SendMonitoring(true, (int)numericPeriod.Value, filePath);
            Cursor.Current = Cursors.Default;
            if (result.HasError())
            {
                radioDisabled.Checked = true;
                AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Local state moves to recording only after the device accepted the command.
            IsMonitoringEnabled = true;
            numericPeriod.Enabled = false;
            labelStatus.Text = "Monitoring in progress...";
            UpdateInfo();
        }

        private void OnDisabled(object sender, EventArgs e)
        {
            // Mirrors the guard in OnEnabled. It ignores the uncheck event and the programmatic
            // check made when the state is already disabled.
            if (!IsMonitoringEnabled || !radioDisabled.Checked)
                return;

            Cursor.Current = Cursors.WaitCursor;
            // For a stop request the period and path arguments are 1 and empty.
            CmdResult result = mib.SendMonitoring(false, 1, string.Empty);
            Cursor.Current = Cursors.Default;
            if (result.HasError())
            {
                AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The form treats recording as stopped whether or not the command succeeded. Refresh
            // reads the real device state again.
            IsMonitoringEnabled = false;
            numericPeriod.Enabled = true;
            labelStatus.Text = "Ready";
            UpdateInfo();
        }

        /// <summary>
        /// Replays a recorded file: the stored measures are replaced by the file's frames, so the
        /// charts show the recording. Refused while recording, since it clears the measures.
        /// </summary>
        private void OnLoadFile(object sender, EventArgs e)
        {
            // The replay below clears the model, so it is refused while recording feeds that
            // model.
            if (IsMonitoringEnabled)
            {
                ShowMessageBox("Cannot load file while processing monitoring", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            string filePath = string.Empty;
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.CheckFileExists = true;
                dialog.CheckPathExists = true;
                dialog.Multiselect = false;
                dialog.RestoreDirectory = true;
                dialog.DefaultExt = "bin";
                dialog.Filter = "bin files (*.bin)|*.bin";
                dialog.FilterIndex = 0;
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                filePath = dialog.FileName;
            }

            labelStatus.Text = "Loading Monitoring file, please wait...";
            Cursor.Current = Cursors.WaitCursor;
            BinaryMonitoringReader reader = new BinaryMonitoringReader(debugLog);
            // Read returns false for a file it cannot parse; nothing in the model has been touched
            // yet at that point.
            bool loaded = reader.Read(filePath);
            if (loaded)
            {
                // The model is cleared only after a successful read, so an invalid file leaves the
                // current data as it was.
                monitor.Clear();
                monitor.Period = reader.Period;
                monitor.StartTime = reader.TimeStamp;
                for (int i = 0; i < reader.GetNumberOfPacket(); i++)
                {
                    monitor.AddData(reader.GetPacket(i));
                }
            }
            // The cursor is restored on both the success and the failure path before any message
            // box appears.
            Cursor.Current = Cursors.Default;

            if (!loaded)
            {
                labelStatus.Text = "Ready";
                ShowMessageBox("Invalid monitoring file", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            labelStatus.Text = "Loading Monitoring file completed";
            labelFile.Text = Path.GetFileName(filePath);
            // Size and start time come from the replayed file itself, not from the model's
            // recording path that UpdateInfo uses.
            labelFileSize.Text = FormatSize(reader.GetFileSize());
            labelStartTime.Text = Utilities.Format("{0} {1}", monitor.StartTime.ToLongDateString(), monitor.StartTime.ToLongTimeString());
            labelNbMonitoring.Text = monitor.NbMonitoring.ToString(CultureInfo.InvariantCulture);
            labelNbErrors.Text = monitor.NbErrors.ToString(CultureInfo.InvariantCulture);
            // Elapsed time is sample count times period. For example, 120 samples at a 30 s period
            // give 3600 s, shown as "01h 00:00".
            labelElapsedTime.Text = FormatDuration(TimeSpan.FromSeconds((double)monitor.NbMonitoring * monitor.Period));
        }

        private void OnClose(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Monitoring events arrive on the comm thread; the labels are updated on the UI thread.
        /// </summary>
        private void OnMonitoringReceived(object sender, MonitoringEventArgs e)
        {
            // Events can arrive after the form is closed or before its handle exists; BeginInvoke
            // needs a handle.
            if (IsDisposed || !IsHandleCreated)
                return;
            try
            {
                // BeginInvoke queues the redraw and returns, so the sending thread does not wait
                // for the UI.
                BeginInvoke((MethodInvoker)(() => { UpdateInfo(); }));
            }
            catch (Exception ex)
            {
                // The handle can be destroyed between the check and the call. The exception is
                // logged instead of being thrown back into the event sender.
                AddDebugLog(ex.Message, Environment.StackTrace);
            }
        }
        #endregion

        private void UpdateInfo()
        {
            // A queued redraw can run after the form has been disposed.
            if (IsDisposed)
                return;

            string filePath = monitor.GetMonitoringFilePath();
            // Without a recording path the file labels show dashes, but the counters below are
            // still updated.
            if (string.IsNullOrEmpty(filePath))
            {
                labelFile.Text = "-";
                labelFileSize.Text = "-";
                labelStartTime.Text = "-";
            }
            else
            {
                labelFile.Text = Path.GetFileName(filePath);
                labelFileSize.Text = FormatSize(monitor.GetFileSize());
                labelStartTime.Text = Utilities.Format("{0} {1}", monitor.StartTime.ToLongDateString(), monitor.StartTime.ToLongTimeString());
            }
            labelNbMonitoring.Text = monitor.NbMonitoring.ToString(CultureInfo.InvariantCulture);
            labelNbErrors.Text = monitor.NbErrors.ToString(CultureInfo.InvariantCulture);
            labelElapsedTime.Text = FormatDuration(monitor.ElapsedTime);
        }

        /// <summary>
        /// 1023 gives "1023 bytes", 1536 gives "1 Kb", 3670016 gives "3.5 Mb".
        /// </summary>
        private static string FormatSize(long size)
        {
            if (size < 1024)
                return size.ToString(CultureInfo.InvariantCulture) + " bytes";
            // Kb values use integer division and truncate. For example, 2047 gives "1 Kb" and
            // 1048575 gives "1023 Kb".
            if (size < 1024 * 1024)
                return (size / 1024).ToString(CultureInfo.InvariantCulture) + " Kb";
            // Mb values keep up to three decimals with a dot, whatever the user's culture.
            return (1.0 * size / (1024 * 1024)).ToString("0.###", CultureInfo.InvariantCulture) + " Mb";
        }

        /// <summary>
        /// Whole days are shown separately, and hours only when nonzero. For example, 1 day 2 h 3
        /// min 4 s gives "1 day(s), 02h 03:04", and 5 min 7 s gives "05:07".
        /// </summary>
        private static string FormatDuration(TimeSpan span)
        {
            if (span.Days >= 1)
                return Utilities.Format("{0} day(s), {1:D2}h {2:D2}:{3:D2}", span.Days, span.Hours, span.Minutes, span.Seconds);
            if (span.Hours > 0)
                return Utilities.Format("{0:D2}h {1:D2}:{2:D2}", span.Hours, span.Minutes, span.Seconds);
            return Utilities.Format("{0:D2}:{1:D2}", span.Minutes, span.Seconds);
        }

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates an auto-sized label with the shared panel background at the given position. It
        /// is used for every caption and value label.
        /// </summary>
        private Label NewLabel(string name, string text, int x, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            label.Location = new System.Drawing.Point(x, y);
            label.Name = name;
            label.Text = text;
            return label;
        }

        /// <summary>
        /// Builds the layout and attaches the handlers. radioDisabled is checked before OnDisabled
        /// is attached, so construction sends no command. OnLoad and OnClosing are hooked to Load
        /// and FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            this.ngGroup1 = new CYMETRA.NGGroup();
            this.radioEnabled = new System.Windows.Forms.RadioButton();
            this.radioDisabled = new System.Windows.Forms.RadioButton();
            this.numericPeriod = new System.Windows.Forms.NumericUpDown();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.buttonLoad = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.labelStatus = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.numericPeriod)).BeginInit();
            this.SuspendLayout();
            // 
            // radioEnabled / radioDisabled
            // 
            this.radioEnabled.AutoSize = true;
            this.radioEnabled.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.radioEnabled.Location = new System.Drawing.Point(30, 40);
            this.radioEnabled.Name = "radioEnabled";
            this.radioEnabled.Text = "Enabled";
            this.radioEnabled.CheckedChanged += new System.EventHandler(this.OnEnabled);
            this.radioDisabled.AutoSize = true;
            this.radioDisabled.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.radioDisabled.Checked = true;
            this.radioDisabled.Location = new System.Drawing.Point(130, 40);
            this.radioDisabled.Name = "radioDisabled";
            this.radioDisabled.Text = "Disabled";
            this.radioDisabled.CheckedChanged += new System.EventHandler(this.OnDisabled);
            // 
            // numericPeriod
            // 
            this.labelPeriodText = NewLabel("labelPeriodText", "Period [s]", 30, 70);
            this.numericPeriod.Location = new System.Drawing.Point(180, 68);
            this.numericPeriod.Minimum = new decimal(1);
            this.numericPeriod.Maximum = new decimal(3600);
            this.numericPeriod.Value = new decimal(1);
            this.numericPeriod.Name = "numericPeriod";
            this.numericPeriod.Size = new System.Drawing.Size(80, 20);
            // 
            // info labels
            // 
            this.labelFileText = NewLabel("labelFileText", "File", 30, 100);
            this.labelFile = NewLabel("labelFile", "-", 180, 100);
            this.labelFileSizeText = NewLabel("labelFileSizeText", "File Size", 30, 122);
            this.labelFileSize = NewLabel("labelFileSize", "-", 180, 122);
            this.labelStartTimeText = NewLabel("labelStartTimeText", "Start Time", 30, 144);
            this.labelStartTime = NewLabel("labelStartTime", "-", 180, 144);
            this.labelNbMonitoringText = NewLabel("labelNbMonitoringText", "Nb of Monitoring", 30, 166);
            this.labelNbMonitoring = NewLabel("labelNbMonitoring", "0", 180, 166);
            this.labelNbErrorsText = NewLabel("labelNbErrorsText", "Nb of Errors", 30, 188);
            this.labelNbErrors = NewLabel("labelNbErrors", "0", 180, 188);
            this.labelElapsedTimeText = NewLabel("labelElapsedTimeText", "Elapsed Time", 30, 210);
            this.labelElapsedTime = NewLabel("labelElapsedTime", "-", 180, 210);
            // 
            // ngGroup1
            // 
            this.ngGroup1.BackColor = System.Drawing.SystemColors.Control;
            this.ngGroup1.Highlight = false;
            this.ngGroup1.Location = new System.Drawing.Point(12, 12);
            this.ngGroup1.Name = "ngGroup1";
            this.ngGroup1.Size = new System.Drawing.Size(420, 226);
            this.ngGroup1.Small = false;
            this.ngGroup1.State = CYMETRA.CtrlState.Connected;
            this.ngGroup1.Text = "Monitoring";
            // 
            // buttons
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(13, 248);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(100, 23);
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.OnRefresh);
            this.buttonLoad.Location = new System.Drawing.Point(123, 248);
            this.buttonLoad.Name = "buttonLoad";
            this.buttonLoad.Size = new System.Drawing.Size(100, 23);
            this.buttonLoad.Text = "Load File...";
            this.buttonLoad.UseVisualStyleBackColor = true;
            this.buttonLoad.Click += new System.EventHandler(this.OnLoadFile);
            this.buttonClose.Location = new System.Drawing.Point(332, 248);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(100, 23);
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.OnClose);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.labelStatus });
            this.statusStrip1.Name = "statusStrip1";
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Text = "Ready";
            // 
            // MonitoringDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 306);
            this.Controls.Add(this.radioEnabled);
            this.Controls.Add(this.radioDisabled);
            this.Controls.Add(this.labelPeriodText);
            this.Controls.Add(this.numericPeriod);
            this.Controls.Add(this.labelFileText);
            this.Controls.Add(this.labelFile);
            this.Controls.Add(this.labelFileSizeText);
            this.Controls.Add(this.labelFileSize);
            this.Controls.Add(this.labelStartTimeText);
            this.Controls.Add(this.labelStartTime);
            this.Controls.Add(this.labelNbMonitoringText);
            this.Controls.Add(this.labelNbMonitoring);
            this.Controls.Add(this.labelNbErrorsText);
            this.Controls.Add(this.labelNbErrors);
            this.Controls.Add(this.labelElapsedTimeText);
            this.Controls.Add(this.labelElapsedTime);
            this.Controls.Add(this.ngGroup1);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.buttonLoad);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "MonitoringDetails";
            this.Text = "Monitoring Details";
            this.Load += new System.EventHandler(this.OnLoad);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            ((System.ComponentModel.ISupportInitialize)(this.numericPeriod)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
