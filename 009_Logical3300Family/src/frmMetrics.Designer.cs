namespace Logical3300Family
{
    partial class frmMetrics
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dataGridViewGeneral = new System.Windows.Forms.DataGridView();
            this.ngGroup2 = new CYMETRA.NGGroup();
            this.buttonREfresh = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGeneral)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dataGridViewGeneral);
            this.panel1.Location = new System.Drawing.Point(0, 22);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(291, 375);
            this.panel1.TabIndex = 4;
            // 
            // dataGridViewGeneral
            // 
            this.dataGridViewGeneral.AllowUserToAddRows = false;
            this.dataGridViewGeneral.AllowUserToDeleteRows = false;
            this.dataGridViewGeneral.AllowUserToResizeColumns = false;
            this.dataGridViewGeneral.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            this.dataGridViewGeneral.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewGeneral.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridViewGeneral.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewGeneral.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewGeneral.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewGeneral.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewGeneral.MultiSelect = false;
            this.dataGridViewGeneral.Name = "dataGridViewGeneral";
            this.dataGridViewGeneral.ReadOnly = true;
            this.dataGridViewGeneral.RowHeadersVisible = false;
            this.dataGridViewGeneral.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewGeneral.Size = new System.Drawing.Size(291, 406);
            this.dataGridViewGeneral.TabIndex = 0;
            // 
            // ngGroup2
            // 
            this.ngGroup2.BackColor = System.Drawing.SystemColors.Control;
            this.ngGroup2.Highlight = false;
            this.ngGroup2.Location = new System.Drawing.Point(0, 1);
            this.ngGroup2.Name = "ngGroup2";
            this.ngGroup2.Size = new System.Drawing.Size(291, 396);
            this.ngGroup2.Small = false;
            this.ngGroup2.State = CYMETRA.CtrlState.Installed;
            this.ngGroup2.TabIndex = 44;
            this.ngGroup2.Text = "Current Values";
            // 
            // buttonREfresh
            // 
            this.buttonREfresh.Location = new System.Drawing.Point(304, 12);
            this.buttonREfresh.Name = "buttonREfresh";
            this.buttonREfresh.Size = new System.Drawing.Size(57, 23);
            this.buttonREfresh.TabIndex = 9;
            this.buttonREfresh.Text = "Refresh";
            this.buttonREfresh.UseVisualStyleBackColor = true;
            this.buttonREfresh.Click += new System.EventHandler(this.buttonREfresh_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(304, 50);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(57, 23);
            this.buttonClose.TabIndex = 10;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 300;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmMetrics
            // 
            this.AcceptButton = this.buttonREfresh;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(369, 409);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonREfresh);
            this.Controls.Add(this.ngGroup2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmMetrics";
            this.ShowIcon = false;
            this.Text = "Clock Data";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMetrics_FormClosing);
            this.Load += new System.EventHandler(this.frmMetrics_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGeneral)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView dataGridViewGeneral;
        private System.Windows.Forms.Button buttonREfresh;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Timer timer1;
        private CYMETRA.NGGroup ngGroup2;
    }
}
