/*
 * Drives a device monitoring session from a dialog: it starts or stops recording to a chosen .bin
 * file, replays a saved file, and opens the live or archive telemetry windows. Control enters
 * through the designer-wired radio, menu, load and close handlers; the device is reached through
 * mib, and all state is read from mib.Model cast to Model33xx. While recording, the model's
 * NextMonitoring and InfoChanged events call back, possibly off the UI thread, and are marshalled
 * with BeginInvoke or Invoke before labels change. Subscriptions are added in OnEnabled and
 * OnRefresh and removed in OnDisabled and OnClosing, so each add needs a matching remove or
 * handlers run twice. IsMonitoringEnabled, m_Updating and _cancelLoadingFile are the state the
 * handlers share.
 */
using CYMETRA;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace Logical3300Family
{
    public partial class MonitoringDetails : AdvForm
    {
        /// <summary>
        /// Device access object; every model read goes through mib.Model cast to Model33xx.
        /// </summary>
        private ITorvalix33xxMib mib;
        /// <summary>
        /// Guards OnEnabled and OnDisabled against repeat clicks and mirrors whether this form
        /// holds the live event subscriptions.
        /// </summary>
        private bool IsMonitoringEnabled;
        /// <summary>
        /// Registry of child telemetry windows keyed by the hash of an eWindowOpticalCesiumKey
        /// value, so at most one live and one archive window exist per key.
        /// </summary>
        private IListWindow listWindow;
        /// <summary>
        /// Appended to the title and passed on to each telemetry window it opens.
        /// </summary>
        private string elementName;
        /// <summary>
        /// Set by the Close button and polled once per line by LoadFile, so a replay stops after
        /// the current line.
        /// </summary>
        private bool _cancelLoadingFile;
        /// <summary>
        /// Re-entrancy flag for OnMonitoringLoaded; while true, further loaded events are dropped
        /// rather than queued. NotifyStartFile clears it.
        /// </summary>
        private bool m_Updating = false;

        public MonitoringDetails(ITorvalix33xxMib mib, string elementName)
        {
            this.mib = mib;
            this.elementName = elementName;
            // Must run before the Text and statusStrip1 lines, because those members are created
            // here.
            InitializeComponent();
            listWindow = new ListWindow(5);
            // A null or empty name leaves the title as "Monitoring"; the name "X" gives
            // "Monitoring [X]".
            if (!string.IsNullOrEmpty(elementName))
                this.Text += " [" + elementName + "]";
            IsMonitoringEnabled = false;
            statusStrip1.BackColor = Color.FromArgb(120, 156, 176);
            ApplySelmevoControlFormat(this);
        }

        /// <summary>
        /// Handler for the model's NextMonitoring event while recording. BeginInvoke queues the
        /// update on the UI thread without blocking the raiser; failures such as a missing window
        /// handle after the form closes are swallowed.
        /// </summary>
        private void OnMonitoringReceived()
        {
            try
            {
                BeginInvoke((MethodInvoker)(() =>
                {
                    UpdateNewMonitor();
                }));
            }
            catch (Win32Exception) { }
            catch (Exception) { }
        }

        /// <summary>
        /// Handler for NextMonitoring during a file replay. If an update is already running, the
        /// event is ignored; the finally block resets the flag even when MonitoringProcessed
        /// throws, so later events are not blocked for good.
        /// </summary>
        private void OnMonitoringLoaded()
        {
            if (m_Updating == true) return;
            try
            {
                if (this.IsDisposed) return;
                // Without a created handle, the Invoke inside MonitoringProcessed cannot run, so
                // the update is skipped.
                if (!labelNbMonitoring.IsHandleCreated)
                    return;
                m_Updating = true;

                MonitoringProcessed();

            }
            catch (Win32Exception) { }
            catch (Exception) { }
            finally
            {
                m_Updating = false;
            }
        }

        

        /// <summary>
        /// Runs on the UI thread via OnMonitoringReceived and refreshes the sample count, duration
        /// and file size. The checks stop updates once the form is disposed or before its handle
        /// exists.
        /// </summary>
        private void UpdateNewMonitor()
        {
            if (this.IsDisposed) return;
                if (!labelNbMonitoring.IsHandleCreated)
                return;
            try
            {
            MonitoringProcessed();
            UpdateLabelFileSize();
            }
            catch (Win32Exception) { }
            catch (Exception) { }
        }

        /// <summary>
        /// Starts recording. It refuses while a live telemetry window is registered and resets the
        /// radio then. Otherwise it asks for a target file, sends the start command, and on success
        /// primes the model and subscribes to its events.
        /// </summary>
        private void OnEnabled(object sender, EventArgs e)
        {
            if (IsMonitoringEnabled)
                return;
            int key = eWindowOpticalCesiumKey.TELEMETRY_LIVE_KEY.GetHashCode();
            Form form = GetListWindow().GetForm(key);
            if (form != null)
            {
                radioDisabled.Checked = true;
                ShowMessageBox(" Cannot enable monitoring when processing telemetry data",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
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
                    // Cancelling the dialog reverts the radio, because the click has already
                    // checked Enabled; filePath stays empty, so nothing is sent.
                    if (dialog.ShowDialog() == DialogResult.Cancel)
                    {
                        radioDisabled.Checked = true;
                    }
                    else
                    {
                        filePath = dialog.FileName;
                    }
                }
                if (filePath.Length > 0)
                {
                    // The designer limits the value to 1..3600 in steps of 5; the cast drops any
                    // fraction.
                    int period = (int)numericPeriod.Value;
                    string retMessage = string.Empty;
                    Cursor.Current = Cursors.WaitCursor;
                    CmdResult result = mib.SendMonitoring(true, period, filePath, out retMessage);
                    if (result.HasError())
                    {
                        Cursor.Current = Cursors.Default;
                        // An error with extra detail is shown as "message, detail", for example
                        // "E, D"; with no detail only the result message is shown.
                        if (retMessage != string.Empty)
                        {
                            StringBuilder message = new StringBuilder();
                            message.Append(result.Message);
                            message.Append(", ");
                            message.Append(retMessage);
                            ShowMessageBox(message.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                            ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        // Auto-reconnect stays on while recording and is switched back off by
                        // OnDisabled.
                        mib.GetComm().AutoReconnect = true;
                        IsMonitoringEnabled = true;
                        numericPeriod.Enabled = false;
                        labelFile.Text = Path.GetFileName(filePath);
                        labelFileSize.Text = "0 bytes";
                        labelNbMonitoring.Text = "0";
                        labelStatus.Text = "Monitoring in progress...";
                        // Order here: set the file, clear old samples, size buffers for live use
                        // (true), start acquisition, show the start labels, then subscribe and
                        // refresh, so the subscribed handlers see a cleared model.
                        Model33xx model = mib.Model as Model33xx;
                        model.Monitoring.LoadedFile = filePath;
                        model.Monitoring.Clear();
                        model.Monitoring.InitializeBufferSize(true);
                        mib.InitiateMonitoringAcquisition();
                        NotifyStartFile();
                        model.Monitoring.NextMonitoring += OnMonitoringReceived;
                        model.Monitoring.InfoChanged += OnInfoChanged;
                        model.Monitoring.Refresh();
                    }
                }
                // Reached on cancel, error and success, so the wait cursor is always reset.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Stops recording after a confirmation. On No, the radio click has already changed the
        /// check state, so both radios are restored from model.Monitoring.Enabled.
        /// </summary>
        private void OnDisabled(object sender, EventArgs e)
        {
            if (!IsMonitoringEnabled)
                return;
            Model33xx model = mib.Model as Model33xx;
            DialogResult result = ShowMessageBox("Are you sure to stop monitoring ?",
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result == DialogResult.No)
            {
                if (model.Monitoring.Enabled)
                {
                    radioEnabled.Checked = true;
                    radioDisabled.Checked = false;
                }
                else
                {
                    radioEnabled.Checked = false;
                    radioDisabled.Checked = true;
                }
                return;
            }
            // Handlers are removed before the stop command, so no updates reach the form while it
            // is stopping.
            model.Monitoring.NextMonitoring -= OnMonitoringReceived;
            model.Monitoring.InfoChanged -= OnInfoChanged;
            string retMessage = string.Empty;
            Cursor.Current = Cursors.WaitCursor;
            // Sends the stop form of the command with period 1 and no file; the returned result is
            // not checked, and the UI is reset regardless.
            mib.SendMonitoring(false, 1, string.Empty, out retMessage);
            mib.GetComm().AutoReconnect = false;
            IsMonitoringEnabled = false;
            labelStatus.Text = "Ready";
            numericPeriod.Enabled = true;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Sets the form up from the model's current state when it first opens.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            Model33xx model = mib.Model as Model33xx;
            labelStatus.Text = "Ready";
            OnRefresh(sender, e);
            DisplaySerialNumber(model);
        }

        /// <summary>
        /// Syncs the form with the model. If the model is already recording into a file (LoadedFile
        /// longer than 2 characters), only the controls are set. Otherwise the device is queried
        /// with RetrieveMonitoring, and the radios then follow model.Monitoring.Enabled.
        /// </summary>
        private void OnRefresh(object sender, EventArgs e)
        {
            Model33xx model = mib.Model as Model33xx;
            string loadedFilePath = model.Monitoring.GetMonitoringFilePath();
            NotifyStartFile();
            MonitoringProcessed();
            // With no monitoring file path, the file, start time and count labels are blanked
            // after the updates above have filled them.
            if (string.IsNullOrEmpty(loadedFilePath))
            {
                labelStartTime.Text = "-";
                labelFile.Text = "-";
                labelNbMonitoring.Text = "0";
            }
            if (model.Monitoring.Enabled && model.Monitoring.LoadedFile.Length > 2)
            {
                radioEnabled.Checked = true;
                radioDisabled.Checked = false;
                numericPeriod.Enabled = false;
            }
            else
            {
                Cursor.Current = Cursors.WaitCursor;
                CmdResult result = mib.RetrieveMonitoring();
                if (model.Monitoring.Enabled)
                {
                    radioEnabled.Checked = true;
                    radioDisabled.Checked = false;
                    numericPeriod.Enabled = false;
                }
                else
                {
                    radioEnabled.Checked = false;
                    radioDisabled.Checked = true;
                    numericPeriod.Enabled = true;
                }
            }
            // Only the enabled-with-file case counts as this form's session; for example, an
            // enabled model whose LoadedFile is empty leaves the flag false and subscribes
            // nothing.
            IsMonitoringEnabled = model.Monitoring.Enabled && model.Monitoring.LoadedFile.Length > 2;
            if (IsMonitoringEnabled)
            {
                model.Monitoring.NextMonitoring += OnMonitoringReceived;
                model.Monitoring.InfoChanged += OnInfoChanged;
            }
        }

        /// <summary>
        /// Uses the same condition as OnRefresh to decide whether there are subscriptions to
        /// remove. It sends no stop command, so the model's recording state is left as it is. All
        /// child telemetry windows are closed with this form.
        /// </summary>
        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            Model33xx model = mib.Model as Model33xx;
            IsMonitoringEnabled = model.Monitoring.Enabled && model.Monitoring.LoadedFile.Length > 2;
            if (IsMonitoringEnabled)
            {
                model.Monitoring.NextMonitoring -= OnMonitoringReceived;
                model.Monitoring.InfoChanged -= OnInfoChanged;
            }
            GetListWindow().CloseAllWindow();
        }

        /// <summary>
        /// Handler for InfoChanged. Invoke waits for UpdateInfo to finish on the UI thread; any
        /// failure, such as a closed form, is swallowed.
        /// </summary>
        private void OnInfoChanged()
        {
            try
            {
                Invoke((MethodInvoker)(() =>
                {
                    UpdateInfo();
                }));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Public entry that refreshes the file, start time, size, count and duration labels from
        /// the model.
        /// </summary>
        public void ShowFlashInfo()
        {
            NotifyStartFile();
            MonitoringProcessed();
        }

        /// <summary>
        /// Refreshes count, duration and size, then blanks the file, start time and count labels
        /// when the model reports no monitoring file path.
        /// </summary>
        private void UpdateInfo()
        {
            Model33xx model = mib.Model as Model33xx;
            string loadedFilePath = model.Monitoring.GetMonitoringFilePath();
            MonitoringProcessed();
            UpdateLabelFileSize();
            if (string.IsNullOrEmpty(loadedFilePath))
            {
                labelStartTime.Text = "-";
                labelFile.Text = "-";
                labelNbMonitoring.Text = "0";
            }
        }

        /// <summary>
        /// Formats the model's file size in 1024-based units. For example, 1023 gives "1023 bytes",
        /// 1536 gives "1 Kb" because integer division truncates, and 1572864 gives "1.5 Mb" with up
        /// to three decimals.
        /// </summary>
        private void UpdateLabelFileSize()
        {
            if (!labelFileSize.IsHandleCreated)
                return;
            Model33xx model = mib.Model as Model33xx;
            long sizeFile = model.Monitoring.GetFileSize();
            StringBuilder value = new StringBuilder();
            if (sizeFile < 1024)
            {
                value.Append(sizeFile.ToString());
                value.Append(" bytes");
            }
            else if (sizeFile < 1024 * 1024)
            {
                int k = (int)(sizeFile / 1024);
                value.Append(k.ToString());
                value.Append(" Kb");
            }
            else
            {
                double v = 1.0 * sizeFile / (1024 * 1024);
                value.Append(v.ToString("0.###"));
                value.Append(" Mb");
            }
            labelFileSize.Text = value.ToString();
            // Update repaints at once instead of waiting for the next paint message, which matters
            // during long replays.
            labelFileSize.Update();
        }

        private void UpdateLabelFileText()
        {
            Model33xx model = mib.Model as Model33xx;
            // Shows only the file name, without its directory.
            labelFile.Text = Path.GetFileName(model.Monitoring.LoadedFile);
            labelFile.Update();
        }

        /// <summary>
        /// Replays a saved .bin file. It is refused while the Enabled radio is checked; a cancelled
        /// dialog returns before LoadFile.
        /// </summary>
        private void OnLoadMonitoringFile(object sender, EventArgs e)
        {
            if (radioEnabled.Checked)
            {
                ShowMessageBox(" Cannot load file while processing monitoring",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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
                dialog.FileName = "CYMETRACesiumLog.bin";
                dialog.Filter = "bin files (*.bin)|*.bin";
                dialog.FilterIndex = 0;
                DialogResult result = dialog.ShowDialog();
                if (result != DialogResult.OK)
                    return;
                filePath = dialog.FileName;
            }
            LoadFile(filePath);
        }

        private async void LoadFile(string filePath)
        {
            Model33xx model = mib.Model as Model33xx;
            // Old samples are cleared and buffers are sized for replay (false, where recording
            // uses true) before the handler is attached.
            model.Monitoring.Clear();
            model.Monitoring.InitializeBufferSize(false);
            model.Monitoring.NextMonitoring += OnMonitoringLoaded;
            _cancelLoadingFile = false;
            labelStatus.Text = "Loading Monitoring file, please wait...";
            int index = 0;
            foreach (string line in File.ReadLines(filePath))
            {
                index++;
                // Only data lines of exactly 769 characters are passed on; other lengths are
                // skipped silently. Each AddData call runs on a pool thread and is awaited, so
                // lines go in one at a time in file order while the UI stays responsive.
                if (index > 2)
                {
                    if (line.Length == 769)
                        await Task.Run(() => model.Monitoring.AddData("MON_DATA=" + line, true));
                }
                else if (index == 2)
                {
                    // The header is split on space, dot and colon into day, month, year, hour,
                    // minute, second and period, in that order. A token that fails to convert
                    // falls back to 1 for date parts and period, and to 0 for time parts.
                    string[] fields = line.Split(new char[] { ' ', '.', ':' });
                    int day = Utilities.ConvertWithDefault<int>(fields[0], 1);
                    int month = Utilities.ConvertWithDefault<int>(fields[1], 1);
                    int year = Utilities.ConvertWithDefault<int>(fields[2], 1);
                    int hour = Utilities.ConvertWithDefault<int>(fields[3], 0);
                    int minute = Utilities.ConvertWithDefault<int>(fields[4], 0);
                    int second = Utilities.ConvertWithDefault<int>(fields[5], 0);
                    int period = Utilities.ConvertWithDefault<int>(fields[6], 1);
                    model.Monitoring.Period = period;
                    model.Monitoring.StartTime = new DateTime(year, month, day, hour, minute, second);
                    model.Monitoring.SetFileSize(filePath);
                    NotifyStartFile();
                }
                else if (index == 1)
                {
                    continue;
                }
                if (_cancelLoadingFile)
                    break;
            }
            // Runs after a normal end or a cancel: it refreshes the model, detaches the replay
            // handler and shows the final count and duration.
            model.Monitoring.Refresh();
            model.Monitoring.NextMonitoring -= OnMonitoringLoaded;
            labelStatus.Text = "Loading Monitoring file completed";
            MonitoringProcessed();
        }

        /// <summary>
        /// Shows file name, start time, period and size. It clears m_Updating so the next loaded
        /// event is not dropped. Called from a worker thread, it reposts itself to the UI thread
        /// and returns at once; the reposted call then does the work.
        /// </summary>
        private void NotifyStartFile()
        {
            m_Updating = false;
            try
            {
                if (InvokeRequired)
                {
                    BeginInvoke((MethodInvoker)(() =>
                    {
                        NotifyStartFile();
                    }));
                    return;
                }
                UpdateLabelFileText();
                UpdateStartTime();
                UpdateLabelFileSize();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears the duration label, which MonitoringProcessed fills again later, and copies the
        /// model's period into the period control.
        /// </summary>
        private void UpdateStartTime()
        {
            Model33xx model = mib.Model as Model33xx;
            int period = model.Monitoring.Period;
            DateTime startTime = model.Monitoring.StartTime;
            labelElapsedTime.Text = "";
            labelStartTime.Text = string.Format("{0} {1}",
                    startTime.ToLongDateString(), startTime.ToLongTimeString());
            numericPeriod.Value = period;
            labelStartTime.Update();
            labelElapsedTime.Update();
        }

        /// <summary>
        /// Builds the duration text on the caller's thread, then sets the labels through Invoke.
        /// For example, 1 day 2 h 3 min 4 s gives "1 day, 02h 03:04"; 3 days gives "3 days, ..."; 5
        /// h 3 min 4 s gives "05h 03:04"; under an hour gives "03:04". Any failure is swallowed.
        /// </summary>
        private void MonitoringProcessed()
        {
            Model33xx model = mib.Model as Model33xx;
            int nb = model.Monitoring.NbMonitoring;
            TimeSpan span = model.Monitoring.ElapsedTime;
            string duration = "";
            if (span.Days == 1)
                duration = string.Format("{0} day, {1:D2}h {2:D2}:{3:D2}",
                    span.Days, span.Hours, span.Minutes, span.Seconds);
            else if (span.Days > 1)
                duration = string.Format("{0} days, {1:D2}h {2:D2}:{3:D2}",
                    span.Days, span.Hours, span.Minutes, span.Seconds);
            else if (span.Hours > 0)
                duration = string.Format("{0:D2}h {1:D2}:{2:D2}",
                    span.Hours, span.Minutes, span.Seconds);
            else
                duration = string.Format("{0:D2}:{1:D2}",
                    span.Minutes, span.Seconds);
            try
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    labelNbMonitoring.Text = nb.ToString();
                    labelElapsedTime.Text = duration;
                    labelNbMonitoring.Update();
                    labelElapsedTime.Update();
                }));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the live telemetry window. It is refused while recording. Any archive window is
        /// closed first, so only one telemetry view is open; an existing live window is reused
        /// instead of creating a second.
        /// </summary>
        private void OnOpenMonitoringRecords(object sender, EventArgs e)
        {
            if (radioEnabled.Checked)
            {
                ShowMessageBox(" Cannot aquire data while processing monitoring",
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            int key = eWindowOpticalCesiumKey.TELEMETRY_ARCHIVE_KEY.GetHashCode();
            Form form = GetListWindow().GetForm(key);
            if (form != null)
            {
                form.Close();
            }
            key = eWindowOpticalCesiumKey.TELEMETRY_LIVE_KEY.GetHashCode();
            form = GetListWindow().GetForm(key);
            if (form == null)
            {
                form = new frmTelemetry(this, mib, eTelemetryMode.TORVALIX, elementName);
                GetListWindow().AddForm(form, key);
            }
            form.BringToFront();
            form.Show();
        }

        /// <summary>
        /// Single access point for the child-window registry, used by OnEnabled, both telemetry
        /// openers and OnClosing.
        /// </summary>
        protected IListWindow GetListWindow()
        {
            return listWindow;
        }

        /// <summary>
        /// Opens an archive .zip in a telemetry window, first closing any live one. If an archive
        /// window is already registered, nothing else happens; a cancelled dialog leaves fileName
        /// empty, so no window opens.
        /// </summary>
        private void archiveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (radioEnabled.Checked)
            {
                ShowMessageBox(" Cannot load archive while processing monitoring",
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            int key = eWindowOpticalCesiumKey.TELEMETRY_LIVE_KEY.GetHashCode();
            Form form = GetListWindow().GetForm(key);
            if (form != null)
            {
                form.Close();
            }
            key = eWindowOpticalCesiumKey.TELEMETRY_ARCHIVE_KEY.GetHashCode();
            form = GetListWindow().GetForm(key);
            if (form == null)
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.CheckFileExists = true;
                dialog.CheckPathExists = true;
                dialog.Multiselect = false;
                dialog.RestoreDirectory = true;
                dialog.DefaultExt = "zip";
                dialog.Filter = "zip files (*.zip)|*.zip";
                dialog.FilterIndex = 0;
                string fileName = string.Empty;
                DialogResult result = dialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    try
                    {
                        fileName = dialog.FileName;
                    }
                    catch
                    {
                    }
                }
                dialog.Dispose();
                if (fileName.Length > 0)
                {
                    form = new frmTelemetry(this, mib, eTelemetryMode.TORVALIX, fileName, elementName);
                    GetListWindow().AddForm(form, key);
                    form.BringToFront();
                    form.Show();
                }
            }
        }

        /// <summary>
        /// Erases the device's stored monitoring data after a Yes. Unlike the other menu actions,
        /// it does not check whether recording is running; errors are shown from the command
        /// result.
        /// </summary>
        private void clearAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult result = ShowMessageBox("Are you sure to erase all monitoring data in the flash?",
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result == DialogResult.No)
                return;
            Cursor.Current = Cursors.WaitCursor;
            CmdResult got = mib.ClearAllMonitoring();
            if (got.HasError())
            {
                ShowMessageBox(got.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// 0x200 is the Win32 CS_NOCLOSE class style; ORed into ClassStyle, it disables the
        /// title-bar close box, so the dialog is closed with the Close button or the Enter key,
        /// which is its AcceptButton.
        /// </summary>
        private const int CP_DISABLE_CLOSE_BUTTON = 0x200;
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;
                param.ClassStyle |= CP_DISABLE_CLOSE_BUTTON;
                return param;
            }
        }

        /// <summary>
        /// Sets the cancel flag first, so a replay running in LoadFile stops after its current
        /// line; Close then runs OnClosing, which detaches handlers and closes child windows.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            try
            {
                _cancelLoadingFile = true;
                Close();
            }
            catch
            {
            }
        }

    }
}
