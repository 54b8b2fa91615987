using CYMETRA;

namespace Logical5130Family
{
  public partial class AlarmMaskDetails
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support
    /// </summary>
    private void InitializeComponent()
    {
      this.checkOOLOnInput = new System.Windows.Forms.CheckBox();
      this.checkEROnInput = new System.Windows.Forms.CheckBox();
      this.checkLFAOnInput = new System.Windows.Forms.CheckBox();
      this.checkAISOnInput = new System.Windows.Forms.CheckBox();
      this.checkLOSOnInput = new System.Windows.Forms.CheckBox();
      this.checkOCXOFailure = new System.Windows.Forms.CheckBox();
      this.checkTrackedFast = new System.Windows.Forms.CheckBox();
      this.checkHoldover = new System.Windows.Forms.CheckBox();
      this.checkInitWarmUp = new System.Windows.Forms.CheckBox();
      this.ngGroup2 = new CYMETRA.NGGroup();
      this.buttonRefresh = new System.Windows.Forms.Button();
      this.buttonApply = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.buttonOK = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // checkOOLOnInput
      // 
      this.checkOOLOnInput.AutoSize = true;
      this.checkOOLOnInput.Location = new System.Drawing.Point(70, 132);
      this.checkOOLOnInput.Name = "checkOOLOnInput";
      this.checkOOLOnInput.Size = new System.Drawing.Size(90, 17);
      this.checkOOLOnInput.TabIndex = 37;
      this.checkOOLOnInput.Text = "OOL on Input";
      this.checkOOLOnInput.UseVisualStyleBackColor = true;
      this.checkOOLOnInput.Click += new System.EventHandler(this.OnChange);
      // 
      // checkEROnInput
      // 
      this.checkEROnInput.AutoSize = true;
      this.checkEROnInput.Location = new System.Drawing.Point(70, 224);
      this.checkEROnInput.Name = "checkEROnInput";
      this.checkEROnInput.Size = new System.Drawing.Size(83, 17);
      this.checkEROnInput.TabIndex = 36;
      this.checkEROnInput.Text = "ER on Input";
      this.checkEROnInput.UseVisualStyleBackColor = true;
      this.checkEROnInput.Click += new System.EventHandler(this.OnChange);
      // 
      // checkLFAOnInput
      // 
      this.checkLFAOnInput.AutoSize = true;
      this.checkLFAOnInput.Location = new System.Drawing.Point(70, 201);
      this.checkLFAOnInput.Name = "checkLFAOnInput";
      this.checkLFAOnInput.Size = new System.Drawing.Size(87, 17);
      this.checkLFAOnInput.TabIndex = 35;
      this.checkLFAOnInput.Text = "LFA on Input";
      this.checkLFAOnInput.UseVisualStyleBackColor = true;
      this.checkLFAOnInput.Click += new System.EventHandler(this.OnChange);
      // 
      // checkAISOnInput
      // 
      this.checkAISOnInput.AutoSize = true;
      this.checkAISOnInput.Location = new System.Drawing.Point(70, 178);
      this.checkAISOnInput.Name = "checkAISOnInput";
      this.checkAISOnInput.Size = new System.Drawing.Size(85, 17);
      this.checkAISOnInput.TabIndex = 34;
      this.checkAISOnInput.Text = "AIS on Input";
      this.checkAISOnInput.UseVisualStyleBackColor = true;
      this.checkAISOnInput.Click += new System.EventHandler(this.OnChange);
      // 
      // checkLOSOnInput
      // 
      this.checkLOSOnInput.AutoSize = true;
      this.checkLOSOnInput.Location = new System.Drawing.Point(70, 155);
      this.checkLOSOnInput.Name = "checkLOSOnInput";
      this.checkLOSOnInput.Size = new System.Drawing.Size(89, 17);
      this.checkLOSOnInput.TabIndex = 33;
      this.checkLOSOnInput.Text = "LOS on Input";
      this.checkLOSOnInput.UseVisualStyleBackColor = true;
      this.checkLOSOnInput.Click += new System.EventHandler(this.OnChange);
      // 
      // checkOCXOFailure
      // 
      this.checkOCXOFailure.AutoSize = true;
      this.checkOCXOFailure.Location = new System.Drawing.Point(70, 109);
      this.checkOCXOFailure.Name = "checkOCXOFailure";
      this.checkOCXOFailure.Size = new System.Drawing.Size(90, 17);
      this.checkOCXOFailure.TabIndex = 31;
      this.checkOCXOFailure.Text = "OCXO Failure";
      this.checkOCXOFailure.UseVisualStyleBackColor = true;
      this.checkOCXOFailure.Click += new System.EventHandler(this.OnChange);
      // 
      // checkTrackedFast
      // 
      this.checkTrackedFast.AutoSize = true;
      this.checkTrackedFast.Location = new System.Drawing.Point(70, 86);
      this.checkTrackedFast.Name = "checkTrackedFast";
      this.checkTrackedFast.Size = new System.Drawing.Size(89, 17);
      this.checkTrackedFast.TabIndex = 30;
      this.checkTrackedFast.Text = "Tracked Fast";
      this.checkTrackedFast.UseVisualStyleBackColor = true;
      this.checkTrackedFast.Click += new System.EventHandler(this.OnChange);
      // 
      // checkHoldover
      // 
      this.checkHoldover.AutoSize = true;
      this.checkHoldover.Location = new System.Drawing.Point(70, 63);
      this.checkHoldover.Name = "checkHoldover";
      this.checkHoldover.Size = new System.Drawing.Size(69, 17);
      this.checkHoldover.TabIndex = 29;
      this.checkHoldover.Text = "Holdover";
      this.checkHoldover.UseVisualStyleBackColor = true;
      this.checkHoldover.Click += new System.EventHandler(this.OnChange);
      // 
      // checkInitWarmUp
      // 
      this.checkInitWarmUp.AutoSize = true;
      this.checkInitWarmUp.Location = new System.Drawing.Point(70, 40);
      this.checkInitWarmUp.Name = "checkInitWarmUp";
      this.checkInitWarmUp.Size = new System.Drawing.Size(149, 17);
      this.checkInitWarmUp.TabIndex = 28;
      this.checkInitWarmUp.Text = "Initialisation and Warm-Up";
      this.checkInitWarmUp.UseVisualStyleBackColor = true;
      this.checkInitWarmUp.Click += new System.EventHandler(this.OnChange);
      // 
      // ngGroup2
      // 
      this.ngGroup2.Highlight = false;
      this.ngGroup2.Location = new System.Drawing.Point(12, 12);
      this.ngGroup2.Name = "ngGroup2";
      this.ngGroup2.Size = new System.Drawing.Size(318, 242);
      this.ngGroup2.Small = false;
      this.ngGroup2.State = CYMETRA.CtrlState.Normal;
      this.ngGroup2.TabIndex = 27;
      this.ngGroup2.Text = "Alarm Mask";
      // 
      // buttonRefresh
      // 
      this.buttonRefresh.Location = new System.Drawing.Point(255, 260);
      this.buttonRefresh.Name = "buttonRefresh";
      this.buttonRefresh.Size = new System.Drawing.Size(75, 23);
      this.buttonRefresh.TabIndex = 41;
      this.buttonRefresh.Text = "Refresh";
      this.buttonRefresh.UseVisualStyleBackColor = true;
      this.buttonRefresh.Click += new System.EventHandler(this.OnRefresh);
      // 
      // buttonApply
      // 
      this.buttonApply.Location = new System.Drawing.Point(174, 260);
      this.buttonApply.Name = "buttonApply";
      this.buttonApply.Size = new System.Drawing.Size(75, 23);
      this.buttonApply.TabIndex = 40;
      this.buttonApply.Text = "Apply";
      this.buttonApply.UseVisualStyleBackColor = true;
      this.buttonApply.Click += new System.EventHandler(this.OnApply);
      // 
      // buttonCancel
      // 
      this.buttonCancel.Location = new System.Drawing.Point(93, 260);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(75, 23);
      this.buttonCancel.TabIndex = 39;
      this.buttonCancel.Text = "Cancel";
      this.buttonCancel.UseVisualStyleBackColor = true;
      this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
      // 
      // buttonOK
      // 
      this.buttonOK.Location = new System.Drawing.Point(12, 260);
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Size = new System.Drawing.Size(75, 23);
      this.buttonOK.TabIndex = 38;
      this.buttonOK.Text = "OK";
      this.buttonOK.UseVisualStyleBackColor = true;
      this.buttonOK.Click += new System.EventHandler(this.OnOK);
      // 
      // AlarmMaskDetails
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(342, 295);
      this.Controls.Add(this.buttonRefresh);
      this.Controls.Add(this.buttonApply);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonOK);
      this.Controls.Add(this.checkOOLOnInput);
      this.Controls.Add(this.checkEROnInput);
      this.Controls.Add(this.checkLFAOnInput);
      this.Controls.Add(this.checkAISOnInput);
      this.Controls.Add(this.checkLOSOnInput);
      this.Controls.Add(this.checkOCXOFailure);
      this.Controls.Add(this.checkTrackedFast);
      this.Controls.Add(this.checkHoldover);
      this.Controls.Add(this.checkInitWarmUp);
      this.Controls.Add(this.ngGroup2);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.Name = "AlarmMaskDetails";
      this.Text = "Alarm Mask Details";
      this.Load += new System.EventHandler(this.OnLoad);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.CheckBox checkOOLOnInput;
    private System.Windows.Forms.CheckBox checkEROnInput;
    private System.Windows.Forms.CheckBox checkLFAOnInput;
    private System.Windows.Forms.CheckBox checkAISOnInput;
    private System.Windows.Forms.CheckBox checkLOSOnInput;
    private System.Windows.Forms.CheckBox checkOCXOFailure;
    private System.Windows.Forms.CheckBox checkTrackedFast;
    private System.Windows.Forms.CheckBox checkHoldover;
    private System.Windows.Forms.CheckBox checkInitWarmUp;
    private CYMETRA.NGGroup ngGroup2;
    private System.Windows.Forms.Button buttonRefresh;
    private System.Windows.Forms.Button buttonApply;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.Button buttonOK;
  }
}
