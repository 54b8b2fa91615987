using System;
using System.Drawing;
using System.Windows.Forms;
using CYMETRA;

namespace Logical4300Family
{
    /// <summary>
    /// Alarm mask of the 4300: one check box per alarm of Model4300, in the order of the mask
    /// (a checked box is a masked alarm).
    /// </summary>
    public class AlarmMaskDetails : AdvForm
    {
        #region Member variables
        private IHoldover4300Mib mib;
        private bool IsChanged;
        private CheckBox[] checkAlarms;
        #endregion

        #region Construction / Destruction
        public AlarmMaskDetails(IHoldover4300Mib mib)
        {
            InitializeComponent();

            this.mib = mib;
            IsChanged = false;
            checkAlarms = new CheckBox[] { checkWarmUp, checkHoldover, checkSquelched, checkTrackedFast, checkOCXO, checkFlash, checkTOD };
            foreach (CheckBox check in checkAlarms)
                check.BackColor = Color.FromArgb(180, 197, 207);
            buttonOK.ForeColor = TextColor;
            buttonCancel.ForeColor = TextColor;
            buttonApply.ForeColor = TextColor;
            buttonRefresh.ForeColor = TextColor;
            buttonOK.BackColor = DarkBackColor;
            buttonCancel.BackColor = DarkBackColor;
            buttonApply.BackColor = DarkBackColor;
            buttonRefresh.BackColor = DarkBackColor;
        }
        #endregion

        #region Event Handler
        private void OnOK(object sender, EventArgs e)
        {
            if (ApplyChange())
                Close();
        }

        private void OnCancel(object sender, EventArgs e)
        {
            Close();
        }

        private void OnApply(object sender, EventArgs e)
        {
            ApplyChange();
        }

        private bool ApplyChange()
        {
            if (!IsChanged)
                return true;

            eOnOff[] mask = new eOnOff[checkAlarms.Length];
            for (int i = 0; i < checkAlarms.Length; i++)
                mask[i] = checkAlarms[i].Checked ? eOnOff.ON : eOnOff.OFF;

            Cursor.Current = Cursors.WaitCursor;
            CmdResult result = mib.SendAlarmMask(mask);
            Cursor.Current = Cursors.Default;
            if (!result.HasError())
            {
                IsChanged = false;
                return true;
            }
            ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            return false;
        }

        private void OnRefresh(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            CmdResult result = mib.RetrieveAlarmMask();
            Cursor.Current = Cursors.Default;
            if (!result.HasError())
            {
                for (int i = 0; i < checkAlarms.Length; i++)
                    checkAlarms[i].Checked = (mib.Model.GetAlarmMask(i) == eOnOff.ON);
                IsChanged = false;
                return;
            }
            ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }

        private void OnLoad(object sender, EventArgs e)
        {
            OnRefresh(sender, e);
        }

        private void OnChange(object sender, EventArgs e)
        {
            IsChanged = true;
        }
        #endregion

