using CYMETRA;
using CYMETRA.Controls;

namespace Logical3300Family
{
    partial class MonitoringDetails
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
            this.radioDisabled = new System.Windows.Forms.RadioButton();
            this.radioEnabled = new System.Windows.Forms.RadioButton();
            this.ngGroup2 = new CYMETRA.NGGroup();
            this.ngGroup1 = new CYMETRA.NGGroup();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelFile = new System.Windows.Forms.Label();
            this.labelNbMonitoring = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.numericPeriod = new CYMETRA.Controls.IncrementalUpDown();
            this.ngGroup4 = new CYMETRA.NGGroup();
            this.labelStartTime = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.labelElapsedTime = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.labelFileSize = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.flashToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.liveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.archiveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.labelStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.buttonClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericPeriod)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioDisabled
            // 
            this.radioDisabled.AutoSize = true;
            this.radioDisabled.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.radioDisabled.Location = new System.Drawing.Point(31, 127);
            this.radioDisabled.Name = "radioDisabled";
            this.radioDisabled.Size = new System.Drawing.Size(66, 17);
            this.radioDisabled.TabIndex = 92;
            this.radioDisabled.TabStop = true;
            this.radioDisabled.Text = "Disabled";
            this.radioDisabled.UseVisualStyleBackColor = false;
            this.radioDisabled.Click += new System.EventHandler(this.OnDisabled);
            // 
            // radioEnabled
            // 
            this.radioEnabled.AutoSize = true;
            this.radioEnabled.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.radioEnabled.Location = new System.Drawing.Point(31, 104);
            this.radioEnabled.Name = "radioEnabled";
            this.radioEnabled.Size = new System.Drawing.Size(64, 17);
            this.radioEnabled.TabIndex = 91;
            this.radioEnabled.TabStop = true;
            this.radioEnabled.Text = "Enabled";
            this.radioEnabled.UseVisualStyleBackColor = false;
            this.radioEnabled.Click += new System.EventHandler(this.OnEnabled);
            // 
            // ngGroup2
            // 
            this.ngGroup2.Highlight = false;
            this.ngGroup2.Location = new System.Drawing.Point(14, 52);
            this.ngGroup2.Name = "ngGroup2";
            this.ngGroup2.Size = new System.Drawing.Size(102, 130);
            this.ngGroup2.Small = false;
            this.ngGroup2.State = CYMETRA.CtrlState.Normal;
            this.ngGroup2.TabIndex = 90;
            this.ngGroup2.Text = "Monitoring";
            // 
            // ngGroup1
            // 
            this.ngGroup1.Highlight = false;
            this.ngGroup1.Location = new System.Drawing.Point(122, 52);
            this.ngGroup1.Name = "ngGroup1";
            this.ngGroup1.Size = new System.Drawing.Size(446, 130);
            this.ngGroup1.Small = false;
            this.ngGroup1.State = CYMETRA.CtrlState.Normal;
            this.ngGroup1.TabIndex = 93;
            this.ngGroup1.Text = "Infos";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(138, 105);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 13);
            this.label1.TabIndex = 94;
            this.label1.Text = "File";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(138, 145);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(99, 13);
            this.label2.TabIndex = 95;
            this.label2.Text = "Number of Samples";
            // 
            // labelFile
            // 
            this.labelFile.AutoSize = true;
            this.labelFile.Location = new System.Drawing.Point(262, 105);
            this.labelFile.Name = "labelFile";
            this.labelFile.Size = new System.Drawing.Size(10, 13);
            this.labelFile.TabIndex = 96;
            this.labelFile.Text = "-";
            // 
            // labelNbMonitoring
            // 
            this.labelNbMonitoring.AutoSize = true;
            this.labelNbMonitoring.Location = new System.Drawing.Point(262, 145);
            this.labelNbMonitoring.Name = "labelNbMonitoring";
            this.labelNbMonitoring.Size = new System.Drawing.Size(13, 13);
            this.labelNbMonitoring.TabIndex = 97;
            this.labelNbMonitoring.Text = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.label3.Location = new System.Drawing.Point(472, 227);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 13);
            this.label3.TabIndex = 103;
            this.label3.Text = "[sec] (1 to 3600)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.label5.Location = new System.Drawing.Point(408, 208);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 13);
            this.label5.TabIndex = 102;
            this.label5.Text = "Refreshing period";
            // 
            // numericPeriod
            // 
            this.numericPeriod.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericPeriod.Location = new System.Drawing.Point(407, 224);
            this.numericPeriod.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            this.numericPeriod.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericPeriod.Name = "numericPeriod";
            this.numericPeriod.Size = new System.Drawing.Size(61, 20);
            this.numericPeriod.TabIndex = 104;
            this.numericPeriod.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // ngGroup4
            // 
            this.ngGroup4.Highlight = false;
            this.ngGroup4.Location = new System.Drawing.Point(14, 184);
            this.ngGroup4.Name = "ngGroup4";
            this.ngGroup4.Size = new System.Drawing.Size(554, 86);
            this.ngGroup4.Small = false;
            this.ngGroup4.State = CYMETRA.CtrlState.Normal;
            this.ngGroup4.TabIndex = 105;
            this.ngGroup4.Text = "Time & Period";
            // 
            // labelStartTime
            // 
            this.labelStartTime.AutoSize = true;
            this.labelStartTime.Location = new System.Drawing.Point(99, 210);
            this.labelStartTime.Name = "labelStartTime";
            this.labelStartTime.Size = new System.Drawing.Size(10, 13);
            this.labelStartTime.TabIndex = 107;
            this.labelStartTime.Text = "-";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(30, 210);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(61, 13);
            this.label7.TabIndex = 106;
            this.label7.Text = "Start Time :";
            // 
            // labelElapsedTime
            // 
            this.labelElapsedTime.AutoSize = true;
            this.labelElapsedTime.Location = new System.Drawing.Point(99, 235);
            this.labelElapsedTime.Name = "labelElapsedTime";
            this.labelElapsedTime.Size = new System.Drawing.Size(10, 13);
            this.labelElapsedTime.TabIndex = 109;
            this.labelElapsedTime.Text = "-";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(38, 235);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 13);
            this.label9.TabIndex = 108;
            this.label9.Text = "Duration :";
            // 
            // labelFileSize
            // 
            this.labelFileSize.AutoSize = true;
            this.labelFileSize.Location = new System.Drawing.Point(262, 125);
            this.labelFileSize.Name = "labelFileSize";
            this.labelFileSize.Size = new System.Drawing.Size(10, 13);
            this.labelFileSize.TabIndex = 111;
            this.labelFileSize.Text = "-";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(138, 125);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(46, 13);
            this.label8.TabIndex = 110;
            this.label8.Text = "File Size";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.flashToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(577, 24);
            this.menuStrip1.TabIndex = 112;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // loadToolStripMenuItem
            // 
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            this.loadToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.loadToolStripMenuItem.Text = "Load...";
            this.loadToolStripMenuItem.Click += new System.EventHandler(this.OnLoadMonitoringFile);
            // 
            // flashToolStripMenuItem
            // 
            this.flashToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.liveToolStripMenuItem,
            this.archiveToolStripMenuItem,
            this.clearAllToolStripMenuItem});
            this.flashToolStripMenuItem.Name = "flashToolStripMenuItem";
            this.flashToolStripMenuItem.Size = new System.Drawing.Size(70, 20);
            this.flashToolStripMenuItem.Text = "Telemetry";
            // 
            // liveToolStripMenuItem
            // 
            this.liveToolStripMenuItem.Name = "liveToolStripMenuItem";
            this.liveToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.liveToolStripMenuItem.Text = "Load_Flash...";
            this.liveToolStripMenuItem.Click += new System.EventHandler(this.OnOpenMonitoringRecords);
            // 
            // archiveToolStripMenuItem
            // 
            this.archiveToolStripMenuItem.Name = "archiveToolStripMenuItem";
            this.archiveToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.archiveToolStripMenuItem.Text = "Load_Archive...";
            this.archiveToolStripMenuItem.Click += new System.EventHandler(this.archiveToolStripMenuItem_Click);
            // 
            // clearAllToolStripMenuItem
            // 
            this.clearAllToolStripMenuItem.Name = "clearAllToolStripMenuItem";
            this.clearAllToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.clearAllToolStripMenuItem.Text = "Clear_Flash";
            this.clearAllToolStripMenuItem.Click += new System.EventHandler(this.clearAllToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 270);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(577, 22);
            this.statusStrip1.TabIndex = 113;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // labelStatus
            // 
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(39, 17);
            this.labelStatus.Text = "Ready";
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(507, 25);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(63, 28);
            this.buttonClose.TabIndex = 114;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // MonitoringDetails
            // 
            this.AcceptButton = this.buttonClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(156, 186, 206);
            this.ClientSize = new System.Drawing.Size(577, 292);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.labelFileSize);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.labelElapsedTime);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.labelStartTime);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.numericPeriod);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.labelNbMonitoring);
            this.Controls.Add(this.labelFile);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ngGroup1);
            this.Controls.Add(this.radioDisabled);
            this.Controls.Add(this.radioEnabled);
            this.Controls.Add(this.ngGroup2);
            this.Controls.Add(this.ngGroup4);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "MonitoringDetails";
            this.Text = "Monitoring";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            this.Load += new System.EventHandler(this.OnLoad);
            ((System.ComponentModel.ISupportInitialize)(this.numericPeriod)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton radioDisabled;
        private System.Windows.Forms.RadioButton radioEnabled;
        private CYMETRA.NGGroup ngGroup2;
        private CYMETRA.NGGroup ngGroup1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelFile;
        private System.Windows.Forms.Label labelNbMonitoring;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private CYMETRA.Controls.IncrementalUpDown numericPeriod;
        private CYMETRA.NGGroup ngGroup4;
        private System.Windows.Forms.Label labelStartTime;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label labelElapsedTime;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label labelFileSize;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel labelStatus;
        private System.Windows.Forms.ToolStripMenuItem flashToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem liveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem archiveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearAllToolStripMenuItem;
        private System.Windows.Forms.Button buttonClose;
    }
}
