/*
 * Switches a device on the serial port between the CYMETRA and EUDICS protocols. It sends a
 * protocol-change command and then reopens the port with the other protocol's line settings. On
 * load it probes the device with TYPE; over 8N1 and preselects CYMETRA if the probe succeeds. OK
 * starts a worker thread that runs one of the two switch methods. The worker reports progress and
 * failures through UpdateProgressBar, which runs on the UI thread. While a switch runs,
 * SwitchFinished is false and OnClosing refuses every attempt to close the form.
 */
#region Using directives

using System;
using System.Collections;
using System.Globalization;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using CYMETRA;

#endregion

namespace LogicalCesiumFamily
{
    /// <summary>
    /// Set the EUDICS configuration
    /// </summary>
    public class EUDICSConfigDetails : AdvForm
    {
        #region Members
        /// <summary>
        /// Worker thread started by OnOK to run ChangeComThread; the UI thread keeps pumping
        /// messages while the port is reconfigured.
        /// </summary>
        private Thread thread = null;
        private ManualResetEvent eventThreadKilled = null;
        /// <summary>
        /// Shared port wrapper used by the UI thread in OnLoad (probe) and later by the worker
        /// thread (switch); the two uses do not overlap because the probe finishes before OK can be
        /// pressed.
        /// </summary>
        private ICMCom comm = null;
        private DelUpdateProgressBar dUpdateProgressBar = null;
        private bool SwitchFinished = true;//false if the protocol switch didn't finish propertly and no other changes should be allowed

        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label labelStatus;
        private NGGroup ngGroup2;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.RadioButton radioCymetra;
        private System.Windows.Forms.RadioButton radioEudics;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor
        public EUDICSConfigDetails(ICMCom comm, IPreferences prefs, IDebugLog debugLog)
			: base(debugLog)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            if (comm == null)
            {
                // With no wrapper supplied, a serial one is built on the preferred port at 9600
                // baud, 8 data bits, no parity; a supplied wrapper is used with whatever settings
                // it already has.
                this.comm = new CMSerialCom(new SerialPort());
                this.comm.SetComPort(prefs.ComPort, 9600, 8, Parity.None);
            }
            else
            {
                this.comm = comm;
            }
            radioCymetra.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            radioEudics.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            labelStatus.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);

			// Runs after the three BackColor assignments above.
			AdvForm.ApplySelmevoControlFormat(this);

