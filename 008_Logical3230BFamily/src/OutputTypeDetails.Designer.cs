namespace Logical3230BFamily
{
    partial class OutputTypeDetails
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelFreq = new System.Windows.Forms.Label();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.ngGroup2 = new CYMETRA.NGGroup();
            this.comboOutputType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.numericWidth = new System.Windows.Forms.NumericUpDown();
            this.ngGroup1 = new CYMETRA.NGGroup();
            this.radioNeg = new System.Windows.Forms.RadioButton();
            this.radioPos = new System.Windows.Forms.RadioButton();
            this.ngGroup3 = new CYMETRA.NGGroup();
            this.label2 = new System.Windows.Forms.Label();
            this.numericDelay = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.checkSquelch = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericDelay)).BeginInit();
            this.SuspendLayout();
            // 
            // labelFreq
            // 
            this.labelFreq.AutoSize = true;
            this.labelFreq.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.labelFreq.Location = new System.Drawing.Point(88, 59);
            this.labelFreq.Name = "labelFreq";
            this.labelFreq.Size = new System.Drawing.Size(39, 13);
            this.labelFreq.TabIndex = 40;
            this.labelFreq.Text = "Output";
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(287, 211);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(75, 23);
            this.buttonRefresh.TabIndex = 38;
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.OnRefresh);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(196, 211);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.TabIndex = 37;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.OnApply);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(105, 211);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 36;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(14, 211);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 35;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.OnOK);
            // 
            // ngGroup2
            // 
            this.ngGroup2.BackColor = System.Drawing.SystemColors.Control;
            this.ngGroup2.Highlight = false;
            this.ngGroup2.Location = new System.Drawing.Point(13, 15);
            this.ngGroup2.Name = "ngGroup2";
            this.ngGroup2.Size = new System.Drawing.Size(350, 98);
            this.ngGroup2.Small = false;
            this.ngGroup2.State = CYMETRA.CtrlState.Normal;
            this.ngGroup2.TabIndex = 34;
            this.ngGroup2.Text = "Type";
            // 
            // comboOutputType
            // 
            this.comboOutputType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboOutputType.FormattingEnabled = true;
            this.comboOutputType.Items.AddRange(new object[] {
            "1 PPS",
            "100 kHz",
            "1 MHz",
            "5 MHz",
            "10 MHz"});
            this.comboOutputType.Location = new System.Drawing.Point(131, 55);
            this.comboOutputType.Name = "comboOutputType";
            this.comboOutputType.Size = new System.Drawing.Size(157, 21);
            this.comboOutputType.TabIndex = 42;
            this.comboOutputType.SelectedIndexChanged += new System.EventHandler(this.OnSelectedTypeChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.label1.Location = new System.Drawing.Point(251, 151);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 13);
            this.label1.TabIndex = 54;
            this.label1.Text = "[µs] (1 to 250000)";
            // 
            // numericWidth
            // 
            this.numericWidth.Location = new System.Drawing.Point(157, 147);
            this.numericWidth.Maximum = new decimal(new int[] {
            250000,
            0,
            0,
            0});
            this.numericWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericWidth.Name = "numericWidth";
            this.numericWidth.Size = new System.Drawing.Size(75, 20);
            this.numericWidth.TabIndex = 53;
            this.numericWidth.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericWidth.ValueChanged += new System.EventHandler(this.OnChange);
            // 
            // ngGroup1
            // 
            this.ngGroup1.BackColor = System.Drawing.SystemColors.Control;
            this.ngGroup1.Highlight = false;
            this.ngGroup1.Location = new System.Drawing.Point(110, 119);
            this.ngGroup1.Name = "ngGroup1";
            this.ngGroup1.Size = new System.Drawing.Size(253, 86);
            this.ngGroup1.Small = false;
            this.ngGroup1.State = CYMETRA.CtrlState.Normal;
            this.ngGroup1.TabIndex = 52;
            this.ngGroup1.Text = "PPS Width and Delay";
            // 
            // radioNeg
            // 
            this.radioNeg.AutoSize = true;
            this.radioNeg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.radioNeg.Location = new System.Drawing.Point(25, 175);
            this.radioNeg.Name = "radioNeg";
            this.radioNeg.Size = new System.Drawing.Size(68, 17);
            this.radioNeg.TabIndex = 51;
            this.radioNeg.TabStop = true;
            this.radioNeg.Text = "Negative";
            this.radioNeg.UseVisualStyleBackColor = false;
            this.radioNeg.CheckedChanged += new System.EventHandler(this.OnChange);
            // 
            // radioPos
            // 
            this.radioPos.AutoSize = true;
            this.radioPos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.radioPos.Location = new System.Drawing.Point(25, 151);
            this.radioPos.Name = "radioPos";
            this.radioPos.Size = new System.Drawing.Size(62, 17);
            this.radioPos.TabIndex = 50;
            this.radioPos.TabStop = true;
            this.radioPos.Text = "Positive";
            this.radioPos.UseVisualStyleBackColor = false;
            this.radioPos.CheckedChanged += new System.EventHandler(this.OnChange);
            // 
            // ngGroup3
            // 
            this.ngGroup3.BackColor = System.Drawing.SystemColors.Control;
            this.ngGroup3.Highlight = false;
            this.ngGroup3.Location = new System.Drawing.Point(13, 119);
            this.ngGroup3.Name = "ngGroup3";
            this.ngGroup3.Size = new System.Drawing.Size(91, 86);
            this.ngGroup3.Small = false;
            this.ngGroup3.State = CYMETRA.CtrlState.Normal;
            this.ngGroup3.TabIndex = 49;
            this.ngGroup3.Text = "PPS Polarity";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.label2.Location = new System.Drawing.Point(251, 177);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(108, 13);
            this.label2.TabIndex = 56;
            this.label2.Text = "[ns] (0 to 999999990)";
            // 
            // numericDelay
            // 
            this.numericDelay.Location = new System.Drawing.Point(157, 173);
            this.numericDelay.Maximum = new decimal(new int[] {
            999999990,
            0,
            0,
            0});
            this.numericDelay.Name = "numericDelay";
            this.numericDelay.Size = new System.Drawing.Size(89, 20);
            this.numericDelay.TabIndex = 55;
            this.numericDelay.ValueChanged += new System.EventHandler(this.OnChange);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.label3.Location = new System.Drawing.Point(115, 150);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 13);
            this.label3.TabIndex = 57;
            this.label3.Text = "Width";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.label4.Location = new System.Drawing.Point(115, 176);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(34, 13);
            this.label4.TabIndex = 58;
            this.label4.Text = "Delay";
            // 
            // checkSquelch
            // 
            this.checkSquelch.AutoSize = true;
            this.checkSquelch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.checkSquelch.Location = new System.Drawing.Point(131, 82);
            this.checkSquelch.Name = "checkSquelch";
            this.checkSquelch.Size = new System.Drawing.Size(65, 17);
            this.checkSquelch.TabIndex = 60;
            this.checkSquelch.Text = "Squelch";
            this.checkSquelch.UseVisualStyleBackColor = false;
            this.checkSquelch.CheckedChanged += new System.EventHandler(this.OnChange);
            // 
            // OutputTypeDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(376, 246);
            this.Controls.Add(this.checkSquelch);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numericDelay);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericWidth);
            this.Controls.Add(this.ngGroup1);
            this.Controls.Add(this.radioNeg);
            this.Controls.Add(this.radioPos);
            this.Controls.Add(this.ngGroup3);
            this.Controls.Add(this.comboOutputType);
            this.Controls.Add(this.labelFreq);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.ngGroup2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "OutputTypeDetails";
            this.Text = "Output Type Details";
            this.Load += new System.EventHandler(this.OnLoad);
            ((System.ComponentModel.ISupportInitialize)(this.numericWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericDelay)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelFreq;
        private System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private CYMETRA.NGGroup ngGroup2;
        private System.Windows.Forms.ComboBox comboOutputType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericWidth;
        private CYMETRA.NGGroup ngGroup1;
        private System.Windows.Forms.RadioButton radioNeg;
        private System.Windows.Forms.RadioButton radioPos;
        private CYMETRA.NGGroup ngGroup3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericDelay;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox checkSquelch;
    }
}
