/*
 * Dialog that reads up to three syslog server addresses and ports, the alarm, audit and security
 * log switches, and a clock-data period from the device through the mib object, and writes back
 * only what the user changed. Loading the form runs OnRefresh, whose three refresh steps each
 * issue a retrieve call and, when it succeeds, copy the value the model now holds into the
 * controls. OK and Apply both go through ApplyChange, which compares each control against the
 * model's SysLog values and sends a command only where they differ. The shared applyFailed flag
 * collects failures from all three apply steps, so OK keeps the dialog open after any error.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYMETRA;

namespace Logical3300Family
{
    /// <summary>
    /// The mib reference passed to the constructor is the only data source; every refresh and apply
    /// step goes through it.
    /// </summary>
    public class SysLogEdit : AdvForm
    {
        #region Constructors

        /// <summary>
        /// windowText becomes the caption, and a non-empty elementName is appended in brackets, so
        /// "Sys Log" with "X" gives "Sys Log [X]".
        /// </summary>
        public SysLogEdit(string windowText, ITorvalix33xxMib mib, string elementName)
        {
            InitializeComponent();

            this.Text = windowText;
            this.mib = mib;
           
            if (!string.IsNullOrEmpty(elementName))
                this.Text = Text + " [" + elementName + "]";
        }
        #endregion

        #region Events CallBacks

        private void OnLoad(object sender, EventArgs e)
        {
            AdvForm.ApplySelmevoControlFormat(this);
            // Apply and OK are handed to SetEditAccessLevel with the logged user's authority level
            // and the super-admin level; Refresh and Cancel are not in the list.
            AdvForm.SetEditAccessLevel(mib.LoggedUser.AutorityLevel, new Button[]{buttonApply, buttonOK} , eUserAuthority.UA_SUPER_ADMIN);
            // Fills the controls from the device after formatting and access are set, reusing the
            // Refresh button handler.
            OnRefresh(sender, e);
        }

        private void OnOK(object sender, EventArgs e)
        {
            ApplyChange();
           
            // ApplyChange has just recomputed applyFailed, so the dialog closes only when every
            // step of this apply succeeded.
            if (!applyFailed)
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
        /// When the result reports an error, shows its message in an error box and returns true, so
        /// a caller can tell the user and mark the apply as failed with one call.
        /// </summary>
        private bool HasError(CmdResult pResult)
        {
            
         if (pResult.HasError()== true)
         {
             AdvForm.ShowMessageBox(pResult.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
             return true;
         }
         return false;
        }


        /// <summary>
        /// The three steps run in this order. The status and period steps still run whatever the
        /// server step returns.
        /// </summary>
        private void ApplyChange()
        {

            // Plain assignment here clears a flag left by an earlier apply; the later two steps
            // only ever set it to true.
            applyFailed = !ApplyChangeSysLogServer();
            ApplyLogsStatus();
            ApplyLogPeriods();
          
        }

        private void ApplyLogPeriods()
        {
            // InitializeComponent gives the NumericUpDown a maximum of 100000 and it keeps the
            // default minimum of 0, so the int cast cannot overflow.
            int periodValue = (int)numericUpDownClockData.Value;          
            Cursor.Current = Cursors.WaitCursor;
            
            Model33xx model = mib.Model as Model33xx;

            CmdResult rc = new CmdResult();

            // Only a period that differs from the model's current one is sent; an unchanged period
            // sends nothing and leaves applyFailed as it was.
            if (!(model.SysLog.SysLogClockDataPeriod == periodValue))
            {
                rc = mib.SendSysLogPeriod(eSysLog.SYSLOG_CLOCK_DATA_PERIOD, periodValue);      
                if (HasError(rc)) applyFailed = true;
            }

            Cursor.Current = Cursors.Default;
        }

        private void ApplyLogsStatus()
        {
            // Each checkbox maps to ENABLED when checked and DISABLED otherwise, the reverse of
            // how RefreshLogs sets them.
            eSTATUS alarmStatus = checkBoxAlarms.Checked?eSTATUS.ENABLED:eSTATUS.DISABLED;
            eSTATUS auditStatus = checkBoxAudit.Checked ? eSTATUS.ENABLED : eSTATUS.DISABLED;
            eSTATUS securityStatus = checkBoxSecurity.Checked ? eSTATUS.ENABLED : eSTATUS.DISABLED;
         
            Cursor.Current = Cursors.WaitCursor;
            CmdResult rc=new CmdResult();

            Model33xx model = mib.Model as Model33xx;

            // Each log type is compared and sent on its own, so a failure on one still lets the
            // others be sent, with one error box per failure.
            if (model.SysLog.SysLogAlarmStatus != alarmStatus)
            {
                rc = mib.SendSysLogStatus(eSysLog.SYSLOG_ALARM, alarmStatus);
                if (HasError(rc)) applyFailed = true;

            }
            if (model.SysLog.SysLogAuditStatus!= auditStatus)
            {
                rc = mib.SendSysLogStatus(eSysLog.SYSLOG_AUDIT, auditStatus);
                if (HasError(rc)) applyFailed = true;
            }
            if (model.SysLog.SysLogSecurityStatus != securityStatus)
            {
                rc = mib.SendSysLogStatus(eSysLog.SYSLOG_SECURITY, securityStatus);
                if (HasError(rc)) applyFailed = true;
            }

            Cursor.Current = Cursors.Default;
        }

        private bool ApplyChangeSysLogServer()
        {
            string SysLogAddress1 = ipAddress1.Text;
            string SysLogAddress2 = ipAddress2.Text;
            string SysLogAddress3 = ipAddress3.Text;
            // Port text is converted with 0 as the default value; the key filter on the port boxes
            // accepts only digits and control keys, so a typed port is never negative but can
            // exceed 65535.
            int SysLogPort1 = Utilities.ConvertWithDefault<int>(textBoxPort1.Text, 0);
            int SysLogPort2 = Utilities.ConvertWithDefault<int>(textBoxPort2.Text, 0);
            int SysLogPort3 = Utilities.ConvertWithDefault<int>(textBoxPort3.Text, 0);

            Model33xx model = mib.Model as Model33xx;

            SYSLOG rSysLog = model.SysLog; //Server Actual on MIB

            // Server numbers 1 to 3 are the same indexes used with GetLogServer and
            // RetrieveSysLogServer.
            LogServer newLogServer1 = new LogServer(1, SysLogAddress1, SysLogPort1);
            LogServer newLogServer2 = new LogServer(2, SysLogAddress2, SysLogPort2);
            LogServer newLogServer3 = new LogServer(3, SysLogAddress3, SysLogPort3);
          
            // A server counts as changed when the LogServer built from the controls does not Equal
            // the model's current one; only changed servers are validated and sent.
            bool bResult1 = !newLogServer1.Equals(rSysLog.GetLogServer(1));
            bool bResult2 = !newLogServer2.Equals(rSysLog.GetLogServer(2));
            bool bResult3 = !newLogServer3.Equals(rSysLog.GetLogServer(3));
            
            Cursor.Current = Cursors.WaitCursor;

            // Starts as a result named for this operation, so the HasError checks that follow
            // unchanged servers have a value to test.
            CmdResult cmdResult = new CmdResult("Send Sys Log Server");

            if (bResult1)
            {
                // An out-of-range port ends the whole method with false, so port 1 set to 70000
                // means servers 2 and 3 are not sent either.
                if (SysLogPort1 < 0 || SysLogPort1 > 65535)
                {
                    AdvForm.ShowMessageBox("Port 1 must be from 0 to 65535", MessageBoxButtons.OK,
                                              MessageBoxIcon.Warning);
                    return false;
                }
                // A port other than 514 is sent only after the user presses OK in a confirmation
                // box; 514 is sent directly.
                if (SysLogPort1 != 514)
                {
                    if (AdvForm.ShowMessageBox("Recommanded Port is 514. Please, press OK to confirm your choice for Port 1.",
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Information) == DialogResult.OK)
                    {
                        cmdResult = mib.SendSysLogServer(newLogServer1);
                    }
                }
                else
                {
                      cmdResult = mib.SendSysLogServer(newLogServer1);
                } 
                
            }
          
            // Checked between servers, so a failed send for server 1 stops before server 2 or 3 is
            // tried.
            if (HasError(cmdResult)) return false;
            if (bResult2)
            {
                if (SysLogPort2 < 0 || SysLogPort2 > 65535)
                {
                    AdvForm.ShowMessageBox("Port 2 must be from 0 to 65535", MessageBoxButtons.OK,
                                              MessageBoxIcon.Warning);
                    return false;
                }
                if (SysLogPort2 != 514)
                {
                    if (AdvForm.ShowMessageBox("Recommanded Port is 514. Please, press OK to confirm your choice for Port 2.",
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Information) == DialogResult.OK)
                    {
                        cmdResult = mib.SendSysLogServer(newLogServer2);
                    }
                }
                else
                {
                     cmdResult = mib.SendSysLogServer(newLogServer2);
                }         
            }
           
            if (HasError(cmdResult)) return false;
            if (bResult3)
            {
                if (SysLogPort3 < 0 || SysLogPort3 > 65535)
                {
                    AdvForm.ShowMessageBox("Port 3 must be from 0 to 65535", MessageBoxButtons.OK,
                                              MessageBoxIcon.Warning);
                    return false;
                }
                if (SysLogPort3 != 514)
                {
                    if (AdvForm.ShowMessageBox("Recommanded Port is 514. Please, press OK to confirm your choice for Port 3.",
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Information) == DialogResult.OK)
                    {
                        cmdResult = mib.SendSysLogServer(newLogServer3);
                    }
                }
                else
                {
                     cmdResult = mib.SendSysLogServer(newLogServer3);
                }
                
            }
           
            Cursor.Current = Cursors.Default;

            // This final result decides what ApplyChange stores in applyFailed.
            if (HasError(cmdResult)) return false;
            return true;
        }
       

       


#endregion

        #region Internzl Methods

        /// <summary>
        /// Shared by Load and the Refresh button, so it overwrites any unsent edits in the controls
        /// with the device's values.
        /// </summary>
        private void OnRefresh(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            RefreshServers();
            RefreshLogs();
            RefreshPeriods();
            Cursor.Current = Cursors.Default;
        }

        private void RefreshPeriods()
        {
            Model33xx model = mib.Model as Model33xx;

            // The control changes only after a successful retrieve, and the period is read back
            // from the model rather than from rc.
            CmdResult rc = mib.RetrieveSysLogPeriod(eSysLog.SYSLOG_CLOCK_DATA_PERIOD);
            if (!HasError(rc))
            {
                numericUpDownClockData.Value = model.SysLog.SysLogClockDataPeriod;
            }
        }

        private void RefreshLogs()
        {
            Model33xx model = mib.Model as Model33xx;

            // Each log type is retrieved separately, so one failure leaves only that checkbox
            // unchanged and the rest are still tried.
            CmdResult rc = mib.RetrieveSysLogStatus(eSysLog.SYSLOG_ALARM);
            if (!HasError(rc))
            {
                checkBoxAlarms.Checked = (model.SysLog.SysLogAlarmStatus == eSTATUS.ENABLED);
            }
            rc = mib.RetrieveSysLogStatus(eSysLog.SYSLOG_AUDIT);
            if (!HasError(rc))
            {
                checkBoxAudit.Checked = (model.SysLog.SysLogAuditStatus == eSTATUS.ENABLED);
            }
            rc = mib.RetrieveSysLogStatus(eSysLog.SYSLOG_SECURITY);
            if (!HasError(rc))
            {
                checkBoxSecurity.Checked = (model.SysLog.SysLogSecurityStatus == eSTATUS.ENABLED);
            }
        }


        private void RefreshServers()
        {
            Model33xx model = mib.Model as Model33xx;

            // After each successful retrieve, address and port come from the model's GetLogServer;
            // on error both controls keep their previous text.
            CmdResult rc = mib.RetrieveSysLogServer(1);
            if (!HasError(rc))
            {
                ipAddress1.Text = model.SysLog.GetLogServer(1).IPAddress;
                textBoxPort1.Text = model.SysLog.GetLogServer(1).Port.ToString();
            }

            rc = mib.RetrieveSysLogServer(2);
            if (!HasError(rc))
            {
                ipAddress2.Text = model.SysLog.GetLogServer(2).IPAddress;
                textBoxPort2.Text = model.SysLog.GetLogServer(2).Port.ToString();
            }
            rc = mib.RetrieveSysLogServer(3);
            if (!HasError(rc))
            {
                ipAddress3.Text = model.SysLog.GetLogServer(3).IPAddress;
                textBoxPort3.Text = model.SysLog.GetLogServer(3).Port.ToString();
            }
        }
        
        #endregion

        #region Fields

        /// <summary>
        /// Device access used for every retrieve and send; current values are read from its Model
        /// cast to Model33xx.
        /// </summary>
        private ITorvalix33xxMib mib;
        /// <summary>
        /// True when any step of the last ApplyChange failed; OnOK reads it.
        /// </summary>
        private bool applyFailed;
        private System.ComponentModel.IContainer components = null;
        #endregion
      
        #region Controls
        private NGGroup ngGroupIPServer;
        private Button buttonOK;
        private Button buttonCancel;
        private Button buttonApply;
        private Button buttonRefresh;
        private IPTextBox ipAddress2;
        private Label labelPort;
        private Label labelIPAddress;
        private IPTextBox ipAddress1;
        private IPTextBox ipAddress3;
        private Label labelServer1;
        private NGGroup ngGroupDataPeriod;
        private CheckBox checkBoxAlarms;
        private Label labelClockData;
       
        private Label labelServer2;
        protected internal Label labelServer3;
        private TextBox textBoxPort1;
        private TextBox textBoxPort2;
        private TextBox textBoxPort3;
        private NGGroup ngGroupLogEntitie;
        private CheckBox checkBoxAudit;
        private CheckBox checkBoxSecurity;
        private NumericUpDown numericUpDownClockData;
        #endregion

        #region Private Methods
        /// <summary>
        /// Wired to all three port boxes in InitializeComponent, it drops any key that is neither a
        /// digit nor a control key such as Backspace.
        /// </summary>
        private void textBoxPort1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }



        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Disposes the designer's component container when there is one, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Creates and lays out the controls and hooks up the button Click, port KeyPress and form
        /// Load handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.ngGroupIPServer = new CYMETRA.NGGroup();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.ipAddress2 = new CYMETRA.IPTextBox();
            this.labelPort = new System.Windows.Forms.Label();
            this.labelIPAddress = new System.Windows.Forms.Label();
            this.ipAddress1 = new CYMETRA.IPTextBox();
            this.ipAddress3 = new CYMETRA.IPTextBox();
            this.labelServer1 = new System.Windows.Forms.Label();
            this.ngGroupDataPeriod = new CYMETRA.NGGroup();
            this.checkBoxAlarms = new System.Windows.Forms.CheckBox();
            this.labelClockData = new System.Windows.Forms.Label();
            this.labelServer2 = new System.Windows.Forms.Label();
            this.labelServer3 = new System.Windows.Forms.Label();
            this.textBoxPort1 = new System.Windows.Forms.TextBox();
            this.textBoxPort2 = new System.Windows.Forms.TextBox();
            this.textBoxPort3 = new System.Windows.Forms.TextBox();
            this.ngGroupLogEntitie = new CYMETRA.NGGroup();
            this.checkBoxAudit = new System.Windows.Forms.CheckBox();
            this.checkBoxSecurity = new System.Windows.Forms.CheckBox();
            this.numericUpDownClockData = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownClockData)).BeginInit();
            this.SuspendLayout();
            // 
            // ngGroupIPServer
            // 
            this.ngGroupIPServer.Highlight = false;
            this.ngGroupIPServer.Location = new System.Drawing.Point(12, 12);
            this.ngGroupIPServer.Name = "ngGroupIPServer";
            this.ngGroupIPServer.Size = new System.Drawing.Size(315, 138);
            this.ngGroupIPServer.Small = false;
            this.ngGroupIPServer.State = CYMETRA.CtrlState.cDEFAULT;
            this.ngGroupIPServer.TabIndex = 0;
            this.ngGroupIPServer.Text = "Servers";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(343, 167);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.OnOK);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(441, 167);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(539, 167);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.TabIndex = 3;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.OnApply);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(637, 167);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(75, 23);
            this.buttonRefresh.TabIndex = 4;
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.OnRefresh);
            // 
            // ipAddress2
            // 
            this.ipAddress2.Location = new System.Drawing.Point(85, 83);
            this.ipAddress2.Name = "ipAddress2";
            this.ipAddress2.Size = new System.Drawing.Size(130, 18);
            this.ipAddress2.TabIndex = 5;
            this.ipAddress2.ToolTipText = "";
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new System.Drawing.Point(260, 35);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(26, 13);
            this.labelPort.TabIndex = 6;
            this.labelPort.Text = "Port";
            // 
            // labelIPAddress
            // 
            this.labelIPAddress.AutoSize = true;
            this.labelIPAddress.Location = new System.Drawing.Point(110, 38);
            this.labelIPAddress.Name = "labelIPAddress";
            this.labelIPAddress.Size = new System.Drawing.Size(58, 13);
            this.labelIPAddress.TabIndex = 8;
            this.labelIPAddress.Text = "IP Address";
            // 
            // ipAddress1
            // 
            this.ipAddress1.Location = new System.Drawing.Point(85, 56);
            this.ipAddress1.Name = "ipAddress1";
            this.ipAddress1.Size = new System.Drawing.Size(130, 18);
            this.ipAddress1.TabIndex = 7;
            this.ipAddress1.ToolTipText = "";
            // 
            // ipAddress3
            // 
            this.ipAddress3.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddress3.Location = new System.Drawing.Point(85, 112);
            this.ipAddress3.Name = "ipAddress3";
            this.ipAddress3.Size = new System.Drawing.Size(130, 18);
            this.ipAddress3.TabIndex = 11;
            this.ipAddress3.ToolTipText = "";
            // 
            // labelServer1
            // 
            this.labelServer1.AutoSize = true;
            this.labelServer1.Location = new System.Drawing.Point(19, 61);
            this.labelServer1.Name = "labelServer1";
            this.labelServer1.Size = new System.Drawing.Size(47, 13);
            this.labelServer1.TabIndex = 17;
            this.labelServer1.Text = "Server 1";
            // 
            // ngGroupDataPeriod
            // 
            this.ngGroupDataPeriod.Highlight = false;
            this.ngGroupDataPeriod.Location = new System.Drawing.Point(532, 12);
            this.ngGroupDataPeriod.Name = "ngGroupDataPeriod";
            this.ngGroupDataPeriod.Size = new System.Drawing.Size(180, 138);
            this.ngGroupDataPeriod.Small = false;
            this.ngGroupDataPeriod.State = CYMETRA.CtrlState.cDEFAULT;
            this.ngGroupDataPeriod.TabIndex = 26;
            this.ngGroupDataPeriod.Text = "Data Collection Rate";
            // 
            // checkBoxAlarms
            // 
            this.checkBoxAlarms.AutoSize = true;
            this.checkBoxAlarms.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(186)))), ((int)(((byte)(206)))));
            this.checkBoxAlarms.Location = new System.Drawing.Point(367, 53);
            this.checkBoxAlarms.Name = "checkBoxAlarms";
            this.checkBoxAlarms.Size = new System.Drawing.Size(78, 17);
            this.checkBoxAlarms.TabIndex = 29;
            this.checkBoxAlarms.Text = "Alarms Log";
            this.checkBoxAlarms.UseVisualStyleBackColor = false;
            // 
            // labelClockData
            // 
            this.labelClockData.AutoSize = true;
            this.labelClockData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(186)))), ((int)(((byte)(206)))));
            this.labelClockData.Location = new System.Drawing.Point(537, 68);
            this.labelClockData.Name = "labelClockData";
            this.labelClockData.Size = new System.Drawing.Size(71, 13);
            this.labelClockData.TabIndex = 33;
            this.labelClockData.Text = "Clock Data[s]";
            // 
            // labelServer2
            // 
            this.labelServer2.AutoSize = true;
            this.labelServer2.Location = new System.Drawing.Point(19, 88);
            this.labelServer2.Name = "labelServer2";
            this.labelServer2.Size = new System.Drawing.Size(47, 13);
            this.labelServer2.TabIndex = 35;
            this.labelServer2.Text = "Server 2";
            // 
            // labelServer3
            // 
            this.labelServer3.AutoSize = true;
            this.labelServer3.Location = new System.Drawing.Point(19, 112);
            this.labelServer3.Name = "labelServer3";
            this.labelServer3.Size = new System.Drawing.Size(47, 13);
            this.labelServer3.TabIndex = 36;
            this.labelServer3.Text = "Server 3";
            // 
            // textBoxPort1
            // 
            this.textBoxPort1.Location = new System.Drawing.Point(244, 53);
            this.textBoxPort1.Name = "textBoxPort1";
            this.textBoxPort1.Size = new System.Drawing.Size(61, 20);
            this.textBoxPort1.TabIndex = 37;
            this.textBoxPort1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxPort1_KeyPress);
            // 
            // textBoxPort2
            // 
            this.textBoxPort2.Location = new System.Drawing.Point(244, 83);
            this.textBoxPort2.Name = "textBoxPort2";
            this.textBoxPort2.Size = new System.Drawing.Size(61, 20);
            this.textBoxPort2.TabIndex = 38;
            this.textBoxPort2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxPort1_KeyPress);
            // 
            // textBoxPort3
            // 
            this.textBoxPort3.Location = new System.Drawing.Point(244, 112);
            this.textBoxPort3.Name = "textBoxPort3";
            this.textBoxPort3.Size = new System.Drawing.Size(61, 20);
            this.textBoxPort3.TabIndex = 39;
            this.textBoxPort3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxPort1_KeyPress);
            // 
            // ngGroupLogEntitie
            // 
            this.ngGroupLogEntitie.Highlight = false;
            this.ngGroupLogEntitie.Location = new System.Drawing.Point(340, 12);
            this.ngGroupLogEntitie.Name = "ngGroupLogEntitie";
            this.ngGroupLogEntitie.Size = new System.Drawing.Size(180, 138);
            this.ngGroupLogEntitie.Small = false;
            this.ngGroupLogEntitie.State = CYMETRA.CtrlState.cDEFAULT;
            this.ngGroupLogEntitie.TabIndex = 40;
            this.ngGroupLogEntitie.Text = "Event Types";
            // 
            // checkBoxAudit
            // 
            this.checkBoxAudit.AutoSize = true;
            this.checkBoxAudit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(186)))), ((int)(((byte)(206)))));
            this.checkBoxAudit.Location = new System.Drawing.Point(367, 84);
            this.checkBoxAudit.Name = "checkBoxAudit";
            this.checkBoxAudit.Size = new System.Drawing.Size(71, 17);
            this.checkBoxAudit.TabIndex = 41;
            this.checkBoxAudit.Text = "Audit Log";
            this.checkBoxAudit.UseVisualStyleBackColor = false;
            // 
            // checkBoxSecurity
            // 
            this.checkBoxSecurity.AutoSize = true;
            this.checkBoxSecurity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(186)))), ((int)(((byte)(206)))));
            this.checkBoxSecurity.Location = new System.Drawing.Point(367, 113);
            this.checkBoxSecurity.Name = "checkBoxSecurity";
            this.checkBoxSecurity.Size = new System.Drawing.Size(85, 17);
            this.checkBoxSecurity.TabIndex = 42;
            this.checkBoxSecurity.Text = "Security Log";
            this.checkBoxSecurity.UseVisualStyleBackColor = false;
            // 
            // numericUpDownClockData
            // 
            this.numericUpDownClockData.Location = new System.Drawing.Point(636, 66);
            this.numericUpDownClockData.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numericUpDownClockData.Name = "numericUpDownClockData";
            this.numericUpDownClockData.Size = new System.Drawing.Size(64, 20);
            this.numericUpDownClockData.TabIndex = 43;
            // 
            // SysLogEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(725, 205);
            this.Controls.Add(this.numericUpDownClockData);
            this.Controls.Add(this.checkBoxSecurity);
            this.Controls.Add(this.checkBoxAudit);
            this.Controls.Add(this.textBoxPort3);
            this.Controls.Add(this.textBoxPort2);
            this.Controls.Add(this.textBoxPort1);
            this.Controls.Add(this.labelServer3);
            this.Controls.Add(this.labelServer2);
            this.Controls.Add(this.labelClockData);
            this.Controls.Add(this.checkBoxAlarms);
            this.Controls.Add(this.ngGroupDataPeriod);
            this.Controls.Add(this.labelServer1);
            this.Controls.Add(this.ipAddress3);
            this.Controls.Add(this.labelIPAddress);
            this.Controls.Add(this.ipAddress1);
            this.Controls.Add(this.labelPort);
            this.Controls.Add(this.ipAddress2);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.ngGroupIPServer);
            this.Controls.Add(this.ngGroupLogEntitie);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SysLogEdit";
            this.Text = "Sys Log";
            this.Load += new System.EventHandler(this.OnLoad);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownClockData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
