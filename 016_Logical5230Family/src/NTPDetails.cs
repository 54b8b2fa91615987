/*
 * Edits and sends the NTP server network settings of a 5230 through its mib. Opening the dialog
 * runs OnRefresh, which reads each setting from the device into mib.Model.NTP and then copies them
 * into the controls. Every edit goes through OnChanged, which marks the dialog dirty and enables
 * or disables the dependent controls. OK and Apply both call ApplyChange, which sends only when
 * something was edited; OK closes the dialog only if sending succeeded.
 */
using CYMETRA;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Logical5230Family
{
    /// <summary>
    /// Dialog for the NTP server network settings: IP address, net mask, gateway, DHCP, Ethernet
    /// mode, speed and duplex, with the server and Ethernet link status of Model.NTP. Load reads
    /// them from the device. Apply and OK send them and then APPLY_CHANGES.
    /// </summary>
    public class NTPDetails : AdvForm
    {
        #region Construction
        /// <summary>
        /// Used for both the Send and Retrieve commands; the Retrieve calls store their results in
        /// mib.Model.NTP, which OnRefresh and UpdateStatus then read.
        /// </summary>
        private IGPS5230Mib mib;
        /// <summary>
        /// Set by any edit, cleared again after the controls are filled from code.
        /// </summary>
        private bool IsChanged = false;

        public NTPDetails(IGPS5230Mib mib)
        {
            InitializeComponent();

            this.mib = mib;
            this.IsChanged = false;

            this.comboEthernetMode.Items.AddRange(new object[] { eEthernetMode.AUTO, eEthernetMode.MANUAL });
            // The speed items are boxed ints, so the (int) cast in ApplyChange unboxes the
            // selected item directly.
            this.comboEthernetSpeed.Items.AddRange(new object[] { 10, 100 });
            this.comboEthernetDuplex.Items.AddRange(new object[] { eEthernetDuplex.HALF, eEthernetDuplex.FULL });

            this.buttonOK.ForeColor = AdvForm.TextColor;
            this.buttonCancel.ForeColor = AdvForm.TextColor;
            this.buttonApply.ForeColor = AdvForm.TextColor;
            this.buttonRefresh.ForeColor = AdvForm.TextColor;

            this.buttonOK.BackColor = AdvForm.DarkBackColor;
            this.buttonCancel.BackColor = AdvForm.DarkBackColor;
            this.buttonApply.BackColor = AdvForm.DarkBackColor;
            this.buttonRefresh.BackColor = AdvForm.DarkBackColor;
        }
        #endregion

        #region Events
        /// <summary>
        /// Loading the dialog does the same as pressing Refresh, so the controls start with the
        /// device's current values.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            this.OnRefresh(sender, e);
        }

        private void OnOK(object sender, EventArgs e)
        {
            if (this.ApplyChange())
            {
                this.Close();
            }
        }

        private void OnCancel(object sender, EventArgs e)
        {
            this.Close();
        }

        private void OnApply(object sender, EventArgs e)
        {
            this.ApplyChange();
        }

        /// <summary>
        /// Sends DHCP, then address, mask and gateway when DHCP is off, then the Ethernet mode, then
        /// speed and duplex when the mode is manual, and last APPLY_CHANGES. Stops at the first
        /// error.
        /// </summary>
        private bool ApplyChange()
        {
            // With nothing edited, no command is sent and the result is success, so OK simply
            // closes the dialog.
            if (!this.IsChanged)
                return true;

            eOnOff dhcp = this.checkDHCP.Checked ? eOnOff.ON : eOnOff.OFF;
            Cursor.Current = Cursors.WaitCursor;
            CmdResult result = this.mib.SendDHCPMode(dhcp);
            // The address, mask and gateway are sent only for static addressing; with DHCP on, the
            // text boxes are ignored.
            if (!result.HasError() && dhcp == eOnOff.OFF)
            {
                result = this.mib.SendIPAddress(this.textIPAddress.Text);
                if (!result.HasError())
                    result = this.mib.SendIPNetMask(this.textNetMask.Text);
                if (!result.HasError())
                    result = this.mib.SendIPGateway(this.textGateway.Text);
            }
            // With no mode selected, the Ethernet settings are skipped and the result of the
            // address step carries through.
            if (!result.HasError() && this.comboEthernetMode.SelectedItem != null)
            {
                eEthernetMode mode = (eEthernetMode)this.comboEthernetMode.SelectedItem;
                result = this.mib.SendEthernetMode(mode);
                if (!result.HasError() && mode == eEthernetMode.MANUAL)
                {
                    // If no speed is selected, the result stays as it was after SendEthernetMode,
                    // so the duplex is still sent.
                    if (this.comboEthernetSpeed.SelectedItem != null)
                        result = this.mib.SendEthernetSpeed((int)this.comboEthernetSpeed.SelectedItem);
                    if (!result.HasError() && this.comboEthernetDuplex.SelectedItem != null)
                        result = this.mib.SendEthernetDuplex((eEthernetDuplex)this.comboEthernetDuplex.SelectedItem);
                }
            }
            // APPLY_CHANGES is sent only after every earlier command succeeded, so a partial
            // change is never committed.
            if (!result.HasError())
                result = this.mib.SendNTPApplyChanges();
            Cursor.Current = Cursors.Default;

            if (result.HasError())
            {
                AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Cleared only on success, so a failed Apply leaves the edits pending and pressing OK
            // or Apply again resends them all.
            this.IsChanged = false;
            return true;
        }

        private void OnRefresh(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Each read runs only if all earlier ones succeeded, so result holds the first error,
            // or success after all seven reads.
            CmdResult result = this.mib.RetrieveDHCPMode();
            if (!result.HasError())
                result = this.mib.RetrieveIPAddress();
            if (!result.HasError())
                result = this.mib.RetrieveIPNetMask();
            if (!result.HasError())
                result = this.mib.RetrieveIPGateway();
            if (!result.HasError())
                result = this.mib.RetrieveEthernetMode();
            if (!result.HasError())
                result = this.mib.RetrieveEthernetSpeed();
            if (!result.HasError())
                result = this.mib.RetrieveEthernetDuplex();
            Cursor.Current = Cursors.Default;

            // The controls are overwritten only when every read succeeded; on any error they keep
            // what they showed before.
            if (!result.HasError())
            {
                INTPInfos ntp = this.mib.Model.NTP;
                this.checkDHCP.Checked = ntp.DHCPMode == eOnOff.ON;
                this.textIPAddress.Text = ntp.IPAddress;
                this.textNetMask.Text = ntp.IPNetMask;
                this.textGateway.Text = ntp.IPGateway;
                this.comboEthernetMode.SelectedItem = ntp.EthernetMode;
                this.comboEthernetSpeed.SelectedItem = ntp.EthernetSpeed;
                this.comboEthernetDuplex.SelectedItem = ntp.EthernetDuplex;
                this.UpdateEnabled();
                // The assignments above raise TextChanged, CheckedChanged and
                // SelectedIndexChanged, which set the flag through OnChanged, so it is cleared
                // again here.
                this.IsChanged = false;
            }
            else
            {
                // As in NTPKeysDetails: a server not ready yet closes the dialog.
                if (result.ErrorCode == eResult.NTP_RETRIEVE_FAIL)
                {
                    AdvForm.ShowMessageBox("Please wait a moment, NTP server is not ready !", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Close();
                }
                else
                {
                    AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Runs on both success and error, so the status labels show whatever Model.NTP holds
            // at that point.
            this.UpdateStatus();
        }

        private void UpdateStatus()
        {
            // Both values are shown through ToString, for example the name of an enum member.
            this.labelServerStatusValue.Text = this.mib.Model.NTP.ServerStatus.ToString();
            this.labelLinkStatusValue.Text = this.mib.Model.NTP.EthernetLinkStatus.ToString();
        }

        /// <summary>
        /// Address boxes are editable with DHCP off; speed and duplex with the manual mode.
        /// </summary>
        private void UpdateEnabled()
        {
            bool manualAddress = !this.checkDHCP.Checked;
            this.textIPAddress.Enabled = manualAddress;
            this.textNetMask.Enabled = manualAddress;
            this.textGateway.Enabled = manualAddress;

            // The null check matters because the mode combo starts with no selection until a
            // refresh fills it.
            bool manualEthernet = this.comboEthernetMode.SelectedItem != null
                && (eEthernetMode)this.comboEthernetMode.SelectedItem == eEthernetMode.MANUAL;
            this.comboEthernetSpeed.Enabled = manualEthernet;
            this.comboEthernetDuplex.Enabled = manualEthernet;
        }

        /// <summary>
        /// Attached to every editable control in InitializeComponent, so any user edit or code
        /// assignment lands here.
        /// </summary>
        private void OnChanged(object sender, EventArgs e)
        {
            this.IsChanged = true;
            this.UpdateEnabled();
        }
        #endregion

        #region Designer
        private IContainer components = null;
        private CheckBox checkDHCP;
        private TextBox textIPAddress;
        private TextBox textNetMask;
        private TextBox textGateway;
        private ComboBox comboEthernetMode;
        private ComboBox comboEthernetSpeed;
        private ComboBox comboEthernetDuplex;
        private Label labelIPAddress;
        private Label labelNetMask;
        private Label labelGateway;
        private Label labelEthernetMode;
        private Label labelEthernetSpeed;
        private Label labelEthernetDuplex;
        private Label labelServerStatus;
        private Label labelServerStatusValue;
        private Label labelLinkStatus;
        private Label labelLinkStatusValue;
        private Button buttonRefresh;
        private Button buttonApply;
        private Button buttonCancel;
        private Button buttonOK;
        private NGGroup ngGroupNetwork;
        private NGGroup ngGroupStatus;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gives each label the same background colour as the DHCP check box, so they blend with
        /// the group panels behind them.
        /// </summary>
        private static Label NewLabel(string name, string text, int x, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(x, y);
            label.Name = name;
            label.Text = text;
            label.BackColor = Color.FromArgb(180, 197, 207);
            return label;
        }

        private void InitializeComponent()
        {
            this.checkDHCP = new CheckBox();
            this.textIPAddress = new TextBox();
            this.textNetMask = new TextBox();
            this.textGateway = new TextBox();
            this.comboEthernetMode = new ComboBox();
            this.comboEthernetSpeed = new ComboBox();
            this.comboEthernetDuplex = new ComboBox();
            this.labelIPAddress = NewLabel("labelIPAddress", "IP Address", 30, 75);
            this.labelNetMask = NewLabel("labelNetMask", "Net Mask", 30, 101);
            this.labelGateway = NewLabel("labelGateway", "Gateway", 30, 127);
            this.labelEthernetMode = NewLabel("labelEthernetMode", "Ethernet Mode", 30, 153);
            this.labelEthernetSpeed = NewLabel("labelEthernetSpeed", "Speed (Mbit/s)", 30, 180);
            this.labelEthernetDuplex = NewLabel("labelEthernetDuplex", "Duplex", 30, 207);
            this.labelServerStatus = NewLabel("labelServerStatus", "Server Status", 30, 275);
            this.labelServerStatusValue = NewLabel("labelServerStatusValue", "-", 142, 275);
            this.labelLinkStatus = NewLabel("labelLinkStatus", "Ethernet Link", 30, 299);
            this.labelLinkStatusValue = NewLabel("labelLinkStatusValue", "-", 142, 299);
            this.buttonRefresh = new Button();
            this.buttonApply = new Button();
            this.buttonCancel = new Button();
            this.buttonOK = new Button();
            this.ngGroupNetwork = new NGGroup();
            this.ngGroupStatus = new NGGroup();
            this.SuspendLayout();
            //
            // checkDHCP
            //
            this.checkDHCP.AutoSize = true;
            this.checkDHCP.Location = new Point(30, 46);
            this.checkDHCP.Name = "checkDHCP";
            this.checkDHCP.TabIndex = 0;
            this.checkDHCP.Text = "DHCP";
            this.checkDHCP.BackColor = Color.FromArgb(180, 197, 207);
            this.checkDHCP.CheckedChanged += new EventHandler(this.OnChanged);
            //
            // textIPAddress, textNetMask, textGateway
            //
            this.textIPAddress.Location = new Point(142, 72);
            this.textIPAddress.Name = "textIPAddress";
            this.textIPAddress.Size = new Size(150, 20);
            this.textIPAddress.TabIndex = 1;
            this.textIPAddress.TextChanged += new EventHandler(this.OnChanged);
            this.textNetMask.Location = new Point(142, 98);
            this.textNetMask.Name = "textNetMask";
            this.textNetMask.Size = new Size(150, 20);
            this.textNetMask.TabIndex = 2;
            this.textNetMask.TextChanged += new EventHandler(this.OnChanged);
            this.textGateway.Location = new Point(142, 124);
            this.textGateway.Name = "textGateway";
            this.textGateway.Size = new Size(150, 20);
            this.textGateway.TabIndex = 3;
            this.textGateway.TextChanged += new EventHandler(this.OnChanged);
            //
            // comboEthernetMode, comboEthernetSpeed, comboEthernetDuplex
            //
            this.comboEthernetMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboEthernetMode.Location = new Point(142, 150);
            this.comboEthernetMode.Name = "comboEthernetMode";
            this.comboEthernetMode.Size = new Size(150, 21);
            this.comboEthernetMode.TabIndex = 4;
            this.comboEthernetMode.SelectedIndexChanged += new EventHandler(this.OnChanged);
            this.comboEthernetSpeed.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboEthernetSpeed.Location = new Point(142, 177);
            this.comboEthernetSpeed.Name = "comboEthernetSpeed";
            this.comboEthernetSpeed.Size = new Size(150, 21);
            this.comboEthernetSpeed.TabIndex = 5;
            this.comboEthernetSpeed.SelectedIndexChanged += new EventHandler(this.OnChanged);
            this.comboEthernetDuplex.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboEthernetDuplex.Location = new Point(142, 204);
            this.comboEthernetDuplex.Name = "comboEthernetDuplex";
            this.comboEthernetDuplex.Size = new Size(150, 21);
            this.comboEthernetDuplex.TabIndex = 6;
            this.comboEthernetDuplex.SelectedIndexChanged += new EventHandler(this.OnChanged);
            //
            // buttonOK, buttonCancel, buttonApply, buttonRefresh
            //
            this.buttonOK.Location = new Point(12, 332);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 74;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.OnOK);
            this.buttonCancel.Location = new Point(93, 332);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 75;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.OnCancel);
            this.buttonApply.Location = new Point(174, 332);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new Size(75, 23);
            this.buttonApply.TabIndex = 76;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new EventHandler(this.OnApply);
            this.buttonRefresh.Location = new Point(255, 332);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new Size(75, 23);
            this.buttonRefresh.TabIndex = 77;
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new EventHandler(this.OnRefresh);
            //
            // ngGroupNetwork, ngGroupStatus
            //
            this.ngGroupNetwork.Highlight = false;
            this.ngGroupNetwork.Location = new Point(12, 12);
            this.ngGroupNetwork.Name = "ngGroupNetwork";
            this.ngGroupNetwork.Size = new Size(318, 230);
            this.ngGroupNetwork.Small = false;
            this.ngGroupNetwork.State = CtrlState.Normal;
            this.ngGroupNetwork.TabIndex = 72;
            this.ngGroupNetwork.Text = "Network";
            this.ngGroupStatus.Highlight = false;
            this.ngGroupStatus.Location = new Point(12, 248);
            this.ngGroupStatus.Name = "ngGroupStatus";
            this.ngGroupStatus.Size = new Size(318, 78);
            this.ngGroupStatus.Small = false;
            this.ngGroupStatus.State = CtrlState.Normal;
            this.ngGroupStatus.TabIndex = 73;
            this.ngGroupStatus.Text = "Status";
            //
            // NTPDetails
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(345, 367);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelLinkStatusValue);
            this.Controls.Add(this.labelLinkStatus);
            this.Controls.Add(this.labelServerStatusValue);
            this.Controls.Add(this.labelServerStatus);
            this.Controls.Add(this.labelEthernetDuplex);
            this.Controls.Add(this.labelEthernetSpeed);
            this.Controls.Add(this.labelEthernetMode);
            this.Controls.Add(this.labelGateway);
            this.Controls.Add(this.labelNetMask);
            this.Controls.Add(this.labelIPAddress);
            this.Controls.Add(this.comboEthernetDuplex);
            this.Controls.Add(this.comboEthernetSpeed);
            this.Controls.Add(this.comboEthernetMode);
            this.Controls.Add(this.textGateway);
            this.Controls.Add(this.textNetMask);
            this.Controls.Add(this.textIPAddress);
            this.Controls.Add(this.checkDHCP);
            this.Controls.Add(this.ngGroupStatus);
            this.Controls.Add(this.ngGroupNetwork);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "NTPDetails";
            this.Text = "NTP Details";
            this.Load += new EventHandler(this.OnLoad);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
