namespace Logical3300Family
{
    partial class TELUBitsE1T1Details
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.labelIdleCode = new System.Windows.Forms.Label();
            this.numericIdleCode = new System.Windows.Forms.NumericUpDown();
            this.labelSa8 = new System.Windows.Forms.Label();
            this.comboSa8 = new System.Windows.Forms.ComboBox();
            this.labelSa7 = new System.Windows.Forms.Label();
            this.comboSa7 = new System.Windows.Forms.ComboBox();
            this.labelSa6 = new System.Windows.Forms.Label();
            this.comboSa6 = new System.Windows.Forms.ComboBox();
            this.labelSa5 = new System.Windows.Forms.Label();
            this.comboSa5 = new System.Windows.Forms.ComboBox();
            this.labelSa4 = new System.Windows.Forms.Label();
            this.comboSa4 = new System.Windows.Forms.ComboBox();
            this.checkAis = new System.Windows.Forms.CheckBox();
            this.labelFrame = new System.Windows.Forms.Label();
            this.comboFrame = new System.Windows.Forms.ComboBox();
            this.checkCrc4 = new System.Windows.Forms.CheckBox();
            this.labelCode = new System.Windows.Forms.Label();
            this.comboCode = new System.Windows.Forms.ComboBox();
            this.labelOutputType = new System.Windows.Forms.Label();
            this.comboType = new System.Windows.Forms.ComboBox();
            this.ngGroup2 = new CYMETRA.NGGroup();
            this.ngGroup1 = new CYMETRA.NGGroup();
            this.ngGroup3 = new CYMETRA.NGGroup();
            this.labelSSMBit = new System.Windows.Forms.Label();
            this.comboSSMBit = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericIdleCode)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(276, 315);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(75, 23);
            this.buttonRefresh.TabIndex = 52;
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.OnRefresh);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(189, 315);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.TabIndex = 51;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.OnApply);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(102, 315);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 50;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(15, 315);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 49;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.OnOK);
            // 
            // labelIdleCode
            // 
            this.labelIdleCode.AutoSize = true;
            this.labelIdleCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.labelIdleCode.Location = new System.Drawing.Point(21, 172);
            this.labelIdleCode.Name = "labelIdleCode";
            this.labelIdleCode.Size = new System.Drawing.Size(52, 13);
            this.labelIdleCode.TabIndex = 48;
            this.labelIdleCode.Text = "Idle Code";
            // 
            // numericIdleCode
            // 
            this.numericIdleCode.Location = new System.Drawing.Point(77, 170);
            this.numericIdleCode.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericIdleCode.Name = "numericIdleCode";
            this.numericIdleCode.Size = new System.Drawing.Size(92, 20);
            this.numericIdleCode.TabIndex = 47;
            // 
            // labelSa8
            // 
            this.labelSa8.AutoSize = true;
            this.labelSa8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.labelSa8.Location = new System.Drawing.Point(200, 227);
            this.labelSa8.Name = "labelSa8";
            this.labelSa8.Size = new System.Drawing.Size(29, 13);
            this.labelSa8.TabIndex = 46;
            this.labelSa8.Text = "Sa 8";
            // 
            // comboSa8
            // 
            this.comboSa8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSa8.FormattingEnabled = true;
            this.comboSa8.Items.AddRange(new object[] {
            "ON",
            "OFF"});
            this.comboSa8.Location = new System.Drawing.Point(250, 224);
            this.comboSa8.Name = "comboSa8";
            this.comboSa8.Size = new System.Drawing.Size(84, 21);
            this.comboSa8.TabIndex = 45;
            // 
            // labelSa7
            // 
            this.labelSa7.AutoSize = true;
            this.labelSa7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.labelSa7.Location = new System.Drawing.Point(200, 200);
            this.labelSa7.Name = "labelSa7";
            this.labelSa7.Size = new System.Drawing.Size(29, 13);
            this.labelSa7.TabIndex = 44;
            this.labelSa7.Text = "Sa 7";
            // 
            // comboSa7
            // 
            this.comboSa7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSa7.FormattingEnabled = true;
            this.comboSa7.Items.AddRange(new object[] {
            "ON",
            "OFF"});
            this.comboSa7.Location = new System.Drawing.Point(250, 197);
            this.comboSa7.Name = "comboSa7";
            this.comboSa7.Size = new System.Drawing.Size(84, 21);
            this.comboSa7.TabIndex = 43;
            // 
            // labelSa6
            // 
            this.labelSa6.AutoSize = true;
            this.labelSa6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.labelSa6.Location = new System.Drawing.Point(200, 173);
            this.labelSa6.Name = "labelSa6";
            this.labelSa6.Size = new System.Drawing.Size(29, 13);
            this.labelSa6.TabIndex = 42;
            this.labelSa6.Text = "Sa 6";
            // 
            // comboSa6
            // 
            this.comboSa6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSa6.FormattingEnabled = true;
            this.comboSa6.Items.AddRange(new object[] {
            "ON",
            "OFF"});
            this.comboSa6.Location = new System.Drawing.Point(250, 170);
            this.comboSa6.Name = "comboSa6";
            this.comboSa6.Size = new System.Drawing.Size(84, 21);
            this.comboSa6.TabIndex = 41;
            // 
            // labelSa5
            // 
            this.labelSa5.AutoSize = true;
            this.labelSa5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.labelSa5.Location = new System.Drawing.Point(200, 146);
            this.labelSa5.Name = "labelSa5";
            this.labelSa5.Size = new System.Drawing.Size(29, 13);
            this.labelSa5.TabIndex = 40;
            this.labelSa5.Text = "Sa 5";
            // 
            // comboSa5
            // 
            this.comboSa5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSa5.FormattingEnabled = true;
            this.comboSa5.Items.AddRange(new object[] {
            "ON",
            "OFF"});
            this.comboSa5.Location = new System.Drawing.Point(250, 143);
            this.comboSa5.Name = "comboSa5";
            this.comboSa5.Size = new System.Drawing.Size(84, 21);
            this.comboSa5.TabIndex = 39;
            // 
            // labelSa4
            // 
            this.labelSa4.AutoSize = true;
            this.labelSa4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.labelSa4.Location = new System.Drawing.Point(200, 119);
            this.labelSa4.Name = "labelSa4";
            this.labelSa4.Size = new System.Drawing.Size(29, 13);
            this.labelSa4.TabIndex = 38;
            this.labelSa4.Text = "Sa 4";
            // 
            // comboSa4
            // 
            this.comboSa4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSa4.FormattingEnabled = true;
            this.comboSa4.Items.AddRange(new object[] {
            "ON",
            "OFF"});
            this.comboSa4.Location = new System.Drawing.Point(250, 116);
            this.comboSa4.Name = "comboSa4";
            this.comboSa4.Size = new System.Drawing.Size(84, 21);
            this.comboSa4.TabIndex = 37;
            // 
            // checkAis
            // 
            this.checkAis.AutoSize = true;
            this.checkAis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.checkAis.Location = new System.Drawing.Point(77, 278);
            this.checkAis.Name = "checkAis";
            this.checkAis.Size = new System.Drawing.Size(43, 17);
            this.checkAis.TabIndex = 36;
            this.checkAis.Text = "AIS";
            this.checkAis.UseVisualStyleBackColor = false;
            // 
            // labelFrame
            // 
            this.labelFrame.AutoSize = true;
            this.labelFrame.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.labelFrame.Location = new System.Drawing.Point(21, 146);
            this.labelFrame.Name = "labelFrame";
            this.labelFrame.Size = new System.Drawing.Size(36, 13);
            this.labelFrame.TabIndex = 35;
            this.labelFrame.Text = "Frame";
            // 
            // comboFrame
            // 
            this.comboFrame.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFrame.FormattingEnabled = true;
            this.comboFrame.Location = new System.Drawing.Point(77, 143);
            this.comboFrame.Name = "comboFrame";
            this.comboFrame.Size = new System.Drawing.Size(92, 21);
            this.comboFrame.TabIndex = 34;
            // 
            // checkCrc4
            // 
            this.checkCrc4.AutoSize = true;
            this.checkCrc4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.checkCrc4.Enabled = false;
            this.checkCrc4.Location = new System.Drawing.Point(250, 278);
            this.checkCrc4.Name = "checkCrc4";
            this.checkCrc4.Size = new System.Drawing.Size(57, 17);
            this.checkCrc4.TabIndex = 33;
            this.checkCrc4.Text = "CRC 4";
            this.checkCrc4.UseVisualStyleBackColor = false;
            // 
            // labelCode
            // 
            this.labelCode.AutoSize = true;
            this.labelCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.labelCode.Location = new System.Drawing.Point(21, 119);
            this.labelCode.Name = "labelCode";
            this.labelCode.Size = new System.Drawing.Size(32, 13);
            this.labelCode.TabIndex = 32;
            this.labelCode.Text = "Code";
            // 
            // comboCode
            // 
            this.comboCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCode.FormattingEnabled = true;
            this.comboCode.Location = new System.Drawing.Point(77, 116);
            this.comboCode.Name = "comboCode";
            this.comboCode.Size = new System.Drawing.Size(92, 21);
            this.comboCode.TabIndex = 31;
            // 
            // labelOutputType
            // 
            this.labelOutputType.AutoSize = true;
            this.labelOutputType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.labelOutputType.Location = new System.Drawing.Point(48, 48);
            this.labelOutputType.Name = "labelOutputType";
            this.labelOutputType.Size = new System.Drawing.Size(66, 13);
            this.labelOutputType.TabIndex = 29;
            this.labelOutputType.Text = "Output Type";
            // 
            // comboType
            // 
            this.comboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboType.FormattingEnabled = true;
            this.comboType.Location = new System.Drawing.Point(120, 45);
            this.comboType.Name = "comboType";
            this.comboType.Size = new System.Drawing.Size(121, 21);
            this.comboType.TabIndex = 28;
            this.comboType.SelectionChangeCommitted += new System.EventHandler(this.OnOutputType);
            // 
            // ngGroup2
            // 
            this.ngGroup2.BackColor = System.Drawing.SystemColors.Control;
            this.ngGroup2.Highlight = false;
            this.ngGroup2.Location = new System.Drawing.Point(12, 12);
            this.ngGroup2.Name = "ngGroup2";
            this.ngGroup2.Size = new System.Drawing.Size(339, 67);
            this.ngGroup2.Small = false;
            this.ngGroup2.State = CYMETRA.CtrlState.Normal;
            this.ngGroup2.TabIndex = 53;
            this.ngGroup2.Text = "Configuration";
            // 
            // ngGroup1
            // 
            this.ngGroup1.BackColor = System.Drawing.SystemColors.Control;
            this.ngGroup1.Highlight = false;
            this.ngGroup1.Location = new System.Drawing.Point(12, 85);
            this.ngGroup1.Name = "ngGroup1";
            this.ngGroup1.Size = new System.Drawing.Size(165, 224);
            this.ngGroup1.Small = false;
            this.ngGroup1.State = CYMETRA.CtrlState.Normal;
            this.ngGroup1.TabIndex = 54;
            this.ngGroup1.Text = "E1 & T1";
            // 
            // ngGroup3
            // 
            this.ngGroup3.BackColor = System.Drawing.SystemColors.Control;
            this.ngGroup3.Highlight = false;
            this.ngGroup3.Location = new System.Drawing.Point(183, 85);
            this.ngGroup3.Name = "ngGroup3";
            this.ngGroup3.Size = new System.Drawing.Size(168, 224);
            this.ngGroup3.Small = false;
            this.ngGroup3.State = CYMETRA.CtrlState.Normal;
            this.ngGroup3.TabIndex = 55;
            this.ngGroup3.Text = "E1";
            // 
            // labelSSMBit
            // 
            this.labelSSMBit.AutoSize = true;
            this.labelSSMBit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.labelSSMBit.Location = new System.Drawing.Point(200, 254);
            this.labelSSMBit.Name = "labelSSMBit";
            this.labelSSMBit.Size = new System.Drawing.Size(45, 13);
            this.labelSSMBit.TabIndex = 57;
            this.labelSSMBit.Text = "SSM Bit";
            // 
            // comboSSMBit
            // 
            this.comboSSMBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSSMBit.FormattingEnabled = true;
            this.comboSSMBit.Location = new System.Drawing.Point(250, 251);
            this.comboSSMBit.Name = "comboSSMBit";
            this.comboSSMBit.Size = new System.Drawing.Size(84, 21);
            this.comboSSMBit.TabIndex = 56;
            // 
            // TELUBitsE1T1Details
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(368, 352);
            this.Controls.Add(this.labelSSMBit);
            this.Controls.Add(this.comboSSMBit);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelIdleCode);
            this.Controls.Add(this.numericIdleCode);
            this.Controls.Add(this.labelSa8);
            this.Controls.Add(this.comboSa8);
            this.Controls.Add(this.labelSa7);
            this.Controls.Add(this.comboSa7);
            this.Controls.Add(this.labelSa6);
            this.Controls.Add(this.comboSa6);
            this.Controls.Add(this.labelSa5);
            this.Controls.Add(this.comboSa5);
            this.Controls.Add(this.labelSa4);
            this.Controls.Add(this.comboSa4);
            this.Controls.Add(this.checkAis);
            this.Controls.Add(this.labelFrame);
            this.Controls.Add(this.comboFrame);
            this.Controls.Add(this.checkCrc4);
            this.Controls.Add(this.labelCode);
            this.Controls.Add(this.comboCode);
            this.Controls.Add(this.labelOutputType);
            this.Controls.Add(this.comboType);
            this.Controls.Add(this.ngGroup2);
            this.Controls.Add(this.ngGroup1);
            this.Controls.Add(this.ngGroup3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "TELUBitsE1T1Details";
            this.Text = "Telecom Output Details";
            this.Load += new System.EventHandler(this.OnLoad);
            ((System.ComponentModel.ISupportInitialize)(this.numericIdleCode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label labelIdleCode;
        private System.Windows.Forms.NumericUpDown numericIdleCode;
        private System.Windows.Forms.Label labelSa8;
        private System.Windows.Forms.ComboBox comboSa8;
        private System.Windows.Forms.Label labelSa7;
        private System.Windows.Forms.ComboBox comboSa7;
        private System.Windows.Forms.Label labelSa6;
        private System.Windows.Forms.ComboBox comboSa6;
        private System.Windows.Forms.Label labelSa5;
        private System.Windows.Forms.ComboBox comboSa5;
        private System.Windows.Forms.Label labelSa4;
        private System.Windows.Forms.ComboBox comboSa4;
        private System.Windows.Forms.CheckBox checkAis;
        private System.Windows.Forms.Label labelFrame;
        private System.Windows.Forms.ComboBox comboFrame;
        private System.Windows.Forms.CheckBox checkCrc4;
        private System.Windows.Forms.Label labelCode;
        private System.Windows.Forms.ComboBox comboCode;
        private System.Windows.Forms.Label labelOutputType;
        private System.Windows.Forms.ComboBox comboType;
        private CYMETRA.NGGroup ngGroup2;
        private CYMETRA.NGGroup ngGroup1;
        private CYMETRA.NGGroup ngGroup3;
        private System.Windows.Forms.Label labelSSMBit;
        private System.Windows.Forms.ComboBox comboSSMBit;
    }
}