            // Cached so UpdateProgressBar can hand the same delegate to BeginInvoke on every
            // cross-thread call.
            dUpdateProgressBar = new DelUpdateProgressBar(UpdateProgressBar);
            eventThreadKilled = new ManualResetEvent(false);
            SwitchFinished = true;
        }
        #endregion

        #region MessageHandlers
        private void OnLoad(object sender, EventArgs e)
        {
            // Progress and status stay hidden until OnOK starts a switch.
            progressBar.Visible = false;
            labelStatus.Visible = false;
            buttonOK.Enabled = false;

            // OK stays disabled until a protocol is known or picked. When the device answers TYPE
            // over 8N1, the CYMETRA option is preselected. Otherwise the operator must click a radio
            // button first.
            if (IsCYMETRAMode())
            {
                radioCymetra.Checked = true;
                buttonOK.Enabled = true;
            }
        }
        private void OnOK(object sender, EventArgs e)
        {
            progressBar.Value = 0;
            progressBar.Visible = true;
            labelStatus.Text = "Changing Com Settings...";
            labelStatus.Visible = true;

            // Handed to the worker as its single thread argument; each branch below adds exactly
            // two entries.
            ArrayList parameters = new ArrayList();
            bool toCymetra = false;

            if (radioCymetra.Checked)
            {
                // The CYMETRA switch needs a serial number. Cancelling this dialog returns before the
                // buttons are disabled or SwitchFinished is cleared, so the form stays usable.
                using (EUDICSSerialNumberDetails ESN = new EUDICSSerialNumberDetails())
                {
                    //Get SN
                    if (ESN.ShowDialog() != DialogResult.OK)
                        return;

                    toCymetra = true;
                    parameters.Add(toCymetra);
                    parameters.Add(ESN.SerialNumber);
                }
            }

            if (radioEudics.Checked)
            {
                toCymetra = false;
                parameters.Add(toCymetra);
                // Placeholder that keeps the second slot filled, because ChangeComThread always
                // reads list[1] as an int.
                parameters.Add(-1);//not needed here
            }
            //Now do the Switch
            buttonOK.Enabled = false;
            // Both buttons stay disabled until UpdateProgressBar reports a failure or the form
            // closes at 100 percent.
            buttonCancel.Enabled = false;
            // From here until the worker sets it back, OnClosing cancels any close, including the
            // window's close box.
            SwitchFinished = false;

            thread = new Thread(new ParameterizedThreadStart(ChangeComThread));
            thread.Name = "ChangeCom";
            thread.Start(parameters);
        }
        private void ChangeComThread(object obj)
        {
            ArrayList list = (ArrayList)obj;
            // The list layout is [bool toCymetra, int serialNumber], as built in OnOK.
            bool protocol = (bool)list[0];
            int serialNumber = (int)list[1];
            if (protocol)
            {
                // The bool result of either switch is ignored here; success or failure reaches the
                // user only through the UpdateProgressBar calls inside the switch.
                SwitchToCYMETRAMode(serialNumber);
            }
            else
            {
                SwitchToEUDICSMode();
            }
            this.eventThreadKilled.Set();

            // Set after either switch returns, whether or not it succeeded, so a failed switch
            // leaves the form closable again.
            SwitchFinished = true;
        }
        private delegate void DelUpdateProgressBar(int percent, string status, bool success);
        private void UpdateProgressBar(int percent, string status, bool success)
        {
            if (this.progressBar.InvokeRequired)
            {
                // Called from the worker thread, so the update is queued onto the UI thread with
                // the same arguments and this method runs again there.
                this.BeginInvoke(this.dUpdateProgressBar, new object[] { percent, status, success });
            }
            else
            {
                progressBar.Value = percent;
                labelStatus.Text = status;
                if (!success)
                {
                    // A failed step hands control back to the user so they can retry the switch or
                    // cancel the dialog.
                    buttonCancel.Enabled = true;
                    buttonOK.Enabled = true;
                }
                // At 100 the form closes. Each switch sets SwitchFinished to true before reporting
                // 100, so OnClosing does not cancel this close.
                if (percent >= 100)
                    this.Close();
            }
        }
        /// <summary>
        /// Progress runs 25, 50, 75, 100; failures stop at 30 (open), 55 (switch command), 80
        /// (reopen) or 90 (TYPE check) and return false.
        /// </summary>
        private bool SwitchToCYMETRAMode(int serialNumber)
        {
            //Send command, reopen port
            if (!comm.IsPortOpen())
            {
                UpdateProgressBar(25, "Opening Com Port...", true);
                // The CYMETRA switch command is sent with 7 data bits and odd parity, which are the
                // same settings the EUDICS switch opens with.
                comm.SetComPort(comm.ComPort, 9600, 7, Parity.Odd);
                if (!comm.OpenConnectionWithoutSync())
                {
                    UpdateProgressBar(30, "Failed to Open Com Port", false);
                    return false;
                }
            }
            UpdateProgressBar(50, "Changing Com Settings...", true);
            string rsp;
            //Change RS_PROT
            if (!comm.SendCmd(Utilities.STX + Utilities.Format("P*1_{0}_", new object[] { serialNumber.ToString("00000", CultureInfo.InvariantCulture) }) + Utilities.ETX, out rsp,false))
            {
                this.comm.CloseConnection();
                UpdateProgressBar(55, "Failed to change Com Port Settings", false);
                return false;
            }
            //Twice just to make sure
            if (!comm.SendCmd(Utilities.STX + Utilities.Format("P*1_{0}_", new object[] { serialNumber.ToString("00000", CultureInfo.InvariantCulture) }) + Utilities.ETX, out rsp,false))
            {
                this.comm.CloseConnection();
                UpdateProgressBar(55, "Failed to change Com Port Settings", false);
                return false;
            }
            UpdateProgressBar(75, "Opening Com Port with new Settings...", true);

            // Closed before SetComPort so the new line settings take effect when the port is
            // opened again.
            this.comm.CloseConnection();
            // After the switch the port is reopened as 8N1, the same settings IsCYMETRAMode uses to
            // probe.
            this.comm.SetComPort(comm.ComPort, 9600, 8, Parity.None);
            if (!comm.OpenConnectionWithoutSync())
            {
                UpdateProgressBar(80, "Failed to open Com Port with new Settings", false);
                return false;
            }

            //Send a command to check if the protocol has been changed
            if (!this.comm.SendCmd("TYPE;",out rsp, true))
            {
                //Retry
                if (!this.comm.SendCmd("TYPE;", out rsp, true))
                {
                    this.comm.CloseConnection();
                    UpdateProgressBar(90, "Failed to check protocol switch", false);
                    return false;
                }
            }
            //TYPE Answer or UNKNOWN_CMD after switch to CYMETRA mode? - try to resend after 0.5 seconds (was needed for CC, CC v1.7)
            if ((rsp.IndexOf("TYPE=", System.StringComparison.Ordinal) == -1)
            && (rsp.IndexOf("UNKNOWN_CMD;", StringComparison.Ordinal) == -1))
            {
                // A reply containing UNKNOWN_CMD; is accepted without this retry. Any other reply
                // without TYPE= gets one more TYPE; after 500 ms, and that reply must contain
                // TYPE=.
                Thread.Sleep(500);
                if (!this.comm.SendCmd("TYPE;", out rsp, true))
                {
                    this.comm.CloseConnection();
                    UpdateProgressBar(90, "Failed to check protocol switch", false);
                    return false;
                }
                //Check Answer
                if (rsp.IndexOf("TYPE=", System.StringComparison.Ordinal) == -1)
                {
                    this.comm.CloseConnection();
                    UpdateProgressBar(90, "Failed to check protocol switch", false);
                    return false;
                }
            }
            this.comm.CloseConnection();
            SwitchFinished = true;
            UpdateProgressBar(100, "Ready", true);
            return true;
        }
        /// <summary>
        /// Returns true only if the port is usable at 8N1 and the TYPE; reply passes
        /// Utilities.CheckAnswer. The port is closed on every path after a successful open.
        /// </summary>
        private bool IsCYMETRAMode()
        {
            //Open port if needed
            if (!comm.IsPortOpen())
            {
                // The probe always uses 8N1. A device talking 7O at this point gives no valid TYPE
                // answer and is reported as not in CYMETRA mode.
                comm.SetComPort(comm.ComPort, 9600, 8, Parity.None);
                if (!comm.OpenConnectionWithoutSync())
                {
                    return false;
                }
            }

            //Send a command to check if we're in CYMETRA mode
            string rsp;
            string cmd = "TYPE;";
            // Timeout of 1000 for the probe; each return path after the send calls ResetCmdTimeout
            // so later commands use the default again.
            comm.SetCmdTimeout(1000);
            if (this.comm.SendCmd(cmd, out rsp, true))
            {
                CmdResult error = new CmdResult("Send Type", eResult.OK);
                // Any result other than eResult.OK, including a reply that does not match TYPE, is
                // reported as not in CYMETRA mode.
                error = Utilities.CheckAnswer(rsp, "TYPE", error);
                if (error.ErrorCode != eResult.OK)
                {
                    this.comm.ResetCmdTimeout();
                    this.comm.CloseConnection();
                    return false;
                }
                else
                {
                    this.comm.ResetCmdTimeout();
                    this.comm.CloseConnection();
                    return true;
                }
            }
            else
            {
                this.comm.ResetCmdTimeout();
                this.comm.CloseConnection();
                return false;
            }
        }
        /// <summary>
        /// Same progress and failure values as the CYMETRA switch, except the 90 check. The command
        /// goes out over 8N1, and the port is then reopened at 7 data bits and odd parity.
        /// </summary>
        private bool SwitchToEUDICSMode()
        {
            if (!comm.IsPortOpen())
            {
                UpdateProgressBar(25, "Opening Com Port...", true);
                comm.SetComPort(comm.ComPort, 9600, 8, Parity.None);
                if (!comm.OpenConnectionWithoutSync())
                {
                    UpdateProgressBar(30, "Failed to Open Com Port", false);
                    return false;
                }
            }
            UpdateProgressBar(50, "Changing Com Settings...", true);
            string rsp;
            string cmd = "RS_PROT(E)=9600,O,7,2;";
            if (this.comm.SendCmd(cmd, out rsp, true))
            {
                CmdResult error = new CmdResult("Send EUDICS Mode", eResult.OK);
                // The reply must match StrMsg.Ok. A reply that arrives but does not match fails
                // exactly like a failed send.
                error = Utilities.CheckAnswer(rsp, StrMsg.Ok, error);
                if (error.ErrorCode != eResult.OK)
                {
                    this.comm.CloseConnection();
                    UpdateProgressBar(55, "Failed to change Com Port Settings", false);
                    return false;
                }
            }
            else
            {
                this.comm.CloseConnection();
                UpdateProgressBar(55, "Failed to change Com Port Settings", false);
                return false;
            }
            UpdateProgressBar(75, "Opening Com Port with new Settings...", true);

            this.comm.CloseConnection();
            this.comm.SetComPort(comm.ComPort, 9600, 7, Parity.Odd);
            // Success here means only that the port opened with the new settings; no command is
            // exchanged before it is closed again.
            if (!comm.OpenConnectionWithoutSync())
            {
                UpdateProgressBar(80, "Failed to Open Com Port with new Settings", false);
                return false;
            }

            this.comm.CloseConnection();
            SwitchFinished = true;
            UpdateProgressBar(100, "Ready", true);

            return true;
        }
        private void OnCancel(object sender, EventArgs e)
        {
            this.Close();
        }
        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            // Blocks closing while a switch is running, so the worker never reports progress to a
            // closed form.
            if (!SwitchFinished)
            {
                e.Cancel = true;
            }
        }
        private void OnClickRadio(object sender, EventArgs e)
        {
            // Clicking either radio button gives OK a protocol to act on; until then OnOK could
            // find neither button checked.
            buttonOK.Enabled = true;
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if(this.eventThreadKilled!=null)
                {
                    // Releases the wait handle the worker sets when it finishes.
                    this.eventThreadKilled.Close();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support 
        /// </summary>
        private void InitializeComponent()
        {
            this.ngGroup2 = new CYMETRA.NGGroup();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.labelStatus = new System.Windows.Forms.Label();
            this.radioCymetra = new System.Windows.Forms.RadioButton();
            this.radioEudics = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // ngGroup2
            // 
            this.ngGroup2.BackColor = System.Drawing.SystemColors.Control;
            this.ngGroup2.Highlight = false;
            this.ngGroup2.Location = new System.Drawing.Point(12, 12);
            this.ngGroup2.Name = "ngGroup2";
            this.ngGroup2.Small = false;
            this.ngGroup2.State = CYMETRA.CtrlState.Passive;
            this.ngGroup2.Size = new System.Drawing.Size(329, 104);
            this.ngGroup2.TabIndex = 19;
            this.ngGroup2.Text = "Select Protocol";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(185, 122);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 20;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.OnOK);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(266, 122);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 21;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(33, 83);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(287, 23);
            this.progressBar.TabIndex = 22;
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(30, 66);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(38, 13);
            this.labelStatus.TabIndex = 23;
            this.labelStatus.Text = "Ready";
            // 
            // radioCymetra
            // 
            this.radioCymetra.AutoSize = true;
            this.radioCymetra.Location = new System.Drawing.Point(112, 47);
            this.radioCymetra.Name = "radioCymetra";
            this.radioCymetra.Size = new System.Drawing.Size(59, 17);
            this.radioCymetra.TabIndex = 24;
            this.radioCymetra.TabStop = true;
            this.radioCymetra.Text = "CYMETRA";
            this.radioCymetra.UseVisualStyleBackColor = true;
            this.radioCymetra.Click += new System.EventHandler(this.OnClickRadio);
            // 
            // radioEudics
            // 
            this.radioEudics.AutoSize = true;
            this.radioEudics.Location = new System.Drawing.Point(177, 47);
            this.radioEudics.Name = "radioEudics";
            this.radioEudics.Size = new System.Drawing.Size(65, 17);
            this.radioEudics.TabIndex = 25;
            this.radioEudics.TabStop = true;
            this.radioEudics.Text = "EUDICS";
            this.radioEudics.UseVisualStyleBackColor = true;
            this.radioEudics.Click += new System.EventHandler(this.OnClickRadio);
            // 
            // EUDICSConfigDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 156);
            this.Controls.Add(this.radioEudics);
            this.Controls.Add(this.radioCymetra);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.ngGroup2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EUDICSConfigDetails";
            this.Text = "EUDICS Protocol Configuration";
            this.Load += new System.EventHandler(this.OnLoad);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
	}
}
