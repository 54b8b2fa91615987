/*
 * Dialog that shows and edits seven alarm mask settings on a device reached through an
 * IGPS4530Mib. When the form loads, OnRefresh asks the mib to retrieve the mask and copies each of
 * the seven model entries into a check box, where a ticked box stands for Off. Ticking any box
 * sets the shared IsChanged flag. Apply and OK call ApplyChange, which sends only when that flag
 * is set and builds the seven values in the same index order OnRefresh reads. OK closes the form
 * only when the send succeeds or nothing changed.
 */
using System;
using CYMETRA;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Logical4530Family
{
    public class AlarmMaskDetails : AdvForm
    {
        #region Member variables
        private IGPS4530Mib mib;
        /// <summary>
        /// True once a check box has changed since the last successful send or refresh; while
        /// false, ApplyChange skips the device call.
        /// </summary>
        private bool IsChanged;
        #endregion

        #region Construction / Destruction
        /// <summary>
        /// The mib is kept for every later retrieve and send. Check boxes get a fixed background
        /// color, and buttons take TextColor and DarkBackColor from the base form.
        /// </summary>
        public AlarmMaskDetails(IGPS4530Mib mib)
        {
            InitializeComponent();

            this.mib = mib;
            IsChanged = false;
            checkAntenna.BackColor = Color.FromArgb(180, 197, 207);
            checkGPS.BackColor = Color.FromArgb(180, 197, 207);
            checkHoldover.BackColor = Color.FromArgb(180, 197, 207);
            checkInitWarmUp.BackColor = Color.FromArgb(180, 197, 207);
            checkOCXO.BackColor = Color.FromArgb(180, 197, 207);
            checkSquelch.BackColor = Color.FromArgb(180, 197, 207);
            checkTrackedFast.BackColor = Color.FromArgb(180, 197, 207);
            buttonOK.ForeColor    = TextColor;
            buttonCancel.ForeColor= TextColor;
            buttonApply.ForeColor = TextColor;
            buttonRefresh.ForeColor = TextColor;
            buttonOK.BackColor = DarkBackColor;
            buttonCancel.BackColor = DarkBackColor;
            buttonApply.BackColor = DarkBackColor;
            buttonRefresh.BackColor = DarkBackColor;
        }
        #endregion

        #region Event Handler
        /// <summary>
        /// A failed send leaves the dialog open with the user's ticks intact.
        /// </summary>
        private void OnOK(object sender, EventArgs e)
        {
           if(ApplyChange())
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

        /// <summary>
        /// Returns true without contacting the device when nothing changed. Index i here must match
        /// GetAlarmMask(i) in OnRefresh: 0 warm-up, 1 holdover, 2 tracked fast, 3 OCXO, 4 squelch,
        /// 5 GPS, 6 antenna.
        /// </summary>
        private bool ApplyChange()
        {
            if (!IsChanged)
                return true;

            // Each box is inverted, so ticked sends Off and clear sends On. With only Holdover
            // ticked, the array is On, Off, On, On, On, On, On.
            eOnOff[] pValsOnOff = new eOnOff[7]; // 7 alarm bits
            if (checkInitWarmUp.Checked)
                pValsOnOff[0] = eOnOff.Off;
            else
                pValsOnOff[0] = eOnOff.On;

            if (checkHoldover.Checked)
                pValsOnOff[1] = eOnOff.Off;
            else
                pValsOnOff[1] = eOnOff.On;

            if (checkTrackedFast.Checked)
                pValsOnOff[2] = eOnOff.Off;
            else
                pValsOnOff[2] = eOnOff.On;

            if (checkOCXO.Checked)
                pValsOnOff[3] = eOnOff.Off;
            else
                pValsOnOff[3] = eOnOff.On;

            if (checkSquelch.Checked)
                pValsOnOff[4] = eOnOff.Off;
            else
                pValsOnOff[4] = eOnOff.On;

            if (checkGPS.Checked)
                pValsOnOff[5] = eOnOff.Off;
            else
                pValsOnOff[5] = eOnOff.On;

            if (checkAntenna.Checked)
                pValsOnOff[6] = eOnOff.Off;
            else
                pValsOnOff[6] = eOnOff.On;

            Cursor.Current = Cursors.WaitCursor;
            CmdResult result = mib.SendAlarmMask(pValsOnOff);
            if (!result.HasError())
            {
                // Cleared only on success, so after a failure the next Apply or OK sends again.
                IsChanged = false;
                Cursor.Current = Cursors.Default;
                return true;
            }
            // The cursor is restored before the message box so it does not stay busy while the
            // error is shown.
            Cursor.Current = Cursors.Default;
            ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            return false;
        }
        
        /// <summary>
        /// On a failed retrieve, the boxes keep their previous state and IsChanged is left as it
        /// was.
        /// </summary>
        private void OnRefresh(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            CmdResult result = mib.RetrieveAlarmMask();
            if (!result.HasError())
            {
                // A model value of Off ticks the box, which is the reverse of the mapping in
                // ApplyChange.
                if (mib.Model.GetAlarmMask(0) == eOnOff.Off)
                    checkInitWarmUp.Checked = true;
                else
                    checkInitWarmUp.Checked = false;
                if (mib.Model.GetAlarmMask(1) == eOnOff.Off)
                    checkHoldover.Checked = true;
                else
                    checkHoldover.Checked = false;
                if (mib.Model.GetAlarmMask(2) == eOnOff.Off)
                    checkTrackedFast.Checked = true;
                else
                    checkTrackedFast.Checked = false;
                if (mib.Model.GetAlarmMask(3) == eOnOff.Off)
                    checkOCXO.Checked = true;
                else
                    checkOCXO.Checked = false;
                if (mib.Model.GetAlarmMask(4) == eOnOff.Off)
                    checkSquelch.Checked = true;
                else
                    checkSquelch.Checked = false;
                if (mib.Model.GetAlarmMask(5) == eOnOff.Off)
                    checkGPS.Checked = true;
                else
                    checkGPS.Checked = false;
                if (mib.Model.GetAlarmMask(6) == eOnOff.Off)
                    checkAntenna.Checked = true;
                else
                    checkAntenna.Checked = false;
                // Must come after the assignments above. Setting Checked can raise CheckedChanged,
                // which runs OnChange and would otherwise mark the freshly loaded values as user
                // changes.
                IsChanged = false;
                Cursor.Current = Cursors.Default;
                return;
            }
            Cursor.Current = Cursors.Default;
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
        /// <summary>
        /// Lays out the buttons and the seven check boxes over the group box. Every check box's
        /// CheckedChanged goes to OnChange, each button goes to its handler, and the form's Load
        /// goes to OnLoad.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.ngGroup4 = new CYMETRA.NGGroup();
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
            this.buttonOK.Location = new System.Drawing.Point(12, 218);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.OnOK);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(93, 218);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(174, 218);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.TabIndex = 2;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.OnApply);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(255, 218);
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
            this.ngGroup4.Size = new System.Drawing.Size(318, 198);
            this.ngGroup4.Small = false;
            this.ngGroup4.State = CYMETRA.CtrlState.Default;
            this.ngGroup4.TabIndex = 25;
            this.ngGroup4.Text = "Alarm Mask";
            // 
            // checkSquelch
            // 
            this.checkSquelch.AutoSize = true;
            this.checkSquelch.Location = new System.Drawing.Point(100, 136);
            this.checkSquelch.Name = "checkSquelch";
            this.checkSquelch.Size = new System.Drawing.Size(65, 17);
            this.checkSquelch.TabIndex = 32;
            this.checkSquelch.Text = "Squelch";
            this.checkSquelch.UseVisualStyleBackColor = true;
            this.checkSquelch.CheckedChanged += new System.EventHandler(this.OnChange);
            // 
            // checkOCXO
            // 
            this.checkOCXO.AutoSize = true;
            this.checkOCXO.Location = new System.Drawing.Point(100, 113);
            this.checkOCXO.Name = "checkOCXO";
            this.checkOCXO.Size = new System.Drawing.Size(56, 17);
            this.checkOCXO.TabIndex = 31;
            this.checkOCXO.Text = "OCXO";
            this.checkOCXO.UseVisualStyleBackColor = true;
            this.checkOCXO.CheckedChanged += new System.EventHandler(this.OnChange);
            // 
            // checkTrackedFast
            // 
            this.checkTrackedFast.AutoSize = true;
            this.checkTrackedFast.Location = new System.Drawing.Point(100, 90);
            this.checkTrackedFast.Name = "checkTrackedFast";
            this.checkTrackedFast.Size = new System.Drawing.Size(89, 17);
            this.checkTrackedFast.TabIndex = 30;
            this.checkTrackedFast.Text = "Tracked Fast";
            this.checkTrackedFast.UseVisualStyleBackColor = true;
            this.checkTrackedFast.CheckedChanged += new System.EventHandler(this.OnChange);
            // 
            // checkHoldover
            // 
            this.checkHoldover.AutoSize = true;
            this.checkHoldover.Location = new System.Drawing.Point(100, 67);
            this.checkHoldover.Name = "checkHoldover";
            this.checkHoldover.Size = new System.Drawing.Size(69, 17);
            this.checkHoldover.TabIndex = 29;
            this.checkHoldover.Text = "Holdover";
            this.checkHoldover.UseVisualStyleBackColor = true;
            this.checkHoldover.CheckedChanged += new System.EventHandler(this.OnChange);
            // 
            // checkInitWarmUp
            // 
            this.checkInitWarmUp.AutoSize = true;
            this.checkInitWarmUp.Location = new System.Drawing.Point(100, 44);
            this.checkInitWarmUp.Name = "checkInitWarmUp";
            this.checkInitWarmUp.Size = new System.Drawing.Size(149, 17);
            this.checkInitWarmUp.TabIndex = 28;
            this.checkInitWarmUp.Text = "Initialisation and Warm-Up";
            this.checkInitWarmUp.UseVisualStyleBackColor = true;
            this.checkInitWarmUp.CheckedChanged += new System.EventHandler(this.OnChange);
            // 
            // checkAntenna
            // 
            this.checkAntenna.AutoSize = true;
            this.checkAntenna.Location = new System.Drawing.Point(99, 182);
            this.checkAntenna.Name = "checkAntenna";
            this.checkAntenna.Size = new System.Drawing.Size(66, 17);
            this.checkAntenna.TabIndex = 27;
            this.checkAntenna.Text = "Antenna";
            this.checkAntenna.UseVisualStyleBackColor = true;
            this.checkAntenna.CheckedChanged += new System.EventHandler(this.OnChange);
            // 
            // checkGPS
            // 
            this.checkGPS.AutoSize = true;
            this.checkGPS.Location = new System.Drawing.Point(100, 159);
            this.checkGPS.Name = "checkGPS";
            this.checkGPS.Size = new System.Drawing.Size(88, 17);
            this.checkGPS.TabIndex = 26;
            this.checkGPS.Text = "GPS (Timing)";
            this.checkGPS.UseVisualStyleBackColor = true;
            this.checkGPS.CheckedChanged += new System.EventHandler(this.OnChange);
            // 
            // AlarmMaskDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 248);
            this.Controls.Add(this.checkSquelch);
            this.Controls.Add(this.checkOCXO);
            this.Controls.Add(this.checkTrackedFast);
            this.Controls.Add(this.checkHoldover);
            this.Controls.Add(this.checkInitWarmUp);
            this.Controls.Add(this.checkAntenna);
            this.Controls.Add(this.checkGPS);
            this.Controls.Add(this.ngGroup4);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "AlarmMaskDetails";
            this.Text = "Alarm Mask Details";
            this.Load += new System.EventHandler(OnLoad);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonRefresh;
        private NGGroup ngGroup4;
        private System.Windows.Forms.CheckBox checkSquelch;
        private System.Windows.Forms.CheckBox checkOCXO;
        private System.Windows.Forms.CheckBox checkTrackedFast;
        private System.Windows.Forms.CheckBox checkHoldover;
        private System.Windows.Forms.CheckBox checkInitWarmUp;
        private System.Windows.Forms.CheckBox checkAntenna;
        private System.Windows.Forms.CheckBox checkGPS;

        #endregion WinForm Designer generated code
    }
}
