namespace ClockSettings
{
  partial class frmEncryptedSettings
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
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      this.dataGridSysInventory = new System.Windows.Forms.DataGridView();
      this.btnExport = new System.Windows.Forms.Button();
      this.btnConfigure = new System.Windows.Forms.Button();
      this.label1 = new System.Windows.Forms.Label();
      this.btnLoad = new System.Windows.Forms.Button();
      this.progressBar1 = new System.Windows.Forms.ProgressBar();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridSysInventory)).BeginInit();
      this.SuspendLayout();
      // 
      // dataGridSysInventory
      // 
      this.dataGridSysInventory.AllowUserToAddRows = false;
      this.dataGridSysInventory.AllowUserToDeleteRows = false;
      this.dataGridSysInventory.AllowUserToResizeColumns = false;
      this.dataGridSysInventory.AllowUserToResizeRows = false;
      dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
      this.dataGridSysInventory.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
      this.dataGridSysInventory.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.dataGridSysInventory.BackgroundColor = System.Drawing.Color.White;
      this.dataGridSysInventory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridSysInventory.Location = new System.Drawing.Point(12, 34);
      this.dataGridSysInventory.Name = "dataGridSysInventory";
      this.dataGridSysInventory.ReadOnly = true;
      this.dataGridSysInventory.RowHeadersVisible = false;
      this.dataGridSysInventory.Size = new System.Drawing.Size(270, 354);
      this.dataGridSysInventory.TabIndex = 0;
      // 
      // btnExport
      // 
      this.btnExport.Location = new System.Drawing.Point(289, 36);
      this.btnExport.Name = "btnExport";
      this.btnExport.Size = new System.Drawing.Size(99, 31);
      this.btnExport.TabIndex = 1;
      this.btnExport.Text = "Export";
      this.btnExport.UseVisualStyleBackColor = true;
      this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
      // 
      // btnConfigure
      // 
      this.btnConfigure.Enabled = false;
      this.btnConfigure.Location = new System.Drawing.Point(289, 140);
      this.btnConfigure.Name = "btnConfigure";
      this.btnConfigure.Size = new System.Drawing.Size(99, 31);
      this.btnConfigure.TabIndex = 2;
      this.btnConfigure.Text = "Configure";
      this.btnConfigure.UseVisualStyleBackColor = true;
      this.btnConfigure.Click += new System.EventHandler(this.btnConfigure_Click);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label1.Location = new System.Drawing.Point(53, 0);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(134, 24);
      this.label1.TabIndex = 3;
      this.label1.Text = "Clock Identity";
      this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // btnLoad
      // 
      this.btnLoad.Location = new System.Drawing.Point(289, 88);
      this.btnLoad.Name = "btnLoad";
      this.btnLoad.Size = new System.Drawing.Size(99, 31);
      this.btnLoad.TabIndex = 4;
      this.btnLoad.Text = "Import";
      this.btnLoad.UseVisualStyleBackColor = true;
      this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
      // 
      // progressBar1
      // 
      this.progressBar1.Location = new System.Drawing.Point(12, 390);
      this.progressBar1.Name = "progressBar1";
      this.progressBar1.Size = new System.Drawing.Size(270, 23);
      this.progressBar1.TabIndex = 5;
      // 
      // frmEncryptedSettings
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(399, 415);
      this.Controls.Add(this.progressBar1);
      this.Controls.Add(this.btnLoad);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.btnConfigure);
      this.Controls.Add(this.btnExport);
      this.Controls.Add(this.dataGridSysInventory);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name = "frmEncryptedSettings";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Clock Settings";
      this.Load += new System.EventHandler(this.frmEncryptedSettings_Load);
      ((System.ComponentModel.ISupportInitialize)(this.dataGridSysInventory)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.DataGridView dataGridSysInventory;
    private System.Windows.Forms.Button btnExport;
    private System.Windows.Forms.Button btnConfigure;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Button btnLoad;
    private System.Windows.Forms.ProgressBar progressBar1;
  }
}
