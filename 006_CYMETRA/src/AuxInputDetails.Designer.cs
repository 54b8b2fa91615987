namespace CYMETRA
{
    partial class AuxInputDetails
    {
        private NGGroup ngGroup1;
        private NGGroup ngGroup2;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.Panel panelCode;
        private System.Windows.Forms.RadioButton radioAMI;
        private System.Windows.Forms.RadioButton radioHDB3;
        private System.Windows.Forms.ComboBox comboInputType;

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
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.panelCode = new System.Windows.Forms.Panel();
            this.radioAMI = new System.Windows.Forms.RadioButton();
            this.radioHDB3 = new System.Windows.Forms.RadioButton();
            this.ngGroup2 = new NGGroup();
            this.ngGroup1 = new NGGroup();
            this.comboInputType = new System.Windows.Forms.ComboBox();
            this.panelCode.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(12, 120);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 10;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.OnOK);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(93, 120);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(174, 120);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.TabIndex = 12;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.OnApply);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(255, 120);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(75, 23);
            this.buttonRefresh.TabIndex = 13;
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.OnRefresh);
            // 
            // panelCode
            // 
            this.panelCode.BackColor = System.Drawing.Color.Transparent;
            this.panelCode.Controls.Add(this.radioAMI);
            this.panelCode.Controls.Add(this.radioHDB3);
            this.panelCode.Location = new System.Drawing.Point(196, 40);
            this.panelCode.Name = "panelCode";
            this.panelCode.Size = new System.Drawing.Size(115, 60);
            this.panelCode.TabIndex = 19;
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
            // ngGroup2
            // 
            this.ngGroup2.Highlight = false;
            this.ngGroup2.Location = new System.Drawing.Point(174, 12);
            this.ngGroup2.Name = "ngGroup2";
            this.ngGroup2.Size = new System.Drawing.Size(156, 101);
            this.ngGroup2.Small = false;
            this.ngGroup2.State = CtrlState.Inactive;
            this.ngGroup2.TabIndex = 9;
            this.ngGroup2.Text = "Input Code";
            // 
            // ngGroup1
            // 
            this.ngGroup1.Highlight = false;
            this.ngGroup1.Location = new System.Drawing.Point(12, 12);
            this.ngGroup1.Name = "ngGroup1";
            this.ngGroup1.Size = new System.Drawing.Size(156, 101);
            this.ngGroup1.Small = false;
            this.ngGroup1.State = CtrlState.Inactive;
            this.ngGroup1.TabIndex = 8;
            this.ngGroup1.Text = "Input Type";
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
            this.comboInputType.TabIndex = 20;
            this.comboInputType.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
            this.comboInputType.SelectedValueChanged += new System.EventHandler(this.OnSelectedIndexChanged);
            this.comboInputType.Click += new System.EventHandler(this.OnChange);
            // 
            // AuxInputDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 155);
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
            this.Name = "AuxInputDetails";
            this.Text = "Input Details";
            this.Load += new System.EventHandler(this.OnLoad);
            this.panelCode.ResumeLayout(false);
            this.panelCode.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
