namespace Logical5230Family
{
    partial class AuxInputFrameDetails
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

        private void InitializeComponent()
        {
            this.comboInputType = new System.Windows.Forms.ComboBox();
            this.panelCode = new System.Windows.Forms.Panel();
            this.radioAMI = new System.Windows.Forms.RadioButton();
            this.radioHDB3 = new System.Windows.Forms.RadioButton();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.ngGroup2 = new CYMETRA.NGGroup();
            this.ngGroup1 = new CYMETRA.NGGroup();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioFrameCCS = new System.Windows.Forms.RadioButton();
            this.radioFrameCAS = new System.Windows.Forms.RadioButton();
            this.ngGroup3 = new CYMETRA.NGGroup();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioCrcOff = new System.Windows.Forms.RadioButton();
            this.radioCrcOn = new System.Windows.Forms.RadioButton();
            this.ngGroup4 = new CYMETRA.NGGroup();
            this.panelCode.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboInputType
            // 
            this.comboInputType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboInputType.FormattingEnabled = true;
            this.comboInputType.Items.AddRange(new object[] {
            "MHz",
            "Mbit/s"});
            this.comboInputType.Location = new System.Drawing.Point(28, 58);
            this.comboInputType.Name = "comboInputType";
            this.comboInputType.Size = new System.Drawing.Size(121, 21);
            this.comboInputType.TabIndex = 28;
            this.comboInputType.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
            // 
            // panelCode
            // 
            this.panelCode.BackColor = System.Drawing.Color.Transparent;
            this.panelCode.Controls.Add(this.radioAMI);
            this.panelCode.Controls.Add(this.radioHDB3);
            this.panelCode.Location = new System.Drawing.Point(196, 40);
            this.panelCode.Name = "panelCode";
            this.panelCode.Size = new System.Drawing.Size(115, 60);
            this.panelCode.TabIndex = 27;
            // 
            // radioAMI
            // 
            this.radioAMI.AutoSize = true;
            this.radioAMI.Location = new System.Drawing.Point(29, 34);
            this.radioAMI.Name = "radioAMI";
            this.radioAMI.Size = new System.Drawing.Size(44, 17);
            this.radioAMI.TabIndex = 19;
            this.radioAMI.TabStop = true;
            this.radioAMI.Text = "AMI";
            this.radioAMI.UseVisualStyleBackColor = true;
            this.radioAMI.Click += new System.EventHandler(this.OnChangeCode);
            // 
            // radioHDB3
            // 
            this.radioHDB3.AutoSize = true;
            this.radioHDB3.Location = new System.Drawing.Point(29, 10);
            this.radioHDB3.Name = "radioHDB3";
            this.radioHDB3.Size = new System.Drawing.Size(54, 17);
            this.radioHDB3.TabIndex = 18;
            this.radioHDB3.TabStop = true;
            this.radioHDB3.Text = "HDB3";
            this.radioHDB3.UseVisualStyleBackColor = true;
            this.radioHDB3.Click += new System.EventHandler(this.OnChangeCode);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(255, 210);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(75, 23);
            this.buttonRefresh.TabIndex = 26;
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.OnRefresh);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(174, 210);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.TabIndex = 25;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.OnApply);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(93, 210);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 24;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(12, 210);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 23;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.OnOK);
            // 
            // ngGroup2
            // 
            this.ngGroup2.Highlight = false;
            this.ngGroup2.Location = new System.Drawing.Point(174, 12);
            this.ngGroup2.Name = "ngGroup2";
            this.ngGroup2.Size = new System.Drawing.Size(156, 101);
            this.ngGroup2.Small = false;
            this.ngGroup2.State = CYMETRA.CtrlState.Normal;
            this.ngGroup2.TabIndex = 22;
            this.ngGroup2.Text = "Code";
            // 
            // ngGroup1
            // 
            this.ngGroup1.Highlight = false;
            this.ngGroup1.Location = new System.Drawing.Point(12, 12);
            this.ngGroup1.Name = "ngGroup1";
            this.ngGroup1.Size = new System.Drawing.Size(156, 101);
            this.ngGroup1.Small = false;
            this.ngGroup1.State = CYMETRA.CtrlState.Normal;
            this.ngGroup1.TabIndex = 21;
            this.ngGroup1.Text = "Input Type";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.radioFrameCCS);
            this.panel1.Controls.Add(this.radioFrameCAS);
            this.panel1.Location = new System.Drawing.Point(196, 144);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(115, 50);
            this.panel1.TabIndex = 30;
            // 
            // radioFrameCCS
            // 
            this.radioFrameCCS.AutoSize = true;
            this.radioFrameCCS.Location = new System.Drawing.Point(29, 26);
            this.radioFrameCCS.Name = "radioFrameCCS";
            this.radioFrameCCS.Size = new System.Drawing.Size(46, 17);
            this.radioFrameCCS.TabIndex = 19;
            this.radioFrameCCS.TabStop = true;
            this.radioFrameCCS.Text = "CCS";
            this.radioFrameCCS.UseVisualStyleBackColor = true;
            this.radioFrameCCS.Click += new System.EventHandler(this.OnChangeFrame);
            // 
            // radioFrameCAS
            // 
            this.radioFrameCAS.AutoSize = true;
            this.radioFrameCAS.Location = new System.Drawing.Point(29, 5);
            this.radioFrameCAS.Name = "radioFrameCAS";
            this.radioFrameCAS.Size = new System.Drawing.Size(46, 17);
            this.radioFrameCAS.TabIndex = 18;
            this.radioFrameCAS.TabStop = true;
            this.radioFrameCAS.Text = "CAS";
            this.radioFrameCAS.UseVisualStyleBackColor = true;
            this.radioFrameCAS.Click += new System.EventHandler(this.OnChangeFrame);
            // 
            // ngGroup3
            // 
            this.ngGroup3.Highlight = false;
            this.ngGroup3.Location = new System.Drawing.Point(174, 119);
            this.ngGroup3.Name = "ngGroup3";
            this.ngGroup3.Size = new System.Drawing.Size(156, 85);
            this.ngGroup3.Small = false;
            this.ngGroup3.State = CYMETRA.CtrlState.Normal;
            this.ngGroup3.TabIndex = 29;
            this.ngGroup3.Text = "Frame";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.radioCrcOff);
            this.panel2.Controls.Add(this.radioCrcOn);
            this.panel2.Location = new System.Drawing.Point(34, 144);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(115, 50);
            this.panel2.TabIndex = 32;
            // 
            // radioCrcOff
            // 
            this.radioCrcOff.AutoSize = true;
            this.radioCrcOff.Location = new System.Drawing.Point(29, 26);
            this.radioCrcOff.Name = "radioCrcOff";
            this.radioCrcOff.Size = new System.Drawing.Size(39, 17);
            this.radioCrcOff.TabIndex = 19;
            this.radioCrcOff.TabStop = true;
            this.radioCrcOff.Text = "Off";
            this.radioCrcOff.UseVisualStyleBackColor = true;
            this.radioCrcOff.Click += new System.EventHandler(this.OnChangeCRC);
            // 
            // radioCrcOn
            // 
            this.radioCrcOn.AutoSize = true;
            this.radioCrcOn.Location = new System.Drawing.Point(29, 5);
            this.radioCrcOn.Name = "radioCrcOn";
            this.radioCrcOn.Size = new System.Drawing.Size(39, 17);
            this.radioCrcOn.TabIndex = 18;
            this.radioCrcOn.TabStop = true;
            this.radioCrcOn.Text = "On";
            this.radioCrcOn.UseVisualStyleBackColor = true;
            this.radioCrcOn.Click += new System.EventHandler(this.OnChangeCRC);
            // 
            // ngGroup4
            // 
            this.ngGroup4.Highlight = false;
            this.ngGroup4.Location = new System.Drawing.Point(12, 119);
            this.ngGroup4.Name = "ngGroup4";
            this.ngGroup4.Size = new System.Drawing.Size(156, 85);
            this.ngGroup4.Small = false;
            this.ngGroup4.State = CYMETRA.CtrlState.Normal;
            this.ngGroup4.TabIndex = 31;
            this.ngGroup4.Text = "CRC";
            // 
            // AuxInputFrameDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(156, 186, 206);
            this.ClientSize = new System.Drawing.Size(344, 245);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.ngGroup4);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ngGroup3);
            this.Controls.Add(this.comboInputType);
            this.Controls.Add(this.panelCode);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.ngGroup2);
            this.Controls.Add(this.ngGroup1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "AuxInputFrameDetails";
            this.Text = "Input Details";
            this.Load += new System.EventHandler(this.OnLoad);
            this.panelCode.ResumeLayout(false);
            this.panelCode.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ComboBox comboInputType;
        private System.Windows.Forms.Panel panelCode;
        private System.Windows.Forms.RadioButton radioAMI;
        private System.Windows.Forms.RadioButton radioHDB3;
        private System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private CYMETRA.NGGroup ngGroup2;
        private CYMETRA.NGGroup ngGroup1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioFrameCCS;
        private System.Windows.Forms.RadioButton radioFrameCAS;
        private CYMETRA.NGGroup ngGroup3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton radioCrcOff;
        private System.Windows.Forms.RadioButton radioCrcOn;
        private CYMETRA.NGGroup ngGroup4;
    }
}
