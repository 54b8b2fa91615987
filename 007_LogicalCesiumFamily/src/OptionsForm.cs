/*
 * A Windows Forms dialog that edits measurement logging through the IMonitor taken from the
 * ICesiumMib given to the constructor. On load it copies the monitor's refresh period, both
 * logging states and the per-measure selection into the controls. The Enabled and Disabled radio
 * buttons then start or stop file logging, and dicoCheck ties each eMonitorInfo value to its
 * checkbox. Loading a saved log runs on a worker thread while a timer animates a progress bar, and
 * the result is passed back to the UI thread with BeginInvoke. Preferences are saved when the form
 * closes.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using CYMETRA;

namespace LogicalCesiumFamily 
{
	/// <summary>
	/// Summary description for OptionsForm.
	/// </summary>
	public class OptionsForm : CYMETRA.AdvForm
	{
		#region Attributes
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textPeriod;
		private CYMETRA.NGGroup ngGroup2;
		private System.Windows.Forms.Label label2;
		private CYMETRA.NGGroup ngGroup1;
		private System.Windows.Forms.CheckBox checkFreqNormalization;
		private CYMETRA.NGGroup ngGroup3;
		private CYMETRA.NGGroup ngGroup4;
		private System.Windows.Forms.CheckBox checkFreqRabiRamsey;
		private System.Windows.Forms.CheckBox checkFreqRamsey;
		private System.Windows.Forms.CheckBox checkFreqRabiZeeman;
		private System.Windows.Forms.CheckBox checkFreqZeeman;
		private System.Windows.Forms.CheckBox checkDacSpectroVoltage;
		private System.Windows.Forms.CheckBox checkDacPreampOffset;
		private System.Windows.Forms.CheckBox checkDacCField;
		private System.Windows.Forms.CheckBox checkDacOcxoCtrlVoltage;
		private System.Windows.Forms.CheckBox checkDacOvenTemp;
		private System.Windows.Forms.CheckBox checkDacMEHighVoltage;
		private System.Windows.Forms.CheckBox checkAdcOvenTemp1;
		private System.Windows.Forms.CheckBox checkAdcOvenTemp2;
		private System.Windows.Forms.CheckBox checkAdcOvenHeating;
		private System.Windows.Forms.CheckBox checkAdcCField;
		private System.Windows.Forms.CheckBox checkAdcHotWire;
		private System.Windows.Forms.CheckBox checkAdcSpectrometerVoltage;
		private System.Windows.Forms.CheckBox checkAdcDeflectorVoltage;
		private System.Windows.Forms.CheckBox checkAdcIonPump;
		private System.Windows.Forms.CheckBox checkAdcDroCtrlVoltage;
		private System.Windows.Forms.CheckBox checkAdcOcxoHeater;
		private System.Windows.Forms.RadioButton radioEnabled;
		private System.Windows.Forms.RadioButton radioDisabled;
		private CYMETRA.NGGroup ngGroupLogRs;
		private System.Windows.Forms.Panel panelLogRs;
		private System.Windows.Forms.RadioButton radioDisableRS;
		private System.Windows.Forms.RadioButton radioEnableRS;
		private IMonitor monitor;
		private ICesiumMib mib;
		private System.Windows.Forms.Button buttonLoadMeasures;
		private System.Windows.Forms.CheckBox checkAdcVtuneOcxo;
		/// <summary>
		/// Links each measure to its checkbox. OnLoad, OnEnabled, EnableAllCheck and
		/// LoadMeasuresFinished all iterate it, so a checkbox that is not added in the constructor
		/// is left out of all of them.
		/// </summary>
		private Dictionary<eMonitorInfo, CheckBox> dicoCheck;

		/// <summary>
		/// Lets LoadMeasuresFinished call itself again on the UI thread when the worker thread
		/// calls it.
		/// </summary>
		private delegate void DelLoadMeasuresFinished(bool success);
		private DelLoadMeasuresFinished dLoadMeasuresFinished;
		private System.Windows.Forms.ProgressBar progressLoadFile;
		private System.Windows.Forms.Label labelLoadFile;
		/// <summary>
		/// Ticks every 250 ms while a log file loads, driving OnTimer.
		/// </summary>
		private System.Windows.Forms.Timer timerLoadFile;
        private System.ComponentModel.IContainer components;
        #endregion
        #region Constructor/Destructor
        public OptionsForm(ICesiumMib mib)
		{
			InitializeComponent();
			// Both delegates must exist before any background call, because DisplayErrorMessage
			// and LoadMeasuresFinished pass them to BeginInvoke when they are called off the UI
			// thread.
			this.dDisplayErrorMessage = new DelDisplayErrorMessage(DisplayErrorMessage);
			this.dLoadMeasuresFinished = new DelLoadMeasuresFinished(LoadMeasuresFinished);

			this.mib = mib;
			// mib must not be null, because Monitoring is read from it here.
			this.monitor = mib.Monitoring;

			label1.BackColor = Color.FromArgb(180, 197, 207);

			dicoCheck = new Dictionary<eMonitorInfo, CheckBox>();
			dicoCheck.Add(eMonitorInfo.FreqNormalization, checkFreqNormalization);
			dicoCheck.Add(eMonitorInfo.FreqRabiRamsey, checkFreqRabiRamsey);
			dicoCheck.Add(eMonitorInfo.FreqRamsey, checkFreqRamsey);
			dicoCheck.Add(eMonitorInfo.FreqRabiZeeman, checkFreqRabiZeeman);
			dicoCheck.Add(eMonitorInfo.FreqZeeman, checkFreqZeeman);
			dicoCheck.Add(eMonitorInfo.DacSpectroVoltage, checkDacSpectroVoltage);
			dicoCheck.Add(eMonitorInfo.DacPreampOffset, checkDacPreampOffset);
			dicoCheck.Add(eMonitorInfo.DacCField, checkDacCField);
			dicoCheck.Add(eMonitorInfo.DacOcxoCtrlVoltage, checkDacOcxoCtrlVoltage);
			dicoCheck.Add(eMonitorInfo.DacOvenTemp, checkDacOvenTemp);
			dicoCheck.Add(eMonitorInfo.DacMEHighVoltage, checkDacMEHighVoltage);
			dicoCheck.Add(eMonitorInfo.AdcOvenTemp1, checkAdcOvenTemp1);
			dicoCheck.Add(eMonitorInfo.AdcOvenTemp2, checkAdcOvenTemp2);
			dicoCheck.Add(eMonitorInfo.AdcOvenHeating, checkAdcOvenHeating);
			dicoCheck.Add(eMonitorInfo.AdcCField, checkAdcCField);
			dicoCheck.Add(eMonitorInfo.AdcHotWire, checkAdcHotWire);
			dicoCheck.Add(eMonitorInfo.AdcSpectrometer, checkAdcSpectrometerVoltage);
			dicoCheck.Add(eMonitorInfo.AdcDeflector, checkAdcDeflectorVoltage);
			dicoCheck.Add(eMonitorInfo.AdcIonPump, checkAdcIonPump);
			dicoCheck.Add(eMonitorInfo.AdcDroCtrlVoltage, checkAdcDroCtrlVoltage);
			dicoCheck.Add(eMonitorInfo.AdcOcxoHeater, checkAdcOcxoHeater);
			dicoCheck.Add(eMonitorInfo.AdcVtuneOcxo, this.checkAdcVtuneOcxo);

			AdvForm.ApplySelmevoControlFormat(this);
		}
		
		#endregion
		#region Events OnLoad and OnClosing
		private void OnLoad(object sender, System.EventArgs e)
		{			
			this.labelLoadFile.Visible = false;
			this.progressLoadFile.Visible = false;

			// In Factory user mode the whole RS-232 log group is hidden, along with its panel and
			// radio buttons.
			if (this.mib.UserMode == eUserMode.Factory)
			{
				this.ngGroupLogRs.Visible = false;
				this.radioDisableRS.Visible = false;
				this.radioEnableRS.Visible = false;
				this.panelLogRs.Visible = false;
			}

			// Refresh Period
			int p = this.monitor.MonitorRefreshRate;
			// The monitor keeps the rate in milliseconds, and integer division shows whole
			// seconds, so 2500 ms is shown as 2.
			textPeriod.Text = Utilities.Format("{0}", p/1000);

			// Log of Measures			
			if (monitor.IsMonitoring())
			{
				radioEnabled.Checked = true;
			}
			else
			{
				radioDisabled.Checked = true;
			}

			if (this.monitor.IsMonitoringRS232())
			{
				this.radioEnableRS.Checked = true;
			}
			else
			{
				this.radioDisableRS.Checked = true;
			}

			// Frequency to monitor			
			foreach (eMonitorInfo info in dicoCheck.Keys)
			{
				// Makes each checkbox show the monitor's current selection.
				dicoCheck[info].Checked = monitor.MustMonitorInfo(info);
			}      
		}
		
		#endregion
		#region Log of measures
		private void OnEnabled(object sender, System.EventArgs e)
		{

			// This is a Click handler, so a second click while logging runs does nothing instead
			// of starting the log again.
			if (monitor.IsMonitoring()) return;
			bool selected = false;
			foreach (eMonitorInfo info in dicoCheck.Keys)
			{
				if (dicoCheck[info].Checked)
				{
					selected = true;
					break;
				}
			}
			// With no measure selected, the radio goes back to Disabled and nothing starts.
			if (!selected)
			{
				radioDisabled.Checked = true;
				AdvForm.ShowMessageBox("Please select one or more value to monitor !", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			if (!CheckPeriod())
			{
				radioDisabled.Checked = true;
				return;
			}

			// The user picks the log file to write. Cancelling puts the radio back to Disabled.
			using (SaveFileDialog saveFileDialog = new SaveFileDialog())
			{
				saveFileDialog.CheckFileExists = false;
				saveFileDialog.CheckPathExists = true;
				saveFileDialog.RestoreDirectory = true;
				saveFileDialog.DefaultExt = "txt";
				saveFileDialog.FileName = "CYMETRACesiumLog.txt";
				saveFileDialog.Filter = "txt files (*.txt)|*.txt" ;
				saveFileDialog.FilterIndex = 0;
				DialogResult result = saveFileDialog.ShowDialog();
				switch (result)
				{
					case DialogResult.Cancel:
						radioDisabled.Checked = true;
						return;
					case DialogResult.OK:
						break;
				}

				// Old measures are cleared before the new period and selection are pushed.
				monitor.ClearAllMeasures();

				int period = 0;
				if (MibConvert.ConvertToInt(textPeriod.Text, out period))
				{
					// Seconds are converted to milliseconds: 5 becomes 5000. CheckPeriod has
					// already limited the value to 1–999, so the largest value is 999000.
					monitor.MonitorRefreshRate = period * 1000;
				}

				foreach (eMonitorInfo info in dicoCheck.Keys)
				{
					// The whole selection is sent to the monitor, not just the boxes that changed.
					monitor.InfoToMonitor(info, dicoCheck[info].Checked);
				}

				string fileName = saveFileDialog.FileName;
				if (!monitor.StartLogging(fileName))
				{
					AdvForm.ShowMessageBox("Can't enable monitoring !", MessageBoxButtons.OK, MessageBoxIcon.Error);
					radioDisabled.Checked = true;
					return;
				}

				// Period, selection and loading stay locked while logging runs. OnDisabled unlocks
				// them.
				textPeriod.Enabled = false;
				EnableAllCheck(false);
			}
		}

		/// <summary>
		/// Turns every mapped checkbox and the Load Measures button on or off together.
		/// </summary>
		private void EnableAllCheck(bool enable)
		{
			foreach (eMonitorInfo info in dicoCheck.Keys)
			{
				dicoCheck[info].Enabled = enable;
			}
			this.buttonLoadMeasures.Enabled = enable;   
		}

		/// <summary>
		/// Stops logging and unlocks the controls that OnEnabled locked.
		/// </summary>
		private void OnDisabled(object sender, System.EventArgs e)
		{
			monitor.StopLogging();
			textPeriod.Enabled = true;
			EnableAllCheck(true);
		}

		/// <summary>
		/// Accepts only an integer from 1 to 999. For example "0", "1000" or "abc" shows the
		/// message and returns false.
		/// </summary>
		private bool CheckPeriod()
		{
			string errorMessage = "Please enter a valid value for refresh (1 to 999 sec)";
			int val = 0;
			if (!MibConvert.ConvertToInt(textPeriod.Text, out val))
			{
				DisplayErrorMessage(errorMessage);
				return false;
			}
			if (val < 1 || val > 999)
			{
				DisplayErrorMessage(errorMessage);
				return false;
			}
			return true;
		}

		private delegate void DelDisplayErrorMessage(string message);
		private DelDisplayErrorMessage dDisplayErrorMessage;
		/// <summary>
		/// label1 is used to test the thread. Off the UI thread, the call is posted with
		/// BeginInvoke and returns at once, before the message box appears.
		/// </summary>
		private void DisplayErrorMessage(string message)
		{
			if (label1.InvokeRequired)
			{
				this.BeginInvoke(this.dDisplayErrorMessage, new object[] { message } );
				return;
			}
			AdvForm.ShowMessageBox(message, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// The RS-232 log always goes to a fixed file name in the executable's folder. If starting
		/// it fails, the radio goes back to Disabled.
		/// </summary>
		private void OnEnableRS232Log(object sender, System.EventArgs e)
		{
			string directory = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
			string file = directory + System.IO.Path.DirectorySeparatorChar + "CYMETRA_RS232.txt";

			if (!this.monitor.StartLogRS232(file))
			{
				radioDisableRS.Checked = true;
				return;
			}
		}

		private void OnDisableRS232Log(object sender, System.EventArgs e)
		{
			this.monitor.StopLogRS232();
		}

		/// <summary>
		/// If saving fails, a line is written to the console and the form still closes.
		/// </summary>
		private void OnClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (!monitor.SavePrefs())
			{
				System.Console.WriteLine("Preferences saving failed !");
			}
		}
		#endregion
		#region Customized monitor parameters
		/// <summary>
		/// The sender's Tag must hold a boxed eMonitorInfo, or the cast below throws.
		/// </summary>
		private void OnChange(object sender, System.EventArgs e)
		{
			CheckBox c = sender as CheckBox;
			if (c == null)
			{
				return;
			}
			eMonitorInfo info = (eMonitorInfo) c.Tag;
			this.monitor.InfoToMonitor(info, c.Checked);

		}
		#endregion

		/// <summary>
		/// Does nothing while logging runs, so the log file is not read while it is being written.
		/// </summary>
		private void OnLoadMeasures(object sender, System.EventArgs e)
		{
			if (monitor.IsMonitoring()) return;			

			using (OpenFileDialog openFileDialog = new OpenFileDialog())
			{
				openFileDialog.CheckFileExists = true;
				openFileDialog.CheckPathExists = true;
				openFileDialog.Multiselect = false;
				openFileDialog.RestoreDirectory = true;
				openFileDialog.DefaultExt = "txt";
				openFileDialog.FileName = "CYMETRACesiumLog.txt";
				openFileDialog.Filter = "txt files (*.txt)|*.txt" ;
				openFileDialog.FilterIndex = 0;
				DialogResult result = openFileDialog.ShowDialog();
				switch (result)
				{
					case DialogResult.Cancel:
						radioDisabled.Checked = true;
						return;
					case DialogResult.OK:
						break;
					default:
						return;
				}
				// The progress display is shown and the button is disabled so a second load cannot
				// start. LoadMeasuresFinished undoes both.
				this.labelLoadFile.Visible = true;
				this.progressLoadFile.Visible = true;
				this.buttonLoadMeasures.Enabled = false;
				this.timerLoadFile.Start();
				// Reading runs on its own thread so the form stays responsive. The file name is
				// passed as the thread's parameter.
				System.Threading.Thread t = new System.Threading.Thread(ThreadLoadMeasures);
				t.Start(openFileDialog.FileName);
			}
		}

		/// <summary>
		/// Runs on the worker thread and reports through LoadMeasuresFinished, which moves the work
		/// to the UI thread.
		/// </summary>
		private void ThreadLoadMeasures(object obj)
		{
			string fileName = (string) obj;
			if (!monitor.ReadLogOfMeasures(fileName))
			{
			    this.LoadMeasuresFinished(false);
				return;
			}
			this.LoadMeasuresFinished(true);
		}

		/// <summary>
		/// Called from the worker thread, it posts itself back to the UI thread. There it stops the
		/// animation, restores the button, reports a failure, and in both cases reloads the
		/// checkboxes from the monitor.
		/// </summary>
		private void LoadMeasuresFinished(bool success)
		{
			if (this.label1.InvokeRequired)
			{
				this.BeginInvoke(this.dLoadMeasuresFinished, new object[] { success } );
				return;
			}
			this.timerLoadFile.Stop();
			this.labelLoadFile.Visible = false;
			this.progressLoadFile.Visible = false;
			this.buttonLoadMeasures.Enabled = true;
			if (!success)
			{
				this.DisplayErrorMessage("Can't read log of measures !");
			}

			// Frequency to monitor			
			foreach (eMonitorInfo info in dicoCheck.Keys)
			{
				dicoCheck[info].Checked = monitor.MustMonitorInfo(info);
			}      

		}

		/// <summary>
		/// Adds 4 on each 250 ms tick. With the ProgressBar's default maximum of 100, the bar fills
		/// after 25 ticks (6.25 s) and then resets to 0. Because 100 is a multiple of 4, the value
		/// never goes past the maximum.
		/// </summary>
		private void OnTimer(object sender, System.EventArgs e)
		{
			if (this.progressLoadFile.Value < 100)
			{
				this.progressLoadFile.Value += 4;
			}
			else
			{
				this.progressLoadFile.Value = 0;
			}
		}

		#region code généré par le Concepteur Windows Form

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					// components owns timerLoadFile, which was created with this container, so the
					// timer is disposed here.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region code généré par le Concepteur Windows Form
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.textPeriod = new System.Windows.Forms.TextBox();
			this.ngGroup2 = new CYMETRA.NGGroup();
			this.label2 = new System.Windows.Forms.Label();
			this.ngGroup1 = new CYMETRA.NGGroup();
			this.ngGroup3 = new CYMETRA.NGGroup();
			this.ngGroup4 = new CYMETRA.NGGroup();
			this.radioEnabled = new System.Windows.Forms.RadioButton();
			this.radioDisabled = new System.Windows.Forms.RadioButton();
			this.ngGroupLogRs = new CYMETRA.NGGroup();
			this.panelLogRs = new System.Windows.Forms.Panel();
			this.radioDisableRS = new System.Windows.Forms.RadioButton();
			this.radioEnableRS = new System.Windows.Forms.RadioButton();
			this.buttonLoadMeasures = new System.Windows.Forms.Button();
			this.checkAdcVtuneOcxo = new System.Windows.Forms.CheckBox();
			this.progressLoadFile = new System.Windows.Forms.ProgressBar();
			this.labelLoadFile = new System.Windows.Forms.Label();
			this.timerLoadFile = new System.Windows.Forms.Timer(this.components);
			this.checkAdcOcxoHeater = new System.Windows.Forms.CheckBox();
			this.checkAdcDroCtrlVoltage = new System.Windows.Forms.CheckBox();
			this.checkAdcIonPump = new System.Windows.Forms.CheckBox();
			this.checkAdcDeflectorVoltage = new System.Windows.Forms.CheckBox();
			this.checkAdcSpectrometerVoltage = new System.Windows.Forms.CheckBox();
			this.checkAdcHotWire = new System.Windows.Forms.CheckBox();
			this.checkAdcCField = new System.Windows.Forms.CheckBox();
			this.checkAdcOvenHeating = new System.Windows.Forms.CheckBox();
			this.checkAdcOvenTemp2 = new System.Windows.Forms.CheckBox();
			this.checkAdcOvenTemp1 = new System.Windows.Forms.CheckBox();
			this.checkDacMEHighVoltage = new System.Windows.Forms.CheckBox();
			this.checkDacOvenTemp = new System.Windows.Forms.CheckBox();
			this.checkDacOcxoCtrlVoltage = new System.Windows.Forms.CheckBox();
			this.checkDacCField = new System.Windows.Forms.CheckBox();
			this.checkDacPreampOffset = new System.Windows.Forms.CheckBox();
			this.checkDacSpectroVoltage = new System.Windows.Forms.CheckBox();
			this.checkFreqZeeman = new System.Windows.Forms.CheckBox();
			this.checkFreqRabiZeeman = new System.Windows.Forms.CheckBox();
			this.checkFreqRamsey = new System.Windows.Forms.CheckBox();
			this.checkFreqRabiRamsey = new System.Windows.Forms.CheckBox();
			this.checkFreqNormalization = new System.Windows.Forms.CheckBox();
			this.panelLogRs.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(180)), ((System.Byte)(197)), ((System.Byte)(207)));
			this.label1.Location = new System.Drawing.Point(47, 42);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(90, 13);
			this.label1.TabIndex = 5;
			this.label1.Text = "Refreshing period";
			// 
			// textPeriod
			// 
			this.textPeriod.Location = new System.Drawing.Point(143, 39);
			this.textPeriod.Name = "textPeriod";
			this.textPeriod.Size = new System.Drawing.Size(59, 20);
			this.textPeriod.TabIndex = 4;
			// 
			// ngGroup2
            // 
            this.ngGroup2.Highlight = false;
            this.ngGroup2.Location = new System.Drawing.Point(12, 12);
            this.ngGroup2.Name = "ngGroup2";
            this.ngGroup2.Size = new System.Drawing.Size(268, 83);
            this.ngGroup2.Small = false;
			this.ngGroup2.State = CYMETRA.CtrlState.Normal;
			this.ngGroup2.TabIndex = 50;
			this.ngGroup2.Text = "Log of Measures config";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(180)), ((System.Byte)(197)), ((System.Byte)(207)));
			this.label2.Location = new System.Drawing.Point(208, 42);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(30, 13);
			this.label2.TabIndex = 51;
			this.label2.Text = "[sec]";
			// 
			// ngGroup1
            // 
            this.ngGroup1.Highlight = false;
            this.ngGroup1.Location = new System.Drawing.Point(12, 167);
            this.ngGroup1.Name = "ngGroup1";
            this.ngGroup1.Size = new System.Drawing.Size(268, 100);
            this.ngGroup1.Small = false;
			this.ngGroup1.State = CYMETRA.CtrlState.Normal;
			this.ngGroup1.TabIndex = 52;
			this.ngGroup1.Text = "Frequencies to monitor";
			// 
			// ngGroup3
            // 
            this.ngGroup3.Highlight = false;
            this.ngGroup3.Location = new System.Drawing.Point(12, 273);
            this.ngGroup3.Name = "ngGroup3";
            this.ngGroup3.Size = new System.Drawing.Size(268, 100);
            this.ngGroup3.Small = false;
			this.ngGroup3.State = CYMETRA.CtrlState.Normal;
			this.ngGroup3.TabIndex = 54;
			this.ngGroup3.Text = "DAC to monitor";
            // 
            // ngGroup4
            // 
            this.ngGroup4.Highlight = false;
            this.ngGroup4.Location = new System.Drawing.Point(286, 12);
            this.ngGroup4.Name = "ngGroup4";
            this.ngGroup4.Size = new System.Drawing.Size(166, 255);
            this.ngGroup4.Small = false;
            this.ngGroup4.State = CYMETRA.CtrlState.Normal;
			this.ngGroup4.TabIndex = 55;
			this.ngGroup4.Text = "ADC to monitor";
			// 
			// radioEnabled
			// 
			this.radioEnabled.AutoSize = true;
			this.radioEnabled.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(180)), ((System.Byte)(197)), ((System.Byte)(207)));
			this.radioEnabled.Location = new System.Drawing.Point(76, 66);
			this.radioEnabled.Name = "radioEnabled";
			this.radioEnabled.Size = new System.Drawing.Size(64, 17);
			this.radioEnabled.TabIndex = 80;
			this.radioEnabled.TabStop = true;
			this.radioEnabled.Text = "Enabled";
			this.radioEnabled.UseVisualStyleBackColor = false;
			this.radioEnabled.Click += new System.EventHandler(this.OnEnabled);
			// 
			// radioDisabled
			// 
			this.radioDisabled.AutoSize = true;
			this.radioDisabled.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(180)), ((System.Byte)(197)), ((System.Byte)(207)));
			this.radioDisabled.Location = new System.Drawing.Point(146, 66);
			this.radioDisabled.Name = "radioDisabled";
			this.radioDisabled.Size = new System.Drawing.Size(66, 17);
			this.radioDisabled.TabIndex = 81;
			this.radioDisabled.TabStop = true;
			this.radioDisabled.Text = "Disabled";
			this.radioDisabled.UseVisualStyleBackColor = false;
			this.radioDisabled.Click += new System.EventHandler(this.OnDisabled);
			// 
			// ngGroupLogRs
            // 
            this.ngGroupLogRs.Highlight = false;
            this.ngGroupLogRs.Location = new System.Drawing.Point(12, 101);
            this.ngGroupLogRs.Name = "ngGroupLogRs";
            this.ngGroupLogRs.Size = new System.Drawing.Size(268, 60);
            this.ngGroupLogRs.Small = false;
			this.ngGroupLogRs.State = CYMETRA.CtrlState.Normal;
			this.ngGroupLogRs.TabIndex = 82;
			this.ngGroupLogRs.Text = "Log RS-232 config";
			// 
			// panelLogRs
			// 
			this.panelLogRs.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(180)), ((System.Byte)(197)), ((System.Byte)(207)));
			this.panelLogRs.Controls.Add(this.radioDisableRS);
			this.panelLogRs.Controls.Add(this.radioEnableRS);
			this.panelLogRs.Location = new System.Drawing.Point(71, 124);
			this.panelLogRs.Name = "panelLogRs";
			this.panelLogRs.Size = new System.Drawing.Size(145, 30);
			this.panelLogRs.TabIndex = 85;
			// 
			// radioDisableRS
			// 
			this.radioDisableRS.AutoSize = true;
			this.radioDisableRS.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(180)), ((System.Byte)(197)), ((System.Byte)(207)));
			this.radioDisableRS.Location = new System.Drawing.Point(75, 6);
			this.radioDisableRS.Name = "radioDisableRS";
			this.radioDisableRS.Size = new System.Drawing.Size(66, 17);
			this.radioDisableRS.TabIndex = 86;
			this.radioDisableRS.TabStop = true;
			this.radioDisableRS.Text = "Disabled";
			this.radioDisableRS.UseVisualStyleBackColor = false;
			this.radioDisableRS.Click += new System.EventHandler(this.OnDisableRS232Log);
			// 
			// radioEnableRS
			// 
			this.radioEnableRS.AutoSize = true;
			this.radioEnableRS.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(180)), ((System.Byte)(197)), ((System.Byte)(207)));
			this.radioEnableRS.Location = new System.Drawing.Point(5, 6);
			this.radioEnableRS.Name = "radioEnableRS";
			this.radioEnableRS.Size = new System.Drawing.Size(64, 17);
			this.radioEnableRS.TabIndex = 85;
			this.radioEnableRS.TabStop = true;
			this.radioEnableRS.Text = "Enabled";
			this.radioEnableRS.UseVisualStyleBackColor = false;
			this.radioEnableRS.Click += new System.EventHandler(this.OnEnableRS232Log);
			// 
			// buttonLoadMeasures
			// 
			this.buttonLoadMeasures.Location = new System.Drawing.Point(286, 350);
			this.buttonLoadMeasures.Name = "buttonLoadMeasures";
			this.buttonLoadMeasures.Size = new System.Drawing.Size(166, 23);
			this.buttonLoadMeasures.TabIndex = 86;
			this.buttonLoadMeasures.Text = "Load Measures";
			this.buttonLoadMeasures.UseVisualStyleBackColor = true;
			this.buttonLoadMeasures.Click += new System.EventHandler(this.OnLoadMeasures);
			// 
			// checkAdcVtuneOcxo
			// 
			this.checkAdcVtuneOcxo.AutoSize = true;
			this.checkAdcVtuneOcxo.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(180)), ((System.Byte)(197)), ((System.Byte)(207)));
			this.checkAdcVtuneOcxo.Location = new System.Drawing.Point(300, 244);
			this.checkAdcVtuneOcxo.Name = "checkAdcVtuneOcxo";
			this.checkAdcVtuneOcxo.Size = new System.Drawing.Size(87, 17);
			this.checkAdcVtuneOcxo.TabIndex = 87;
			this.checkAdcVtuneOcxo.Tag = "AdcVtuneOcxo";
			this.checkAdcVtuneOcxo.Text = "Vtune OCXO";
			this.checkAdcVtuneOcxo.UseVisualStyleBackColor = false;
			// 
			// progressLoadFile
			// 
			this.progressLoadFile.Location = new System.Drawing.Point(286, 323);
			this.progressLoadFile.Name = "progressLoadFile";
			this.progressLoadFile.Size = new System.Drawing.Size(166, 23);
			this.progressLoadFile.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.progressLoadFile.TabIndex = 88;
			// 
			// labelLoadFile
			// 
			this.labelLoadFile.AutoSize = true;
			this.labelLoadFile.Location = new System.Drawing.Point(286, 306);
			this.labelLoadFile.Name = "labelLoadFile";
			this.labelLoadFile.Size = new System.Drawing.Size(73, 13);
			this.labelLoadFile.TabIndex = 89;
			this.labelLoadFile.Text = "Loading File...";
			// 
			// timerLoadFile
			// 
			this.timerLoadFile.Interval = 250;
			this.timerLoadFile.Tick += new System.EventHandler(this.OnTimer);
			// 
			// checkAdcOcxoHeater
			// 
			this.checkAdcOcxoHeater.AutoSize = true;
			this.checkAdcOcxoHeater.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(180)), ((System.Byte)(197)), ((System.Byte)(207)));
			this.checkAdcOcxoHeater.Location = new System.Drawing.Point(300, 224);
			this.checkAdcOcxoHeater.Name = "checkAdcOcxoHeater";
			this.checkAdcOcxoHeater.Size = new System.Drawing.Size(127, 17);
			this.checkAdcOcxoHeater.TabIndex = 75;
			this.checkAdcOcxoHeater.Tag = eMonitorInfo.AdcOcxoHeater;
			this.checkAdcOcxoHeater.Text = "OCXO Heater current";
			this.checkAdcOcxoHeater.UseVisualStyleBackColor = false;
			this.checkAdcOcxoHeater.Click += new System.EventHandler(this.OnChange);
			// 
			// checkAdcDroCtrlVoltage
			// 
			this.checkAdcDroCtrlVoltage.AutoSize = true;
			this.checkAdcDroCtrlVoltage.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(180)), ((System.Byte)(197)), ((System.Byte)(207)));
			this.checkAdcDroCtrlVoltage.Location = new System.Drawing.Point(300, 204);
			this.checkAdcDroCtrlVoltage.Name = "checkAdcDroCtrlVoltage";
			this.checkAdcDroCtrlVoltage.Size = new System.Drawing.Size(107, 17);
			this.checkAdcDroCtrlVoltage.TabIndex = 74;
			this.checkAdcDroCtrlVoltage.Tag = eMonitorInfo.AdcDroCtrlVoltage;
			this.checkAdcDroCtrlVoltage.Text = "DRO Ctrl Voltage";
			this.checkAdcDroCtrlVoltage.UseVisualStyleBackColor = false;
			this.checkAdcDroCtrlVoltage.Click += new System.EventHandler(this.OnChange);
			// 
			// checkAdcIonPump
			// 
			this.checkAdcIonPump.AutoSize = true;
			this.checkAdcIonPump.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(180)), ((System.Byte)(197)), ((System.Byte)(207)));
			this.checkAdcIonPump.Location = new System.Drawing.Point(300, 184);
			this.checkAdcIonPump.Name = "checkAdcIonPump";
			this.checkAdcIonPump.Size = new System.Drawing.Size(107, 17);
			this.checkAdcIonPump.TabIndex = 73;
			this.checkAdcIonPump.Tag = eMonitorInfo.AdcIonPump;
			this.checkAdcIonPump.Text = "Ion Pump current";
			this.checkAdcIonPump.UseVisualStyleBackColor = false;
			this.checkAdcIonPump.Click += new System.EventHandler(this.OnChange);
			// 
			// checkAdcDeflectorVoltage
			// 
			this.checkAdcDeflectorVoltage.AutoSize = true;
			this.checkAdcDeflectorVoltage.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(180)), ((System.Byte)(197)), ((System.Byte)(207)));
			this.checkAdcDeflectorVoltage.Location = new System.Drawing.Point(300, 164);
			this.checkAdcDeflectorVoltage.Name = "checkAdcDeflectorVoltage";
			this.checkAdcDeflectorVoltage.Size = new System.Drawing.Size(108, 17);
			this.checkAdcDeflectorVoltage.TabIndex = 72;
			this.checkAdcDeflectorVoltage.Tag = eMonitorInfo.AdcDeflector;
			this.checkAdcDeflectorVoltage.Text = "Deflector Voltage";
			this.checkAdcDeflectorVoltage.UseVisualStyleBackColor = false;
			this.checkAdcDeflectorVoltage.Click += new System.EventHandler(this.OnChange);
			// 
			// checkAdcSpectrometerVoltage
			// 
			this.checkAdcSpectrometerVoltage.AutoSize = true;
			this.checkAdcSpectrometerVoltage.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(180)), ((System.Byte)(197)), ((System.Byte)(207)));
			this.checkAdcSpectrometerVoltage.Location = new System.Drawing.Point(300, 144);
			this.checkAdcSpectrometerVoltage.Name = "checkAdcSpectrometerVoltage";
			this.checkAdcSpectrometerVoltage.Size = new System.Drawing.Size(128, 17);
			this.checkAdcSpectrometerVoltage.TabIndex = 71;
			this.checkAdcSpectrometerVoltage.Tag = eMonitorInfo.AdcSpectrometer;
			this.checkAdcSpectrometerVoltage.Text = "Spectrometer Voltage";
			this.checkAdcSpectrometerVoltage.UseVisualStyleBackColor = false;
			this.checkAdcSpectrometerVoltage.Click += new System.EventHandler(this.OnChange);
			// 
			// checkAdcHotWire
			// 
			this.checkAdcHotWire.AutoSize = true;
			this.checkAdcHotWire.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(180)), ((System.Byte)(197)), ((System.Byte)(207)));
			this.checkAdcHotWire.Location = new System.Drawing.Point(300, 124);
			this.checkAdcHotWire.Name = "checkAdcHotWire";
			this.checkAdcHotWire.Size = new System.Drawing.Size(104, 17);
			this.checkAdcHotWire.TabIndex = 70;
			this.checkAdcHotWire.Tag = eMonitorInfo.AdcHotWire;
			this.checkAdcHotWire.Text = "Hot Wire current";
			this.checkAdcHotWire.UseVisualStyleBackColor = false;
			this.checkAdcHotWire.Click += new System.EventHandler(this.OnChange);
			// 
			// checkAdcCField
			// 
			this.checkAdcCField.AutoSize = true;
			this.checkAdcCField.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(180)), ((System.Byte)(197)), ((System.Byte)(207)));
			this.checkAdcCField.Location = new System.Drawing.Point(300, 104);
			this.checkAdcCField.Name = "checkAdcCField";
			this.checkAdcCField.Size = new System.Drawing.Size(94, 17);
			this.checkAdcCField.TabIndex = 69;
			this.checkAdcCField.Tag = eMonitorInfo.AdcCField;
			this.checkAdcCField.Text = "C-Field current";
			this.checkAdcCField.UseVisualStyleBackColor = false;
			this.checkAdcCField.Click += new System.EventHandler(this.OnChange);
			// 
			// checkAdcOvenHeating
			// 
			this.checkAdcOvenHeating.AutoSize = true;
			this.checkAdcOvenHeating.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(180)), ((System.Byte)(197)), ((System.Byte)(207)));
			this.checkAdcOvenHeating.Location = new System.Drawing.Point(300, 84);
			this.checkAdcOvenHeating.Name = "checkAdcOvenHeating";
			this.checkAdcOvenHeating.Size = new System.Drawing.Size(128, 17);
			this.checkAdcOvenHeating.TabIndex = 68;
			this.checkAdcOvenHeating.Tag = eMonitorInfo.AdcOvenHeating;
			this.checkAdcOvenHeating.Text = "Oven Heating current";
			this.checkAdcOvenHeating.UseVisualStyleBackColor = false;
			this.checkAdcOvenHeating.Click += new System.EventHandler(this.OnChange);
			// 
			// checkAdcOvenTemp2
			// 
			this.checkAdcOvenTemp2.AutoSize = true;
			this.checkAdcOvenTemp2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(180)), ((System.Byte)(197)), ((System.Byte)(207)));
			this.checkAdcOvenTemp2.Location = new System.Drawing.Point(300, 64);
			this.checkAdcOvenTemp2.Name = "checkAdcOvenTemp2";
			this.checkAdcOvenTemp2.Size = new System.Drawing.Size(124, 17);
			this.checkAdcOvenTemp2.TabIndex = 67;
			this.checkAdcOvenTemp2.Tag = eMonitorInfo.AdcOvenTemp2;
			this.checkAdcOvenTemp2.Text = "Oven Temperature 2";
			this.checkAdcOvenTemp2.UseVisualStyleBackColor = false;
			this.checkAdcOvenTemp2.Click += new System.EventHandler(this.OnChange);
			// 
			// checkAdcOvenTemp1
			// 
			this.checkAdcOvenTemp1.AutoSize = true;
			this.checkAdcOvenTemp1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(180)), ((System.Byte)(197)), ((System.Byte)(207)));
			this.checkAdcOvenTemp1.Location = new System.Drawing.Point(300, 44);
			this.checkAdcOvenTemp1.Name = "checkAdcOvenTemp1";
			this.checkAdcOvenTemp1.Size = new System.Drawing.Size(124, 17);
			this.checkAdcOvenTemp1.TabIndex = 66;
			this.checkAdcOvenTemp1.Tag = eMonitorInfo.AdcOvenTemp1;
			this.checkAdcOvenTemp1.Text = "Oven Temperature 1";
			this.checkAdcOvenTemp1.UseVisualStyleBackColor = false;
			this.checkAdcOvenTemp1.Click += new System.EventHandler(this.OnChange);
			// 
			// checkDacMEHighVoltage
			// 
			this.checkDacMEHighVoltage.AutoSize = true;
			this.checkDacMEHighVoltage.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(180)), ((System.Byte)(197)), ((System.Byte)(207)));
			this.checkDacMEHighVoltage.Location = new System.Drawing.Point(150, 347);
			this.checkDacMEHighVoltage.Name = "checkDacMEHighVoltage";
			this.checkDacMEHighVoltage.Size = new System.Drawing.Size(106, 17);
			this.checkDacMEHighVoltage.TabIndex = 65;
			this.checkDacMEHighVoltage.Tag = eMonitorInfo.DacMEHighVoltage;
			this.checkDacMEHighVoltage.Text = "ME High Voltage";
			this.checkDacMEHighVoltage.UseVisualStyleBackColor = false;
			this.checkDacMEHighVoltage.Click += new System.EventHandler(this.OnChange);
			// 
			// checkDacOvenTemp
			// 
			this.checkDacOvenTemp.AutoSize = true;
			this.checkDacOvenTemp.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(180)), ((System.Byte)(197)), ((System.Byte)(207)));
			this.checkDacOvenTemp.Location = new System.Drawing.Point(150, 323);
			this.checkDacOvenTemp.Name = "checkDacOvenTemp";
			this.checkDacOvenTemp.Size = new System.Drawing.Size(82, 17);
			this.checkDacOvenTemp.TabIndex = 64;
			this.checkDacOvenTemp.Tag = eMonitorInfo.DacOvenTemp;
			this.checkDacOvenTemp.Text = "Oven Temp";
			this.checkDacOvenTemp.UseVisualStyleBackColor = false;
			this.checkDacOvenTemp.Click += new System.EventHandler(this.OnChange);
			// 
			// checkDacOcxoCtrlVoltage
			// 
			this.checkDacOcxoCtrlVoltage.AutoSize = true;
			this.checkDacOcxoCtrlVoltage.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(180)), ((System.Byte)(197)), ((System.Byte)(207)));
			this.checkDacOcxoCtrlVoltage.Location = new System.Drawing.Point(150, 300);
			this.checkDacOcxoCtrlVoltage.Name = "checkDacOcxoCtrlVoltage";
			this.checkDacOcxoCtrlVoltage.Size = new System.Drawing.Size(113, 17);
			this.checkDacOcxoCtrlVoltage.TabIndex = 63;
			this.checkDacOcxoCtrlVoltage.Tag = eMonitorInfo.DacOcxoCtrlVoltage;
			this.checkDacOcxoCtrlVoltage.Text = "OCXO Ctrl Voltage";
			this.checkDacOcxoCtrlVoltage.UseVisualStyleBackColor = false;
			this.checkDacOcxoCtrlVoltage.Click += new System.EventHandler(this.OnChange);
			// 
			// checkDacCField
			// 
			this.checkDacCField.AutoSize = true;
			this.checkDacCField.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(180)), ((System.Byte)(197)), ((System.Byte)(207)));
			this.checkDacCField.Location = new System.Drawing.Point(25, 347);
			this.checkDacCField.Name = "checkDacCField";
			this.checkDacCField.Size = new System.Drawing.Size(58, 17);
			this.checkDacCField.TabIndex = 62;
			this.checkDacCField.Tag = eMonitorInfo.DacCField;
			this.checkDacCField.Text = "C Field";
			this.checkDacCField.UseVisualStyleBackColor = false;
			this.checkDacCField.Click += new System.EventHandler(this.OnChange);
			// 
			// checkDacPreampOffset
			// 
			this.checkDacPreampOffset.AutoSize = true;
			this.checkDacPreampOffset.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(180)), ((System.Byte)(197)), ((System.Byte)(207)));
			this.checkDacPreampOffset.Location = new System.Drawing.Point(25, 323);
			this.checkDacPreampOffset.Name = "checkDacPreampOffset";
			this.checkDacPreampOffset.Size = new System.Drawing.Size(93, 17);
			this.checkDacPreampOffset.TabIndex = 61;
			this.checkDacPreampOffset.Tag = eMonitorInfo.DacPreampOffset;
			this.checkDacPreampOffset.Text = "Preamp Offset";
			this.checkDacPreampOffset.UseVisualStyleBackColor = false;
			this.checkDacPreampOffset.Click += new System.EventHandler(this.OnChange);
			// 
			// checkDacSpectroVoltage
			// 
			this.checkDacSpectroVoltage.AutoSize = true;
			this.checkDacSpectroVoltage.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(180)), ((System.Byte)(197)), ((System.Byte)(207)));
			this.checkDacSpectroVoltage.Location = new System.Drawing.Point(25, 300);
			this.checkDacSpectroVoltage.Name = "checkDacSpectroVoltage";
			this.checkDacSpectroVoltage.Size = new System.Drawing.Size(102, 17);
			this.checkDacSpectroVoltage.TabIndex = 60;
			this.checkDacSpectroVoltage.Tag = eMonitorInfo.DacSpectroVoltage;
			this.checkDacSpectroVoltage.Text = "Spectro Voltage";
			this.checkDacSpectroVoltage.UseVisualStyleBackColor = false;
			this.checkDacSpectroVoltage.Click += new System.EventHandler(this.OnChange);
			// 
			// checkFreqZeeman
			// 
			this.checkFreqZeeman.AutoSize = true;
			this.checkFreqZeeman.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(180)), ((System.Byte)(197)), ((System.Byte)(207)));
			this.checkFreqZeeman.Location = new System.Drawing.Point(150, 219);
			this.checkFreqZeeman.Name = "checkFreqZeeman";
			this.checkFreqZeeman.Size = new System.Drawing.Size(65, 17);
			this.checkFreqZeeman.TabIndex = 59;
			this.checkFreqZeeman.Tag = eMonitorInfo.FreqZeeman;
			this.checkFreqZeeman.Text = "Zeeman";
			this.checkFreqZeeman.UseVisualStyleBackColor = false;
			this.checkFreqZeeman.Click += new System.EventHandler(this.OnChange);
			// 
			// checkFreqRabiZeeman
			// 
			this.checkFreqRabiZeeman.AutoSize = true;
			this.checkFreqRabiZeeman.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(180)), ((System.Byte)(197)), ((System.Byte)(207)));
			this.checkFreqRabiZeeman.Location = new System.Drawing.Point(150, 194);
			this.checkFreqRabiZeeman.Name = "checkFreqRabiZeeman";
			this.checkFreqRabiZeeman.Size = new System.Drawing.Size(90, 17);
			this.checkFreqRabiZeeman.TabIndex = 58;
			this.checkFreqRabiZeeman.Tag = eMonitorInfo.FreqRabiZeeman;
			this.checkFreqRabiZeeman.Text = "Rabi-Zeeman";
			this.checkFreqRabiZeeman.UseVisualStyleBackColor = false;
			this.checkFreqRabiZeeman.Click += new System.EventHandler(this.OnChange);
			// 
			// checkFreqRamsey
			// 
			this.checkFreqRamsey.AutoSize = true;
			this.checkFreqRamsey.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(180)), ((System.Byte)(197)), ((System.Byte)(207)));
			this.checkFreqRamsey.Location = new System.Drawing.Point(25, 244);
			this.checkFreqRamsey.Name = "checkFreqRamsey";
			this.checkFreqRamsey.Size = new System.Drawing.Size(64, 17);
			this.checkFreqRamsey.TabIndex = 57;
			this.checkFreqRamsey.Tag = eMonitorInfo.FreqRamsey;
			this.checkFreqRamsey.Text = "Ramsey";
			this.checkFreqRamsey.UseVisualStyleBackColor = false;
			this.checkFreqRamsey.Click += new System.EventHandler(this.OnChange);
			// 
			// checkFreqRabiRamsey
			// 
			this.checkFreqRabiRamsey.AutoSize = true;
			this.checkFreqRabiRamsey.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(180)), ((System.Byte)(197)), ((System.Byte)(207)));
			this.checkFreqRabiRamsey.Location = new System.Drawing.Point(25, 219);
			this.checkFreqRabiRamsey.Name = "checkFreqRabiRamsey";
			this.checkFreqRabiRamsey.Size = new System.Drawing.Size(89, 17);
			this.checkFreqRabiRamsey.TabIndex = 56;
			this.checkFreqRabiRamsey.Tag = eMonitorInfo.FreqRabiRamsey;
			this.checkFreqRabiRamsey.Text = "Rabi-Ramsey";
			this.checkFreqRabiRamsey.UseVisualStyleBackColor = false;
			this.checkFreqRabiRamsey.Click += new System.EventHandler(this.OnChange);
			// 
			// checkFreqNormalization
			// 
			this.checkFreqNormalization.AutoSize = true;
			this.checkFreqNormalization.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(180)), ((System.Byte)(197)), ((System.Byte)(207)));
			this.checkFreqNormalization.Location = new System.Drawing.Point(25, 194);
			this.checkFreqNormalization.Name = "checkFreqNormalization";
			this.checkFreqNormalization.Size = new System.Drawing.Size(89, 17);
			this.checkFreqNormalization.TabIndex = 53;
			this.checkFreqNormalization.Tag = eMonitorInfo.FreqNormalization;
			this.checkFreqNormalization.Text = "Normalization";
			this.checkFreqNormalization.UseVisualStyleBackColor = false;
			this.checkFreqNormalization.Click += new System.EventHandler(this.OnChange);
			// 
			// OptionsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(156)), ((System.Byte)(186)), ((System.Byte)(206)));
			this.ClientSize = new System.Drawing.Size(464, 386);
			this.Controls.Add(this.labelLoadFile);
			this.Controls.Add(this.progressLoadFile);
			this.Controls.Add(this.checkAdcVtuneOcxo);
			this.Controls.Add(this.buttonLoadMeasures);
			this.Controls.Add(this.panelLogRs);
			this.Controls.Add(this.ngGroupLogRs);
			this.Controls.Add(this.radioDisabled);
			this.Controls.Add(this.radioEnabled);
			this.Controls.Add(this.checkAdcOcxoHeater);
			this.Controls.Add(this.checkAdcDroCtrlVoltage);
			this.Controls.Add(this.checkAdcIonPump);
			this.Controls.Add(this.checkAdcDeflectorVoltage);
			this.Controls.Add(this.checkAdcSpectrometerVoltage);
			this.Controls.Add(this.checkAdcHotWire);
			this.Controls.Add(this.checkAdcCField);
			this.Controls.Add(this.checkAdcOvenHeating);
			this.Controls.Add(this.checkAdcOvenTemp2);
			this.Controls.Add(this.checkAdcOvenTemp1);
			this.Controls.Add(this.checkDacMEHighVoltage);
			this.Controls.Add(this.checkDacOvenTemp);
			this.Controls.Add(this.checkDacOcxoCtrlVoltage);
			this.Controls.Add(this.checkDacCField);
			this.Controls.Add(this.checkDacPreampOffset);
			this.Controls.Add(this.checkDacSpectroVoltage);
			this.Controls.Add(this.checkFreqZeeman);
			this.Controls.Add(this.checkFreqRabiZeeman);
			this.Controls.Add(this.checkFreqRamsey);
			this.Controls.Add(this.checkFreqRabiRamsey);
			this.Controls.Add(this.ngGroup4);
			this.Controls.Add(this.ngGroup3);
			this.Controls.Add(this.checkFreqNormalization);
			this.Controls.Add(this.ngGroup1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textPeriod);
			this.Controls.Add(this.ngGroup2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "OptionsForm";
			this.Text = "Monitoring";
			this.Load += new System.EventHandler(this.OnLoad);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
			this.panelLogRs.ResumeLayout(false);
			this.panelLogRs.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
