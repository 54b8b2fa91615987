namespace Terminal {
    public partial class TerminalForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            this.status = new System.Windows.Forms.StatusStrip();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.listBoxCmd = new System.Windows.Forms.ListBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.textBoxAnswer = new System.Windows.Forms.RichTextBox();
            this.textBoxCmd = new System.Windows.Forms.TextBox();
            this.menu = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearLogToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveLogToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.menu.SuspendLayout();
            this.SuspendLayout();
            // 
            // status
            // 
            this.status.Location = new System.Drawing.Point(0, 446);
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(626, 22);
            this.status.TabIndex = 1;
            this.status.Text = "statusStrip1";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 24);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.listBoxCmd);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(626, 422);
            this.splitContainer1.SplitterDistance = 204;
            this.splitContainer1.TabIndex = 2;
            // 
            // listBoxCmd
            // 
            this.listBoxCmd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxCmd.FormattingEnabled = true;
            this.listBoxCmd.Location = new System.Drawing.Point(0, 0);
            this.listBoxCmd.Name = "listBoxCmd";
            this.listBoxCmd.Size = new System.Drawing.Size(204, 422);
            this.listBoxCmd.TabIndex = 0;
            this.listBoxCmd.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.textBoxAnswer);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.textBoxCmd);
            this.splitContainer2.Size = new System.Drawing.Size(418, 422);
            this.splitContainer2.SplitterDistance = 119;
            this.splitContainer2.TabIndex = 0;
            // 
            // textBoxAnswer
            // 
            this.textBoxAnswer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxAnswer.Location = new System.Drawing.Point(0, 0);
            this.textBoxAnswer.Name = "textBoxAnswer";
            this.textBoxAnswer.Size = new System.Drawing.Size(418, 119);
            this.textBoxAnswer.TabIndex = 0;
            this.textBoxAnswer.Text = "";
            // 
            // textBoxCmd
            // 
            this.textBoxCmd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxCmd.Location = new System.Drawing.Point(0, 0);
            this.textBoxCmd.Multiline = true;
            this.textBoxCmd.Name = "textBoxCmd";
            this.textBoxCmd.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxCmd.Size = new System.Drawing.Size(418, 299);
            this.textBoxCmd.TabIndex = 0;
            this.textBoxCmd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            // 
            // menu
            // 
            this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
            this.menu.Location = new System.Drawing.Point(0, 0);
            this.menu.Name = "menu";
            this.menu.Size = new System.Drawing.Size(626, 24);
            this.menu.TabIndex = 3;
            this.menu.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearLogToolStripMenuItem1,
            this.saveLogToolStripMenuItem1});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // clearLogToolStripMenuItem1
            // 
            this.clearLogToolStripMenuItem1.Name = "clearLogToolStripMenuItem1";
            this.clearLogToolStripMenuItem1.Size = new System.Drawing.Size(123, 22);
            this.clearLogToolStripMenuItem1.Text = "Clear";
            this.clearLogToolStripMenuItem1.Click += new System.EventHandler(this.OnClearLog);
            // 
            // saveLogToolStripMenuItem1
            // 
            this.saveLogToolStripMenuItem1.Name = "saveLogToolStripMenuItem1";
            this.saveLogToolStripMenuItem1.Size = new System.Drawing.Size(123, 22);
            this.saveLogToolStripMenuItem1.Text = "Save As...";
            this.saveLogToolStripMenuItem1.Click += new System.EventHandler(this.OnSaveLog);
            // 
            // TerminalForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(626, 468);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.status);
            this.Controls.Add(this.menu);
            this.MainMenuStrip = this.menu;
            this.MaximizeBox = false;
            this.Name = "TerminalForm";
            this.ShowIcon = false;
            this.Text = "Terminal";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnClosed);
            this.Load += new System.EventHandler(this.OnLoad);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.menu.ResumeLayout(false);
            this.menu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        System.Windows.Forms.SplitContainer splitContainer1;
        System.Windows.Forms.ListBox listBoxCmd;
        System.Windows.Forms.SplitContainer splitContainer2;
        System.Windows.Forms.RichTextBox textBoxAnswer;
        System.Windows.Forms.TextBox textBoxCmd;
        private System.Windows.Forms.StatusStrip status;
        private System.Windows.Forms.MenuStrip menu;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearLogToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem saveLogToolStripMenuItem1;
    }
}
