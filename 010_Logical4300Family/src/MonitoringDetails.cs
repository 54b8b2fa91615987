/*
 * Dialog that starts and stops the 4300's binary monitoring and replays a recorded file. Clicks on
 * the radio buttons go through OnEnabled and OnDisabled to StartMonitoring and StopMonitoring,
 * which call mib.SendMonitoring and then set IsMonitoringEnabled, the field that guards the
 * handlers and the load button. While the window is open it listens to the static MonitoringInfos
 * events and refreshes its counters on the window's thread. LoadFile clears the model's monitoring
 * data, refills it packet by packet from a BinaryMonitoringReader and then calls SetFileLoaded.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using CYMETRA;

namespace Logical4300Family
{
    /// <summary>
    /// Monitoring window of the 4300: starts/stops the binary monitoring ($M packets recorded to
    /// a file by BinaryMonitoringWriter), shows its counters, and loads a recorded file back
    /// (BinaryMonitoringReader to Monitoring.AddData) for the graphs.
    /// </summary>
    public class MonitoringDetails : AdvForm
    {
        private IHoldover4300Mib mib;
        /// <summary>
        /// The window's own view of whether a session runs: taken from Monitoring.Enabled in
        /// OnRefresh, set true after a successful start and false after any stop, even one the
        /// device refused.
        /// </summary>
        private bool IsMonitoringEnabled;

        private delegate void DelOnMonitoringInfo(object sender, MonitoringEventArgs e);
        /// <summary>
        /// Kept as a field so that BeginInvoke can post OnMonitoringInfo back onto the window's
        /// thread.
        /// </summary>
        private DelOnMonitoringInfo dOnMonitoringInfo;

        public MonitoringDetails(IHoldover4300Mib mib)
        {
            InitializeComponent();

            this.mib = mib;
            IsMonitoringEnabled = false;
            dOnMonitoringInfo = new DelOnMonitoringInfo(OnMonitoringInfo);

            buttonLoad.ForeColor = TextColor;
            buttonClose.ForeColor = TextColor;
            buttonLoad.BackColor = DarkBackColor;
            buttonClose.BackColor = DarkBackColor;
            statusStrip1.BackColor = Color.FromArgb(120, 156, 176);
        }

        /// <summary>
        /// Read through the model on each access, not cached.
        /// </summary>
        private MonitoringInfos Monitoring
        {
            get { return (mib.Model as Model4300).Monitoring; }
        }

        #region Event handlers
        private void OnLoad(object sender, EventArgs e)
        {
            labelStatus.Text = "Ready";
            // Selects the stored period; if it is not 1, 10 or 60, nothing is selected and the
            // first item, 1 s, is used.
            comboPeriod.SelectedItem = Monitoring.Period.ToString(CultureInfo.InvariantCulture);
            if (comboPeriod.SelectedIndex < 0)
                comboPeriod.SelectedIndex = 0;

            // Runs before the event handlers are attached, so the first counter values come from
            // the model and not from an event.
            OnRefresh(sender, e);
            DisplaySerialNumber(mib.Model);

            // The events are static, so the handlers are removed again in OnClosing; one handler
            // serves all three because they share MonitoringEventArgs.
            MonitoringInfos.Received += new MonitoringReceivedEventHandler(OnMonitoringInfo);
            MonitoringInfos.InfoChanged += new MonitoringInfoChangedEventHandler(OnMonitoringInfo);
            MonitoringInfos.AllMeasureCleared += new MonitoringAllMeasuresClearedEventHandler(OnMonitoringInfo);
        }

        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the window does not stop the monitoring on the device.
            MonitoringInfos.Received -= new MonitoringReceivedEventHandler(OnMonitoringInfo);
            // Removing through a new delegate works because delegates compare equal by target and
            // method.
            MonitoringInfos.InfoChanged -= new MonitoringInfoChangedEventHandler(OnMonitoringInfo);
            MonitoringInfos.AllMeasureCleared -= new MonitoringAllMeasuresClearedEventHandler(OnMonitoringInfo);
        }

        /// <summary>
        /// Reads the monitoring state from the device unless a local session is running.
        /// </summary>
        private void OnRefresh(object sender, EventArgs e)
        {
            // A running local session already knows its state, so the device is queried only when
            // none runs; the answer sets Monitoring.Enabled through the mib.
            if (!Monitoring.Enabled)
            {
                Cursor.Current = Cursors.WaitCursor;
                mib.RetrieveMonitoring();
                Cursor.Current = Cursors.Default;
            }

            IsMonitoringEnabled = Monitoring.Enabled;
            radioEnabled.Checked = IsMonitoringEnabled;
            radioDisabled.Checked = !IsMonitoringEnabled;
            // The period can be changed only while no session runs.
            comboPeriod.Enabled = !IsMonitoringEnabled;
            UpdateLabels(Monitoring.NbMonitoring, Monitoring.NbErrors, Monitoring.ElapsedTime);
        }

        private void OnEnabled(object sender, EventArgs e)
        {
            // Click also fires on a button that is already checked; the guard skips a repeated
            // click and a session that is already running.
            if (IsMonitoringEnabled || !radioEnabled.Checked)
                return;

            string filePath = string.Empty;
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.CheckFileExists = false;
                dialog.CheckPathExists = true;
                dialog.RestoreDirectory = true;
                dialog.DefaultExt = "bin";
                dialog.FileName = "CYMETRA4300Log.bin";
                dialog.Filter = "bin files (*.bin)|*.bin";
                if (dialog.ShowDialog() == DialogResult.OK)
                    filePath = dialog.FileName;
            }

            // Cancelled dialog: the selection returns to Disabled and nothing is sent.
            if (filePath.Length == 0)
            {
                radioDisabled.Checked = true;
                return;
            }

            StartMonitoring(filePath);
        }

        private void OnDisabled(object sender, EventArgs e)
        {
            if (!IsMonitoringEnabled || !radioDisabled.Checked)
                return;

            if (ShowMessageBox("Are you sure to stop monitoring ?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
            {
                // Declining restores the Enabled selection, and the session continues.
                radioEnabled.Checked = true;
                return;
            }

            StopMonitoring();
        }

        private void OnLoadFile(object sender, EventArgs e)
        {
            // Refused during a session because LoadFile clears the monitoring data that the
            // session is filling.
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
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                filePath = dialog.FileName;
            }

            if (!LoadFile(filePath))
                ShowMessageBox("Cannot load monitoring file " + Path.GetFileName(filePath), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void OnCloseButton(object sender, EventArgs e)
        {
            Close();
        }

        private void OnMonitoringInfo(object sender, MonitoringEventArgs e)
        {
            // Events can arrive on another thread and after the window is gone: a disposed form is
            // skipped, and a call from another thread is posted again through BeginInvoke without
            // waiting.
            if (this.IsDisposed)
                return;
            if (this.InvokeRequired)
            {
                BeginInvoke(dOnMonitoringInfo, new object[] { sender, e });
                return;
            }
            UpdateLabels(e.NbMonitoring, e.NbErrors, e.ElapsedTime);
        }
        #endregion

        #region Monitoring
        /// <summary>
        /// Starts the monitoring into the given file with the selected period.
        /// </summary>
        public bool StartMonitoring(string filePath)
        {
            int period;
            // A missing or non-numeric selection falls back to 1 s.
            if (!MibConvert.ConvertToInt((string)comboPeriod.SelectedItem, out period))
                period = 1;

            string error;
            Cursor.Current = Cursors.WaitCursor;
            CmdResult result = mib.SendMonitoring(true, period, filePath, out error);
            Cursor.Current = Cursors.Default;
            if (result.HasError())
            {
                // On failure the radio returns to Disabled and the device error is shown, joined
                // with the local error text when there is one.
                radioDisabled.Checked = true;
                if (!string.IsNullOrEmpty(error))
                    ShowMessageBox(result.Message + ", " + error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            IsMonitoringEnabled = true;
            comboPeriod.Enabled = false;
            labelFile.Text = Path.GetFileName(filePath);
            labelStartTime.Text = Monitoring.StartTime.ToString(CultureInfo.CurrentCulture);
            labelStatus.Text = "Monitoring in progress...";
            // The counters restart from zero for the new session.
            UpdateLabels(0, 0, new TimeSpan());
            return true;
        }

        /// <summary>
        /// Stops the monitoring on the device and closes the file.
        /// </summary>
        public void StopMonitoring()
        {
            string error;
            Cursor.Current = Cursors.WaitCursor;
            // The period passed here is 1; SendMonitoring stops local recording before the device
            // is asked, so the window resets even when the device refused.
            CmdResult result = mib.SendMonitoring(false, 1, string.Empty, out error);
            Cursor.Current = Cursors.Default;
            if (result.HasError())
                ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);

            IsMonitoringEnabled = false;
            comboPeriod.Enabled = true;
            labelStatus.Text = "Ready";
        }

        /// <summary>
        /// Loads a recorded monitoring file: each 59-byte packet is added to the monitoring data,
        /// then the graphs are told the file is loaded.
        /// </summary>
        public bool LoadFile(string filePath)
        {
            BinaryMonitoringReader reader = new BinaryMonitoringReader(debugLog);
            labelStatus.Text = "Loading Monitoring file, please wait...";
            if (!reader.Read(filePath))
            {
                labelStatus.Text = "Ready";
                return false;
            }

            // Earlier data is cleared only after the file was read successfully, so a failed load
            // keeps what was shown.
            Monitoring.Clear();
            int nb = reader.GetNumberOfPacket();
            for (int i = 0; i < nb; i++)
            {
                Monitoring.AddData(reader.GetPacket(i));
            }
            Monitoring.SetFileLoaded();

            labelFile.Text = Path.GetFileName(filePath);
            labelFileSize.Text = reader.GetFileSize().ToString(CultureInfo.InvariantCulture) + " bytes";
            labelStartTime.Text = "-";
            // Elapsed time is the packet count times the current Monitoring.Period in seconds:
            // 3600 packets at 10 s give 36000 s, shown as 10h 00:00.
            UpdateLabels(Monitoring.NbMonitoring, Monitoring.NbErrors, new TimeSpan(0, 0, nb * Monitoring.Period));
            labelStatus.Text = "Loading Monitoring file completed";
            return true;
        }

        private void UpdateLabels(int nbMonitoring, int nbErrors, TimeSpan elapsed)
        {
            labelNbMonitoring.Text = nbMonitoring.ToString(CultureInfo.InvariantCulture);
            labelNbErrors.Text = nbErrors.ToString(CultureInfo.InvariantCulture);
            // Hours come from TotalHours, so they keep counting past one day: 26 h 5 min 3 s shows
            // as 26h 05:03.
            labelElapsedTime.Text = string.Format(CultureInfo.InvariantCulture, "{0:D2}h {1:D2}:{2:D2}",
                (int)elapsed.TotalHours, elapsed.Minutes, elapsed.Seconds);
            // The file size is read from the recording only while a session runs; after LoadFile
            // the label keeps the size set there.
            if (IsMonitoringEnabled)
            {
                long size = Monitoring.GetFileSize();
                labelFileSize.Text = size.ToString(CultureInfo.InvariantCulture) + " bytes";
            }
        }
        #endregion

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ngGroupState = new CYMETRA.NGGroup();
            this.radioEnabled = new System.Windows.Forms.RadioButton();
            this.radioDisabled = new System.Windows.Forms.RadioButton();
            this.labelPeriodTitle = new System.Windows.Forms.Label();
            this.comboPeriod = new System.Windows.Forms.ComboBox();
            this.ngGroupInfo = new CYMETRA.NGGroup();
            this.labelFileTitle = new System.Windows.Forms.Label();
            this.labelFile = new System.Windows.Forms.Label();
            this.labelFileSizeTitle = new System.Windows.Forms.Label();
            this.labelFileSize = new System.Windows.Forms.Label();
            this.labelStartTimeTitle = new System.Windows.Forms.Label();
            this.labelStartTime = new System.Windows.Forms.Label();
            this.labelElapsedTimeTitle = new System.Windows.Forms.Label();
            this.labelElapsedTime = new System.Windows.Forms.Label();
            this.labelNbMonitoringTitle = new System.Windows.Forms.Label();
            this.labelNbMonitoring = new System.Windows.Forms.Label();
            this.labelNbErrorsTitle = new System.Windows.Forms.Label();
            this.labelNbErrors = new System.Windows.Forms.Label();
            this.buttonLoad = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.labelStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ngGroupState
            // 
            this.ngGroupState.Highlight = false;
            this.ngGroupState.Location = new System.Drawing.Point(12, 12);
            this.ngGroupState.Name = "ngGroupState";
            this.ngGroupState.Size = new System.Drawing.Size(360, 70);
            this.ngGroupState.Small = false;
            this.ngGroupState.State = CYMETRA.CtrlState.Default;
            this.ngGroupState.TabIndex = 0;
            this.ngGroupState.Text = "Monitoring";
            // 
            // radioEnabled
            // 
            this.radioEnabled.Location = new System.Drawing.Point(30, 44);
            this.radioEnabled.Name = "radioEnabled";
            this.radioEnabled.Size = new System.Drawing.Size(75, 20);
            this.radioEnabled.TabIndex = 1;
            this.radioEnabled.Text = "Enabled";
            this.radioEnabled.Click += new System.EventHandler(this.OnEnabled);
            // 
            // radioDisabled
            // 
            this.radioDisabled.Location = new System.Drawing.Point(110, 44);
            this.radioDisabled.Name = "radioDisabled";
            this.radioDisabled.Size = new System.Drawing.Size(80, 20);
            this.radioDisabled.TabIndex = 2;
            this.radioDisabled.Text = "Disabled";
            this.radioDisabled.Click += new System.EventHandler(this.OnDisabled);
            // 
            // labelPeriodTitle
            // 
            this.labelPeriodTitle.Location = new System.Drawing.Point(205, 46);
            this.labelPeriodTitle.Size = new System.Drawing.Size(60, 16);
            this.labelPeriodTitle.Name = "labelPeriodTitle";
            this.labelPeriodTitle.Text = "Period (s)";
            // 
            // comboPeriod
            // 
            this.comboPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPeriod.Items.AddRange(new object[] { "1", "10", "60" });
            this.comboPeriod.Location = new System.Drawing.Point(270, 43);
            this.comboPeriod.Name = "comboPeriod";
            this.comboPeriod.Size = new System.Drawing.Size(80, 21);
            this.comboPeriod.TabIndex = 3;
            // 
            // ngGroupInfo
            // 
            this.ngGroupInfo.Highlight = false;
            this.ngGroupInfo.Location = new System.Drawing.Point(12, 90);
            this.ngGroupInfo.Name = "ngGroupInfo";
            this.ngGroupInfo.Size = new System.Drawing.Size(360, 170);
            this.ngGroupInfo.Small = false;
            this.ngGroupInfo.State = CYMETRA.CtrlState.Default;
            this.ngGroupInfo.TabIndex = 4;
            this.ngGroupInfo.Text = "Information";
            // 
            // info labels
            // 
            SetInfoLabels(this.labelFileTitle, "File", this.labelFile, 120);
            SetInfoLabels(this.labelFileSizeTitle, "File Size", this.labelFileSize, 142);
            SetInfoLabels(this.labelStartTimeTitle, "Start Time", this.labelStartTime, 164);
            SetInfoLabels(this.labelElapsedTimeTitle, "Elapsed Time", this.labelElapsedTime, 186);
            SetInfoLabels(this.labelNbMonitoringTitle, "Nb Monitoring", this.labelNbMonitoring, 208);
            SetInfoLabels(this.labelNbErrorsTitle, "Nb Errors", this.labelNbErrors, 230);
            // 
            // buttonLoad
            // 
            this.buttonLoad.Location = new System.Drawing.Point(12, 270);
            this.buttonLoad.Name = "buttonLoad";
            this.buttonLoad.Size = new System.Drawing.Size(110, 23);
            this.buttonLoad.TabIndex = 5;
            this.buttonLoad.Text = "Load File...";
            this.buttonLoad.Click += new System.EventHandler(this.OnLoadFile);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(297, 270);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 6;
            this.buttonClose.Text = "Close";
            this.buttonClose.Click += new System.EventHandler(this.OnCloseButton);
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
            this.ClientSize = new System.Drawing.Size(384, 325);
            this.Controls.Add(this.radioEnabled);
            this.Controls.Add(this.radioDisabled);
            this.Controls.Add(this.labelPeriodTitle);
            this.Controls.Add(this.comboPeriod);
            this.Controls.Add(this.ngGroupState);
            this.Controls.Add(this.labelFileTitle);
            this.Controls.Add(this.labelFile);
            this.Controls.Add(this.labelFileSizeTitle);
            this.Controls.Add(this.labelFileSize);
            this.Controls.Add(this.labelStartTimeTitle);
            this.Controls.Add(this.labelStartTime);
            this.Controls.Add(this.labelElapsedTimeTitle);
            this.Controls.Add(this.labelElapsedTime);
            this.Controls.Add(this.labelNbMonitoringTitle);
            this.Controls.Add(this.labelNbMonitoring);
            this.Controls.Add(this.labelNbErrorsTitle);
            this.Controls.Add(this.labelNbErrors);
            this.Controls.Add(this.ngGroupInfo);
            this.Controls.Add(this.buttonLoad);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "MonitoringDetails";
            this.Text = "Monitoring";
            this.Load += new System.EventHandler(this.OnLoad);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Places a title at x 30 and its value at x 150 on the same row y; the value shows - until
        /// it is filled.
        /// </summary>
        private static void SetInfoLabels(Label title, string text, Label value, int y)
        {
            title.AutoSize = true;
            title.Location = new System.Drawing.Point(30, y);
            title.Text = text;
            value.AutoSize = true;
            value.Location = new System.Drawing.Point(150, y);
            value.Text = "-";
        }

        private System.ComponentModel.IContainer components;
        private NGGroup ngGroupState;
        private RadioButton radioEnabled;
        private RadioButton radioDisabled;
        private Label labelPeriodTitle;
        /// <summary>
        /// Offers 1, 10 and 60 seconds as drop-down-only items, so SelectedItem is one of these
        /// strings or null.
        /// </summary>
        private ComboBox comboPeriod;
        private NGGroup ngGroupInfo;
        private Label labelFileTitle;
        private Label labelFile;
        private Label labelFileSizeTitle;
        private Label labelFileSize;
        private Label labelStartTimeTitle;
        private Label labelStartTime;
        private Label labelElapsedTimeTitle;
        private Label labelElapsedTime;
        private Label labelNbMonitoringTitle;
        private Label labelNbMonitoring;
        private Label labelNbErrorsTitle;
        private Label labelNbErrors;
        private Button buttonLoad;
        private Button buttonClose;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel labelStatus;
        #endregion
    }
}
