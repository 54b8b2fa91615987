using CYMETRA;
namespace Logical3300Family
{
    partial class TCPDetails
    {
        #region Code généré par le Concepteur Windows Form

        private NGGroup ngGroupStaticIp;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonRefresh;
        private IPTextBox ipStaticGateway;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private IPTextBox ipStaticIpAddress;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textMACAddress;
        private System.Windows.Forms.Label label4;
        private IPTextBox ipStaticNetMask;
        private System.Windows.Forms.RadioButton radioDHCPEnabled;
        private System.Windows.Forms.RadioButton radioDHCPDisabled;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private NGGroup ngGroup2;
        private System.Windows.Forms.TextBox textDHCPGateway;
        private System.Windows.Forms.TextBox textDHCPIpAddress;
        private System.Windows.Forms.TextBox textDHCPNetMask;
        private NGGroup ngGroupVlan;
        private System.Windows.Forms.Label labelVlanTag;
        private System.Windows.Forms.CheckBox checkBoxVlanUntagged;
        private System.Windows.Forms.NumericUpDown numericUpDownVlanTag;
        private System.Windows.Forms.TextBox textBoxVlanPriority;
        private System.Windows.Forms.TextBox textBoxVlanEthernetType;
        private System.Windows.Forms.Label labelVlanPriority;
        private System.Windows.Forms.Label labelVlanEthernetType;
        private NGGroup ngGroupDhcpIp;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.ngGroupStaticIp = new CYMETRA.NGGroup();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.ipStaticGateway = new CYMETRA.IPTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ipStaticIpAddress = new CYMETRA.IPTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textMACAddress = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ipStaticNetMask = new CYMETRA.IPTextBox();
            this.radioDHCPEnabled = new System.Windows.Forms.RadioButton();
            this.radioDHCPDisabled = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.ngGroup2 = new CYMETRA.NGGroup();
            this.textDHCPGateway = new System.Windows.Forms.TextBox();
            this.textDHCPIpAddress = new System.Windows.Forms.TextBox();
            this.textDHCPNetMask = new System.Windows.Forms.TextBox();
            this.ngGroupVlan = new CYMETRA.NGGroup();
            this.labelVlanTag = new System.Windows.Forms.Label();
            this.checkBoxVlanUntagged = new System.Windows.Forms.CheckBox();
            this.numericUpDownVlanTag = new System.Windows.Forms.NumericUpDown();
            this.textBoxVlanPriority = new System.Windows.Forms.TextBox();
            this.textBoxVlanEthernetType = new System.Windows.Forms.TextBox();
            this.labelVlanPriority = new System.Windows.Forms.Label();
            this.labelVlanEthernetType = new System.Windows.Forms.Label();
            this.ngGroupDhcpIp = new CYMETRA.NGGroup();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVlanTag)).BeginInit();
            this.SuspendLayout();
            // 
            // ngGroupStaticIp
            // 
            this.ngGroupStaticIp.Highlight = false;
            this.ngGroupStaticIp.Location = new System.Drawing.Point(183, 88);
            this.ngGroupStaticIp.Name = "ngGroupStaticIp";
            this.ngGroupStaticIp.Size = new System.Drawing.Size(148, 157);
            this.ngGroupStaticIp.Small = false;
            this.ngGroupStaticIp.State = CYMETRA.CtrlState.Undefined;
            this.ngGroupStaticIp.TabIndex = 0;
            this.ngGroupStaticIp.Text = "Static IP";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(196, 266);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.OnOK);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(294, 266);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(392, 266);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.TabIndex = 3;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.OnApply);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(490, 266);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(75, 23);
            this.buttonRefresh.TabIndex = 4;
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.OnRefresh);
            // 
            // ipStaticGateway
            // 
            this.ipStaticGateway.Location = new System.Drawing.Point(196, 173);
            this.ipStaticGateway.Name = "ipStaticGateway";
            this.ipStaticGateway.Size = new System.Drawing.Size(130, 18);
            this.ipStaticGateway.TabIndex = 5;
            this.ipStaticGateway.ToolTipText = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(197, 156);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Gateway";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(197, 115);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "IP Address";
            // 
            // ipStaticIpAddress
            // 
            this.ipStaticIpAddress.Location = new System.Drawing.Point(196, 132);
            this.ipStaticIpAddress.Name = "ipStaticIpAddress";
            this.ipStaticIpAddress.Size = new System.Drawing.Size(130, 18);
            this.ipStaticIpAddress.TabIndex = 7;
            this.ipStaticIpAddress.ToolTipText = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(352, 224);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "MAC Address";
            // 
            // textMACAddress
            // 
            this.textMACAddress.Location = new System.Drawing.Point(446, 221);
            this.textMACAddress.Name = "textMACAddress";
            this.textMACAddress.ReadOnly = true;
            this.textMACAddress.Size = new System.Drawing.Size(100, 20);
            this.textMACAddress.TabIndex = 10;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(197, 201);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(94, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Net Mask Address";
            // 
            // ipStaticNetMask
            // 
            this.ipStaticNetMask.BackColor = System.Drawing.SystemColors.Window;
            this.ipStaticNetMask.Location = new System.Drawing.Point(196, 219);
            this.ipStaticNetMask.Name = "ipStaticNetMask";
            this.ipStaticNetMask.Size = new System.Drawing.Size(130, 18);
            this.ipStaticNetMask.TabIndex = 11;
            this.ipStaticNetMask.ToolTipText = "";
            // 
            // radioDHCPEnabled
            // 
            this.radioDHCPEnabled.AutoSize = true;
            this.radioDHCPEnabled.Location = new System.Drawing.Point(51, 55);
            this.radioDHCPEnabled.Name = "radioDHCPEnabled";
            this.radioDHCPEnabled.Size = new System.Drawing.Size(64, 17);
            this.radioDHCPEnabled.TabIndex = 13;
            this.radioDHCPEnabled.TabStop = true;
            this.radioDHCPEnabled.Text = "Enabled";
            this.radioDHCPEnabled.UseVisualStyleBackColor = true;
            this.radioDHCPEnabled.CheckedChanged += new System.EventHandler(this.radioDHCPD_CheckedChanged);
            // 
            // radioDHCPDisabled
            // 
            this.radioDHCPDisabled.AutoSize = true;
            this.radioDHCPDisabled.Location = new System.Drawing.Point(225, 55);
            this.radioDHCPDisabled.Name = "radioDHCPDisabled";
            this.radioDHCPDisabled.Size = new System.Drawing.Size(66, 17);
            this.radioDHCPDisabled.TabIndex = 14;
            this.radioDHCPDisabled.TabStop = true;
            this.radioDHCPDisabled.Text = "Disabled";
            this.radioDHCPDisabled.UseVisualStyleBackColor = true;
            this.radioDHCPDisabled.CheckedChanged += new System.EventHandler(this.radioDHCPD_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(21, 201);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(94, 13);
            this.label6.TabIndex = 21;
            this.label6.Text = "Net Mask Address";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(25, 113);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(58, 13);
            this.label7.TabIndex = 19;
            this.label7.Text = "IP Address";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(21, 156);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(49, 13);
            this.label8.TabIndex = 17;
            this.label8.Text = "Gateway";
            // 
            // ngGroup2
            // 
            this.ngGroup2.Highlight = false;
            this.ngGroup2.Location = new System.Drawing.Point(13, 17);
            this.ngGroup2.Name = "ngGroup2";
            this.ngGroup2.Size = new System.Drawing.Size(318, 65);
            this.ngGroup2.Small = false;
            this.ngGroup2.State = CYMETRA.CtrlState.Undefined;
            this.ngGroup2.TabIndex = 22;
            this.ngGroup2.Text = "DHCP Configuration";
            this.ngGroup2.Click += new System.EventHandler(this.ngGroup2_Click);
            // 
            // textDHCPGateway
            // 
            this.textDHCPGateway.Location = new System.Drawing.Point(24, 173);
            this.textDHCPGateway.Name = "textDHCPGateway";
            this.textDHCPGateway.ReadOnly = true;
            this.textDHCPGateway.Size = new System.Drawing.Size(121, 20);
            this.textDHCPGateway.TabIndex = 23;
            // 
            // textDHCPIpAddress
            // 
            this.textDHCPIpAddress.Location = new System.Drawing.Point(24, 130);
            this.textDHCPIpAddress.Name = "textDHCPIpAddress";
            this.textDHCPIpAddress.ReadOnly = true;
            this.textDHCPIpAddress.Size = new System.Drawing.Size(121, 20);
            this.textDHCPIpAddress.TabIndex = 24;
            // 
            // textDHCPNetMask
            // 
            this.textDHCPNetMask.Location = new System.Drawing.Point(24, 217);
            this.textDHCPNetMask.Name = "textDHCPNetMask";
            this.textDHCPNetMask.ReadOnly = true;
            this.textDHCPNetMask.Size = new System.Drawing.Size(121, 20);
            this.textDHCPNetMask.TabIndex = 25;
            // 
            // ngGroupVlan
            // 
            this.ngGroupVlan.Highlight = false;
            this.ngGroupVlan.Location = new System.Drawing.Point(355, 88);
            this.ngGroupVlan.Name = "ngGroupVlan";
            this.ngGroupVlan.Size = new System.Drawing.Size(211, 126);
            this.ngGroupVlan.Small = false;
            this.ngGroupVlan.State = CYMETRA.CtrlState.Undefined;
            this.ngGroupVlan.TabIndex = 26;
            this.ngGroupVlan.Text = "VLAN";
            // 
            // labelVlanTag
            // 
            this.labelVlanTag.AutoSize = true;
            this.labelVlanTag.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(186)))), ((int)(((byte)(206)))));
            this.labelVlanTag.Location = new System.Drawing.Point(447, 113);
            this.labelVlanTag.Name = "labelVlanTag";
            this.labelVlanTag.Size = new System.Drawing.Size(26, 13);
            this.labelVlanTag.TabIndex = 28;
            this.labelVlanTag.Text = "Tag";
            // 
            // checkBoxVlanUntagged
            // 
            this.checkBoxVlanUntagged.AutoSize = true;
            this.checkBoxVlanUntagged.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(186)))), ((int)(((byte)(206)))));
            this.checkBoxVlanUntagged.Checked = true;
            this.checkBoxVlanUntagged.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxVlanUntagged.Location = new System.Drawing.Point(359, 131);
            this.checkBoxVlanUntagged.Name = "checkBoxVlanUntagged";
            this.checkBoxVlanUntagged.Size = new System.Drawing.Size(73, 17);
            this.checkBoxVlanUntagged.TabIndex = 29;
            this.checkBoxVlanUntagged.Text = "Untagged";
            this.checkBoxVlanUntagged.UseVisualStyleBackColor = false;
            this.checkBoxVlanUntagged.CheckedChanged += new System.EventHandler(this.OnVlanUntaggedChange);
            // 
            // numericUpDownVlanTag
            // 
            this.numericUpDownVlanTag.Location = new System.Drawing.Point(450, 130);
            this.numericUpDownVlanTag.Maximum = new decimal(new int[] {
            4094,
            0,
            0,
            0});
            this.numericUpDownVlanTag.Name = "numericUpDownVlanTag";
            this.numericUpDownVlanTag.ReadOnly = true;
            this.numericUpDownVlanTag.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownVlanTag.TabIndex = 30;
            // 
            // textBoxVlanPriority
            // 
            this.textBoxVlanPriority.Location = new System.Drawing.Point(450, 156);
            this.textBoxVlanPriority.MaxLength = 1;
            this.textBoxVlanPriority.Name = "textBoxVlanPriority";
            this.textBoxVlanPriority.ReadOnly = true;
            this.textBoxVlanPriority.Size = new System.Drawing.Size(100, 20);
            this.textBoxVlanPriority.TabIndex = 31;
            // 
            // textBoxVlanEthernetType
            // 
            this.textBoxVlanEthernetType.Location = new System.Drawing.Point(450, 182);
            this.textBoxVlanEthernetType.MaxLength = 6;
            this.textBoxVlanEthernetType.Name = "textBoxVlanEthernetType";
            this.textBoxVlanEthernetType.ReadOnly = true;
            this.textBoxVlanEthernetType.Size = new System.Drawing.Size(100, 20);
            this.textBoxVlanEthernetType.TabIndex = 32;
            // 
            // labelVlanPriority
            // 
            this.labelVlanPriority.AutoSize = true;
            this.labelVlanPriority.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(186)))), ((int)(((byte)(206)))));
            this.labelVlanPriority.Location = new System.Drawing.Point(376, 159);
            this.labelVlanPriority.Name = "labelVlanPriority";
            this.labelVlanPriority.Size = new System.Drawing.Size(38, 13);
            this.labelVlanPriority.TabIndex = 33;
            this.labelVlanPriority.Text = "Priority";
            // 
            // labelVlanEthernetType
            // 
            this.labelVlanEthernetType.AutoSize = true;
            this.labelVlanEthernetType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(186)))), ((int)(((byte)(206)))));
            this.labelVlanEthernetType.Location = new System.Drawing.Point(371, 185);
            this.labelVlanEthernetType.Name = "labelVlanEthernetType";
            this.labelVlanEthernetType.Size = new System.Drawing.Size(74, 13);
            this.labelVlanEthernetType.TabIndex = 34;
            this.labelVlanEthernetType.Text = "Ethernet Type";
            // 
            // ngGroupDhcpIp
            // 
            this.ngGroupDhcpIp.Highlight = false;
            this.ngGroupDhcpIp.Location = new System.Drawing.Point(13, 88);
            this.ngGroupDhcpIp.Name = "ngGroupDhcpIp";
            this.ngGroupDhcpIp.Size = new System.Drawing.Size(148, 157);
            this.ngGroupDhcpIp.Small = false;
            this.ngGroupDhcpIp.State = CYMETRA.CtrlState.Undefined;
            this.ngGroupDhcpIp.TabIndex = 35;
            this.ngGroupDhcpIp.Text = "Dynamic IP";
            // 
            // TCPDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(575, 300);
            this.Controls.Add(this.labelVlanEthernetType);
            this.Controls.Add(this.labelVlanPriority);
            this.Controls.Add(this.textBoxVlanEthernetType);
            this.Controls.Add(this.textBoxVlanPriority);
            this.Controls.Add(this.numericUpDownVlanTag);
            this.Controls.Add(this.checkBoxVlanUntagged);
            this.Controls.Add(this.labelVlanTag);
            this.Controls.Add(this.ngGroupVlan);
            this.Controls.Add(this.textDHCPNetMask);
            this.Controls.Add(this.textDHCPIpAddress);
            this.Controls.Add(this.textDHCPGateway);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.radioDHCPDisabled);
            this.Controls.Add(this.radioDHCPEnabled);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ipStaticNetMask);
            this.Controls.Add(this.textMACAddress);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ipStaticIpAddress);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ipStaticGateway);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.ngGroup2);
            this.Controls.Add(this.ngGroupStaticIp);
            this.Controls.Add(this.ngGroupDhcpIp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "TCPDetails";
            this.Text = "TCP/IP";
            this.Load += new System.EventHandler(this.OnLoad);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVlanTag)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
