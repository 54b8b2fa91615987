using System;
using System.Windows.Forms;

namespace Logical4533Family
{
    partial class AlarmMask4533Details
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.ngGroup4 = new CYMETRA.NGGroup();
            this.checkRTUOutput = new System.Windows.Forms.CheckBox();
            this.checkRTUSlipOverflow = new System.Windows.Forms.CheckBox();
            this.checkRTUSlipErrorRate = new System.Windows.Forms.CheckBox();
            this.checkRTUBypass = new System.Windows.Forms.CheckBox();
            this.checkRTUInput = new System.Windows.Forms.CheckBox();
            this.checkSquelch = new System.Windows.Forms.CheckBox();
            this.checkOCXO = new System.Windows.Forms.CheckBox();
            this.checkTrackedFast = new System.Windows.Forms.CheckBox();
            this.checkHoldover = new System.Windows.Forms.CheckBox();
            this.checkInitWarmUp = new System.Windows.Forms.CheckBox();
            this.checkAntenna = new System.Windows.Forms.CheckBox();
            this.checkGPS = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(12, 352);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.OnOK);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(93, 352);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(174, 352);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.TabIndex = 2;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.OnApply);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(255, 352);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(75, 23);
            this.buttonRefresh.TabIndex = 3;
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.OnRefresh);
            // 
            // ngGroup4
            // 
            this.ngGroup4.Highlight = false;
            this.ngGroup4.Location = new System.Drawing.Point(12, 12);
            this.ngGroup4.Name = "ngGroup4";
            this.ngGroup4.Size = new System.Drawing.Size(318, 334);
            this.ngGroup4.Small = false;
            this.ngGroup4.State = CYMETRA.CtrlState.Normal;
            this.ngGroup4.TabIndex = 26;
            this.ngGroup4.Text = "Alarm Mask";
            // 
            // checkRTUOutput
            // 
            this.checkRTUOutput.AutoSize = true;
            this.checkRTUOutput.Location = new System.Drawing.Point(100, 305);
            this.checkRTUOutput.Name = "checkRTUOutput";
            this.checkRTUOutput.Size = new System.Drawing.Size(102, 17);
            this.checkRTUOutput.TabIndex = 38;
            this.checkRTUOutput.Text = "Retiming Output";
            this.checkRTUOutput.UseVisualStyleBackColor = true;
            this.checkRTUOutput.Click += new System.EventHandler(this.OnChange);
            // 
            // checkRTUSlipOverflow
            // 
            this.checkRTUSlipOverflow.AutoSize = true;
            this.checkRTUSlipOverflow.Location = new System.Drawing.Point(100, 282);
            this.checkRTUSlipOverflow.Name = "checkRTUSlipOverflow";
            this.checkRTUSlipOverflow.Size = new System.Drawing.Size(132, 17);
            this.checkRTUSlipOverflow.TabIndex = 37;
            this.checkRTUSlipOverflow.Text = "Retiming Slip Overflow";
            this.checkRTUSlipOverflow.UseVisualStyleBackColor = true;
            this.checkRTUSlipOverflow.Click += new System.EventHandler(this.OnChange);
            // 
            // checkRTUSlipErrorRate
            // 
            this.checkRTUSlipErrorRate.AutoSize = true;
            this.checkRTUSlipErrorRate.Location = new System.Drawing.Point(100, 259);
            this.checkRTUSlipErrorRate.Name = "checkRTUSlipErrorRate";
            this.checkRTUSlipErrorRate.Size = new System.Drawing.Size(138, 17);
            this.checkRTUSlipErrorRate.TabIndex = 36;
            this.checkRTUSlipErrorRate.Text = "Retiming Slip Error Rate";
            this.checkRTUSlipErrorRate.UseVisualStyleBackColor = true;
            this.checkRTUSlipErrorRate.Click += new System.EventHandler(this.OnChange);
            // 
            // checkRTUBypass
            // 
            this.checkRTUBypass.AutoSize = true;
            this.checkRTUBypass.Location = new System.Drawing.Point(100, 236);
            this.checkRTUBypass.Name = "checkRTUBypass";
            this.checkRTUBypass.Size = new System.Drawing.Size(104, 17);
            this.checkRTUBypass.TabIndex = 35;
            this.checkRTUBypass.Text = "Retiming Bypass";
            this.checkRTUBypass.UseVisualStyleBackColor = true;
            this.checkRTUBypass.Click += new System.EventHandler(this.OnChange);
            // 
            // checkRTUInput
            // 
            this.checkRTUInput.AutoSize = true;
            this.checkRTUInput.Location = new System.Drawing.Point(100, 213);
            this.checkRTUInput.Name = "checkRTUInput";
            this.checkRTUInput.Size = new System.Drawing.Size(94, 17);
            this.checkRTUInput.TabIndex = 34;
            this.checkRTUInput.Text = "Retiming Input";
            this.checkRTUInput.UseVisualStyleBackColor = true;
            this.checkRTUInput.Click += new System.EventHandler(this.OnChange);
            // 
            // checkSquelch
            // 
            this.checkSquelch.AutoSize = true;
            this.checkSquelch.Location = new System.Drawing.Point(100, 144);
            this.checkSquelch.Name = "checkSquelch";
            this.checkSquelch.Size = new System.Drawing.Size(65, 17);
            this.checkSquelch.TabIndex = 33;
            this.checkSquelch.Text = "Squelch";
            this.checkSquelch.UseVisualStyleBackColor = true;
            this.checkSquelch.Click += new System.EventHandler(this.OnChange);
            // 
            // checkOCXO
            // 
            this.checkOCXO.AutoSize = true;
            this.checkOCXO.Location = new System.Drawing.Point(100, 121);
            this.checkOCXO.Name = "checkOCXO";
            this.checkOCXO.Size = new System.Drawing.Size(56, 17);
            this.checkOCXO.TabIndex = 32;
            this.checkOCXO.Text = "OCXO";
            this.checkOCXO.UseVisualStyleBackColor = true;
            this.checkOCXO.Click += new System.EventHandler(this.OnChange);
            // 
            // checkTrackedFast
            // 
            this.checkTrackedFast.AutoSize = true;
            this.checkTrackedFast.Location = new System.Drawing.Point(100, 98);
            this.checkTrackedFast.Name = "checkTrackedFast";
            this.checkTrackedFast.Size = new System.Drawing.Size(89, 17);
            this.checkTrackedFast.TabIndex = 31;
            this.checkTrackedFast.Text = "Tracked Fast";
            this.checkTrackedFast.UseVisualStyleBackColor = true;
            this.checkTrackedFast.Click += new System.EventHandler(this.OnChange);
            // 
            // checkHoldover
            // 
            this.checkHoldover.AutoSize = true;
            this.checkHoldover.Location = new System.Drawing.Point(100, 75);
            this.checkHoldover.Name = "checkHoldover";
            this.checkHoldover.Size = new System.Drawing.Size(69, 17);
            this.checkHoldover.TabIndex = 30;
            this.checkHoldover.Text = "Holdover";
            this.checkHoldover.UseVisualStyleBackColor = true;
            this.checkHoldover.Click += new System.EventHandler(this.OnChange);
            // 
            // checkInitWarmUp
            // 
            this.checkInitWarmUp.AutoSize = true;
            this.checkInitWarmUp.Location = new System.Drawing.Point(100, 52);
            this.checkInitWarmUp.Name = "checkInitWarmUp";
            this.checkInitWarmUp.Size = new System.Drawing.Size(149, 17);
            this.checkInitWarmUp.TabIndex = 29;
            this.checkInitWarmUp.Text = "Initialisation and Warm-Up";
            this.checkInitWarmUp.UseVisualStyleBackColor = true;
            this.checkInitWarmUp.Click += new System.EventHandler(this.OnChange);
            // 
            // checkAntenna
            // 
            this.checkAntenna.AutoSize = true;
            this.checkAntenna.Location = new System.Drawing.Point(100, 190);
            this.checkAntenna.Name = "checkAntenna";
            this.checkAntenna.Size = new System.Drawing.Size(66, 17);
            this.checkAntenna.TabIndex = 28;
            this.checkAntenna.Text = "Antenna";
            this.checkAntenna.UseVisualStyleBackColor = true;
            this.checkAntenna.Click += new System.EventHandler(this.OnChange);
            // 
            // checkGPS
            // 
            this.checkGPS.AutoSize = true;
            this.checkGPS.Location = new System.Drawing.Point(100, 167);
            this.checkGPS.Name = "checkGPS";
            this.checkGPS.Size = new System.Drawing.Size(88, 17);
            this.checkGPS.TabIndex = 27;
            this.checkGPS.Text = "GPS (Timing)";
            this.checkGPS.UseVisualStyleBackColor = true;
            this.checkGPS.Click += new System.EventHandler(this.OnChange);
            // 
            // AlarmMask4533Details
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(346, 387);
            this.Controls.Add(this.checkRTUOutput);
            this.Controls.Add(this.checkRTUSlipOverflow);
            this.Controls.Add(this.checkRTUSlipErrorRate);
            this.Controls.Add(this.checkRTUBypass);
            this.Controls.Add(this.checkRTUInput);
            this.Controls.Add(this.checkSquelch);
            this.Controls.Add(this.checkOCXO);
            this.Controls.Add(this.checkTrackedFast);
            this.Controls.Add(this.checkHoldover);
            this.Controls.Add(this.checkInitWarmUp);
            this.Controls.Add(this.checkAntenna);
            this.Controls.Add(this.checkGPS);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.ngGroup4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "AlarmMask4533Details";
            this.Text = "Alarm Mask Details";
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Button buttonOK;
        private Button buttonCancel;
        private Button buttonApply;
        private Button buttonRefresh;
        private CYMETRA.NGGroup ngGroup4;
        private CheckBox checkRTUOutput;
        private CheckBox checkRTUSlipOverflow;
        private CheckBox checkRTUSlipErrorRate;
        private CheckBox checkRTUBypass;
        private CheckBox checkRTUInput;
        private CheckBox checkSquelch;
        private CheckBox checkOCXO;
        private CheckBox checkTrackedFast;
        private CheckBox checkHoldover;
        private CheckBox checkInitWarmUp;
        private CheckBox checkAntenna;
        private CheckBox checkGPS;
    }
}
