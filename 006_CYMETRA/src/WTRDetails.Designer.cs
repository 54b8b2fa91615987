namespace CYMETRA
{
    partial class WTRDetails
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.ngGroup2 = new NGGroup();
            this.ngGroup1 = new NGGroup();
            this.buttonClearWTR2 = new System.Windows.Forms.Button();
            this.labelUnitInput2 = new System.Windows.Forms.Label();
            this.textBoxRemInput2 = new System.Windows.Forms.TextBox();
            this.labelInput2 = new System.Windows.Forms.Label();
            this.buttonClearWTR1 = new System.Windows.Forms.Button();
            this.labelUnitInput1 = new System.Windows.Forms.Label();
            this.textBoxRemInput1 = new System.Windows.Forms.TextBox();
            this.labelInput1 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numericWTR = new System.Windows.Forms.NumericUpDown();
            this.radioDisabled = new System.Windows.Forms.RadioButton();
            this.radioEnabled = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.numericWTR)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(12, 210);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.OnOK);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(93, 210);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(174, 210);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.TabIndex = 2;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.OnApply);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(255, 210);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(75, 23);
            this.buttonRefresh.TabIndex = 3;
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.OnRefresh);
            // 
            // ngGroup2
            // 
            this.ngGroup2.Highlight = false;
            this.ngGroup2.Location = new System.Drawing.Point(12, 12);
            this.ngGroup2.Name = "ngGroup2";
            this.ngGroup2.Size = new System.Drawing.Size(318, 138);
            this.ngGroup2.Small = false;
            this.ngGroup2.State = CtrlState.Inactive;
            this.ngGroup2.TabIndex = 15;
            this.ngGroup2.Text = "Wait to Restore Time";
            // 
            // ngGroup1
            // 
            this.ngGroup1.Highlight = false;
            this.ngGroup1.Location = new System.Drawing.Point(12, 156);
            this.ngGroup1.Name = "ngGroup1";
            this.ngGroup1.Size = new System.Drawing.Size(318, 48);
            this.ngGroup1.Small = false;
            this.ngGroup1.State = CtrlState.Inactive;
            this.ngGroup1.TabIndex = 16;
            this.ngGroup1.Text = "Administrative State";
            // 
            // buttonClearWTR2
            // 
            this.buttonClearWTR2.Location = new System.Drawing.Point(240, 113);
            this.buttonClearWTR2.Name = "buttonClearWTR2";
            this.buttonClearWTR2.Size = new System.Drawing.Size(75, 23);
            this.buttonClearWTR2.TabIndex = 26;
            this.buttonClearWTR2.Text = "Clear";
            this.buttonClearWTR2.UseVisualStyleBackColor = true;
            this.buttonClearWTR2.Click += new System.EventHandler(this.OnClearWTR2);
            // 
            // labelUnitInput2
            // 
            this.labelUnitInput2.AutoSize = true;
            this.labelUnitInput2.Location = new System.Drawing.Point(132, 118);
            this.labelUnitInput2.Name = "labelUnitInput2";
            this.labelUnitInput2.Size = new System.Drawing.Size(102, 13);
            this.labelUnitInput2.TabIndex = 25;
            this.labelUnitInput2.Text = "Seconds Remaining";
            // 
            // textBoxRemInput2
            // 
            this.textBoxRemInput2.Location = new System.Drawing.Point(75, 115);
            this.textBoxRemInput2.Name = "textBoxRemInput2";
            this.textBoxRemInput2.ReadOnly = true;
            this.textBoxRemInput2.Size = new System.Drawing.Size(52, 20);
            this.textBoxRemInput2.TabIndex = 24;
            // 
            // labelInput2
            // 
            this.labelInput2.AutoSize = true;
            this.labelInput2.Location = new System.Drawing.Point(27, 118);
            this.labelInput2.Name = "labelInput2";
            this.labelInput2.Size = new System.Drawing.Size(46, 13);
            this.labelInput2.TabIndex = 23;
            this.labelInput2.Text = "Input 2 :";
            // 
            // buttonClearWTR1
            // 
            this.buttonClearWTR1.Location = new System.Drawing.Point(240, 87);
            this.buttonClearWTR1.Name = "buttonClearWTR1";
            this.buttonClearWTR1.Size = new System.Drawing.Size(75, 23);
            this.buttonClearWTR1.TabIndex = 22;
            this.buttonClearWTR1.Text = "Clear";
            this.buttonClearWTR1.UseVisualStyleBackColor = true;
            this.buttonClearWTR1.Click += new System.EventHandler(this.OnClearWTR1);
            // 
            // labelUnitInput1
            // 
            this.labelUnitInput1.AutoSize = true;
            this.labelUnitInput1.Location = new System.Drawing.Point(132, 92);
            this.labelUnitInput1.Name = "labelUnitInput1";
            this.labelUnitInput1.Size = new System.Drawing.Size(102, 13);
            this.labelUnitInput1.TabIndex = 21;
            this.labelUnitInput1.Text = "Seconds Remaining";
            // 
            // textBoxRemInput1
            // 
            this.textBoxRemInput1.Location = new System.Drawing.Point(75, 89);
            this.textBoxRemInput1.Name = "textBoxRemInput1";
            this.textBoxRemInput1.ReadOnly = true;
            this.textBoxRemInput1.Size = new System.Drawing.Size(52, 20);
            this.textBoxRemInput1.TabIndex = 20;
            // 
            // labelInput1
            // 
            this.labelInput1.AutoSize = true;
            this.labelInput1.Location = new System.Drawing.Point(27, 92);
            this.labelInput1.Name = "labelInput1";
            this.labelInput1.Size = new System.Drawing.Size(46, 13);
            this.labelInput1.TabIndex = 19;
            this.labelInput1.Text = "Input 1 :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(160, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 18;
            this.label1.Text = "10 - 2500 [sec]";
            // 
            // numericWTR
            // 
            this.numericWTR.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericWTR.Location = new System.Drawing.Point(104, 44);
            this.numericWTR.Maximum = new decimal(new int[] {
            2500,
            0,
            0,
            0});
            this.numericWTR.Name = "numericWTR";
            this.numericWTR.Size = new System.Drawing.Size(50, 20);
            this.numericWTR.TabIndex = 17;
            this.numericWTR.ValueChanged += new System.EventHandler(this.OnChange);
            // 
            // radioDisabled
            // 
            this.radioDisabled.AutoSize = true;
            this.radioDisabled.Location = new System.Drawing.Point(187, 181);
            this.radioDisabled.Name = "radioDisabled";
            this.radioDisabled.Size = new System.Drawing.Size(66, 17);
            this.radioDisabled.TabIndex = 28;
            this.radioDisabled.TabStop = true;
            this.radioDisabled.Text = "Disabled";
            this.radioDisabled.UseVisualStyleBackColor = true;
            this.radioDisabled.Click += new System.EventHandler(this.OnDisabled);
            // 
            // radioEnabled
            // 
            this.radioEnabled.AutoSize = true;
            this.radioEnabled.Location = new System.Drawing.Point(97, 181);
            this.radioEnabled.Name = "radioEnabled";
            this.radioEnabled.Size = new System.Drawing.Size(64, 17);
            this.radioEnabled.TabIndex = 27;
            this.radioEnabled.TabStop = true;
            this.radioEnabled.Text = "Enabled";
            this.radioEnabled.UseVisualStyleBackColor = true;
            this.radioEnabled.Click += new System.EventHandler(this.OnEnabled);
            // 
            // WTRDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(343, 243);
            this.Controls.Add(this.radioDisabled);
            this.Controls.Add(this.radioEnabled);
            this.Controls.Add(this.buttonClearWTR2);
            this.Controls.Add(this.labelUnitInput2);
            this.Controls.Add(this.textBoxRemInput2);
            this.Controls.Add(this.labelInput2);
            this.Controls.Add(this.buttonClearWTR1);
            this.Controls.Add(this.labelUnitInput1);
            this.Controls.Add(this.textBoxRemInput1);
            this.Controls.Add(this.labelInput1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericWTR);
            this.Controls.Add(this.ngGroup1);
            this.Controls.Add(this.ngGroup2);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "WTRDetails";
            this.Text = "WTR Details";
            this.Load += new System.EventHandler(this.OnLoad);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            ((System.ComponentModel.ISupportInitialize)(this.numericWTR)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonRefresh;
        private NGGroup ngGroup2;
        private NGGroup ngGroup1;
        private System.Windows.Forms.Button buttonClearWTR2;
        private System.Windows.Forms.Label labelUnitInput2;
        private System.Windows.Forms.TextBox textBoxRemInput2;
        private System.Windows.Forms.Label labelInput2;
        private System.Windows.Forms.Button buttonClearWTR1;
        private System.Windows.Forms.Label labelUnitInput1;
        private System.Windows.Forms.TextBox textBoxRemInput1;
        private System.Windows.Forms.Label labelInput1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericWTR;
        private System.Windows.Forms.RadioButton radioDisabled;
        private System.Windows.Forms.RadioButton radioEnabled;
    }
}