        #region IDisposable Member
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region WinForm Designer generated code
        private void InitializeComponent()
        {
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.ngGroup4 = new CYMETRA.NGGroup();
            this.checkWarmUp = new System.Windows.Forms.CheckBox();
            this.checkHoldover = new System.Windows.Forms.CheckBox();
            this.checkSquelched = new System.Windows.Forms.CheckBox();
            this.checkTrackedFast = new System.Windows.Forms.CheckBox();
            this.checkOCXO = new System.Windows.Forms.CheckBox();
            this.checkFlash = new System.Windows.Forms.CheckBox();
            this.checkTOD = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(12, 217);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.OnOK);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(93, 217);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(174, 217);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.TabIndex = 2;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.OnApply);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(255, 217);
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
            this.ngGroup4.Size = new System.Drawing.Size(318, 197);
            this.ngGroup4.Small = false;
            this.ngGroup4.State = CYMETRA.CtrlState.Default;
            this.ngGroup4.TabIndex = 25;
            this.ngGroup4.Text = "Alarm Mask";
            // 
            // checkWarmUp
            // 
            this.checkWarmUp.AutoSize = true;
            this.checkWarmUp.Location = new System.Drawing.Point(100, 44);
            this.checkWarmUp.Name = "checkWarmUp";
            this.checkWarmUp.TabIndex = 26;
            this.checkWarmUp.Text = "Warm-Up";
            this.checkWarmUp.UseVisualStyleBackColor = true;
            this.checkWarmUp.CheckedChanged += new System.EventHandler(this.OnChange);
            // 
            // checkHoldover
            // 
            this.checkHoldover.AutoSize = true;
            this.checkHoldover.Location = new System.Drawing.Point(100, 67);
            this.checkHoldover.Name = "checkHoldover";
            this.checkHoldover.TabIndex = 27;
            this.checkHoldover.Text = "Holdover";
            this.checkHoldover.UseVisualStyleBackColor = true;
            this.checkHoldover.CheckedChanged += new System.EventHandler(this.OnChange);
            // 
            // checkSquelched
            // 
            this.checkSquelched.AutoSize = true;
            this.checkSquelched.Location = new System.Drawing.Point(100, 90);
            this.checkSquelched.Name = "checkSquelched";
            this.checkSquelched.TabIndex = 28;
            this.checkSquelched.Text = "Squelched";
            this.checkSquelched.UseVisualStyleBackColor = true;
            this.checkSquelched.CheckedChanged += new System.EventHandler(this.OnChange);
            // 
            // checkTrackedFast
            // 
            this.checkTrackedFast.AutoSize = true;
            this.checkTrackedFast.Location = new System.Drawing.Point(100, 113);
            this.checkTrackedFast.Name = "checkTrackedFast";
            this.checkTrackedFast.TabIndex = 29;
            this.checkTrackedFast.Text = "Tracked Fast";
            this.checkTrackedFast.UseVisualStyleBackColor = true;
            this.checkTrackedFast.CheckedChanged += new System.EventHandler(this.OnChange);
            // 
            // checkOCXO
            // 
            this.checkOCXO.AutoSize = true;
            this.checkOCXO.Location = new System.Drawing.Point(100, 136);
            this.checkOCXO.Name = "checkOCXO";
            this.checkOCXO.TabIndex = 30;
            this.checkOCXO.Text = "OCXO Failure";
            this.checkOCXO.UseVisualStyleBackColor = true;
            this.checkOCXO.CheckedChanged += new System.EventHandler(this.OnChange);
            // 
            // checkFlash
            // 
            this.checkFlash.AutoSize = true;
            this.checkFlash.Location = new System.Drawing.Point(100, 159);
            this.checkFlash.Name = "checkFlash";
            this.checkFlash.TabIndex = 31;
            this.checkFlash.Text = "Flash Error";
            this.checkFlash.UseVisualStyleBackColor = true;
            this.checkFlash.CheckedChanged += new System.EventHandler(this.OnChange);
            // 
            // checkTOD
            // 
            this.checkTOD.AutoSize = true;
            this.checkTOD.Location = new System.Drawing.Point(100, 182);
            this.checkTOD.Name = "checkTOD";
            this.checkTOD.TabIndex = 32;
            this.checkTOD.Text = "Loss of TOD";
            this.checkTOD.UseVisualStyleBackColor = true;
            this.checkTOD.CheckedChanged += new System.EventHandler(this.OnChange);
            // 
            // AlarmMaskDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 247);
            this.Controls.Add(this.checkWarmUp);
            this.Controls.Add(this.checkHoldover);
            this.Controls.Add(this.checkSquelched);
            this.Controls.Add(this.checkTrackedFast);
            this.Controls.Add(this.checkOCXO);
            this.Controls.Add(this.checkFlash);
            this.Controls.Add(this.checkTOD);
            this.Controls.Add(this.ngGroup4);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "AlarmMaskDetails";
            this.Text = "Alarm Mask Details";
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonRefresh;
        private NGGroup ngGroup4;
        private System.Windows.Forms.CheckBox checkWarmUp;
        private System.Windows.Forms.CheckBox checkHoldover;
        private System.Windows.Forms.CheckBox checkSquelched;
        private System.Windows.Forms.CheckBox checkTrackedFast;
        private System.Windows.Forms.CheckBox checkOCXO;
        private System.Windows.Forms.CheckBox checkFlash;
        private System.Windows.Forms.CheckBox checkTOD;
        #endregion WinForm Designer generated code
    }
}
