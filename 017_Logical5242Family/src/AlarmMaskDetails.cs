/*
 * Dialog for viewing and editing a device's alarm mask through an IRTC5242Mib, with seven
 * checkboxes holding mask entries 0 to 6. Loading the form runs the refresh path, which calls
 * RetrieveAlarmMask and then copies mib.Model's entries into the checkboxes. OK and Apply build a
 * mask array from the checkboxes and pass it to SendAlarmMask. In both directions a checked box
 * stands for eOnOff.bitFalse and a cleared one for bitTrue. The IsChanged flag is set by any
 * checkbox click and cleared after a successful read or send, and it decides whether OK or Apply
 * sends anything at all.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYMETRA;

namespace Logical5242Family
{
    public class AlarmMaskDetails : AdvForm
    {
        private IContainer components;
        private Button buttonRefresh;
        private Button buttonApply;
        private Button buttonCancel;
        private Button buttonOK;
        private CheckBox checkTileSetFailure;
        private CheckBox checkInputSignalFailure;
        private CheckBox checkSlipErrorRateExceeded;
        private CheckBox checkSlipOverflow;
        private CheckBox checkBypassActive;
        private CheckBox checkOutputSignalFailure;
        private CheckBox checkNoRefSignal;
        private NGGroup ngGroup2;
        /// <summary>
        /// Used both to send and retrieve the mask and, through its Model, to read back the
        /// retrieved entries.
        /// </summary>
        private IRTC5242Mib mib;
        /// <summary>
        /// Becomes true once the user clicks any checkbox; only the Click event sets it, so the
        /// programmatic Checked changes in OnRefresh leave it untouched.
        /// </summary>
        private Boolean IsChanged;

        public AlarmMaskDetails(IRTC5242Mib mib)
        {
            this.InitializeComponent();
            this.mib = mib;
            this.IsChanged = false;

            // All seven checkboxes get one fixed background color, set here after
            // InitializeComponent has built the controls.
            this.checkNoRefSignal.BackColor = Color.FromArgb(180, 197, 207);
            this.checkOutputSignalFailure.BackColor = Color.FromArgb(180, 197, 207);
            this.checkBypassActive.BackColor = Color.FromArgb(180, 197, 207);
            this.checkSlipOverflow.BackColor = Color.FromArgb(180, 197, 207);
            this.checkSlipErrorRateExceeded.BackColor = Color.FromArgb(180, 197, 207);
            this.checkInputSignalFailure.BackColor = Color.FromArgb(180, 197, 207);
            this.checkTileSetFailure.BackColor = Color.FromArgb(180, 197, 207);

            this.buttonOK.ForeColor = AdvForm.TextColor;
            this.buttonCancel.ForeColor = AdvForm.TextColor;
            this.buttonApply.ForeColor = AdvForm.TextColor;
            this.buttonRefresh.ForeColor = AdvForm.TextColor;

            this.buttonOK.BackColor = AdvForm.DarkBackColor;
            this.buttonCancel.BackColor = AdvForm.DarkBackColor;
            this.buttonApply.BackColor = AdvForm.DarkBackColor;
            this.buttonRefresh.BackColor = AdvForm.DarkBackColor;
        }

        /// <summary>
        /// Closes only when ApplyChange reports success, so a failed send keeps the dialog open
        /// with the user's edits intact.
        /// </summary>
        private void OnOK(object sender, EventArgs e)
        {
            if (ApplyChange())
                this.Close();
        }

        private void OnCancel(object sender, EventArgs e)
        {
            this.Close();
        }

        private void OnApply(object sender, EventArgs e)
        {
            ApplyChange();
        }

        /// <summary>
        /// Returns true without contacting the device when nothing was clicked. Otherwise it sends
        /// the whole mask and returns whether the command succeeded, showing the error message on
        /// failure.
        /// </summary>
        private bool ApplyChange()
        {
            if (!this.IsChanged) return true;

            // Array length comes from the enum's Na member, and only indices 0 to 6 are filled, in
            // the same order OnRefresh reads them. Example: checking only Bypass Active gives
            // bitFalse at index 2 and bitTrue at 0, 1, 3, 4, 5 and 6.
            eOnOff[] alarmMask = new eOnOff[(int)eAlarmKey5242.Na];

            if (this.checkNoRefSignal.Checked)
                alarmMask[0] = eOnOff.bitFalse;
            else
                alarmMask[0] = eOnOff.bitTrue;

            if (this.checkOutputSignalFailure.Checked)
                alarmMask[1] = eOnOff.bitFalse;
            else
                alarmMask[1] = eOnOff.bitTrue;

            if (this.checkBypassActive.Checked)
                alarmMask[2] = eOnOff.bitFalse;
            else
                alarmMask[2] = eOnOff.bitTrue;

            if (this.checkSlipOverflow.Checked)
                alarmMask[3] = eOnOff.bitFalse;
            else
                alarmMask[3] = eOnOff.bitTrue;

            if (this.checkSlipErrorRateExceeded.Checked)
                alarmMask[4] = eOnOff.bitFalse;
            else
                alarmMask[4] = eOnOff.bitTrue;

            if (this.checkInputSignalFailure.Checked)
                alarmMask[5] = eOnOff.bitFalse;
            else
                alarmMask[5] = eOnOff.bitTrue;

            if (this.checkTileSetFailure.Checked)
                alarmMask[6] = eOnOff.bitFalse;
            else
                alarmMask[6] = eOnOff.bitTrue;

            // The wait cursor covers the synchronous send, which runs on the UI thread.
            Cursor.Current = Cursors.WaitCursor;
            CmdResult r = mib.SendAlarmMask(alarmMask);
            Cursor.Current = Cursors.Default;

            if (!r.HasError())
            {
                // Clearing the flag means a later OK with no new clicks closes without resending.
                this.IsChanged = false;
                return true;
            }
            ShowMessageBox(r.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }//end of ApplyChange

        /// <summary>
        /// On success the checkboxes are rewritten from mib.Model rather than from the command
        /// result, and any unsent edits are discarded. On failure the checkboxes keep their current
        /// state and IsChanged is left as it was.
        /// </summary>
        private void OnRefresh(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            CmdResult r = mib.RetrieveAlarmMask();
            Cursor.Current = Cursors.Default;

            if (!r.HasError())
            {
                if (mib.Model.GetAlarmMask(0) == eOnOff.bitFalse)
                    checkNoRefSignal.Checked = true;
                else
                    checkNoRefSignal.Checked = false;

                if (mib.Model.GetAlarmMask(1) == eOnOff.bitFalse)
                    checkOutputSignalFailure.Checked = true;
                else
                    checkOutputSignalFailure.Checked = false;

                if (mib.Model.GetAlarmMask(2) == eOnOff.bitFalse)
                    checkBypassActive.Checked = true;
                else
                    checkBypassActive.Checked = false;

                if (mib.Model.GetAlarmMask(3) == eOnOff.bitFalse)
                    checkSlipOverflow.Checked = true;
                else
                    checkSlipOverflow.Checked = false;

                if (mib.Model.GetAlarmMask(4) == eOnOff.bitFalse)
                    checkSlipErrorRateExceeded.Checked = true;
                else
                    checkSlipErrorRateExceeded.Checked = false;

                if (mib.Model.GetAlarmMask(5) == eOnOff.bitFalse)
                    checkInputSignalFailure.Checked = true;
                else
                    checkInputSignalFailure.Checked = false;

                if (mib.Model.GetAlarmMask(6) == eOnOff.bitFalse)
                    checkTileSetFailure.Checked = true;
                else
                    checkTileSetFailure.Checked = false;

                this.IsChanged = false;
            }
            else
            {
                ShowMessageBox(r.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void OnChange(object sender, EventArgs e)
        {
            this.IsChanged = true;
        }

        /// <summary>
        /// Runs the refresh once at load, so the checkboxes start from the device's values rather
        /// than the designer's unchecked defaults.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            this.OnRefresh(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: each checkbox's Click goes to OnChange, each button's Click goes to its
        /// own handler, and the form's Load goes to OnLoad.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonRefresh = new Button();
            this.buttonApply = new Button();
            this.buttonCancel = new Button();
            this.buttonOK = new Button();
            this.checkTileSetFailure = new CheckBox();
            this.checkInputSignalFailure = new CheckBox();
            this.checkSlipErrorRateExceeded = new CheckBox();
            this.checkSlipOverflow = new CheckBox();
            this.checkBypassActive = new CheckBox();
            this.checkOutputSignalFailure = new CheckBox();
            this.checkNoRefSignal = new CheckBox();
            this.ngGroup2 = new NGGroup();
            this.SuspendLayout();
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new Point(255, 221);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new Size(75, 23);
            this.buttonRefresh.TabIndex = 91;
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new EventHandler(this.OnRefresh);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new Point(174, 221);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new Size(75, 23);
            this.buttonApply.TabIndex = 90;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new EventHandler(this.OnApply);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new Point(93, 221);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 89;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.OnCancel);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new Point(12, 221);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 88;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.OnOK);
            // 
            // checkTileSetFailure
            // 
            this.checkTileSetFailure.AutoSize = true;
            this.checkTileSetFailure.Location = new Point(70, 178);
            this.checkTileSetFailure.Name = "checkTileSetFailure";
            this.checkTileSetFailure.Size = new Size(96, 17);
            this.checkTileSetFailure.TabIndex = 85;
            this.checkTileSetFailure.Text = "Tile Set Failure";
            this.checkTileSetFailure.UseVisualStyleBackColor = true;
            this.checkTileSetFailure.Click += new EventHandler(this.OnChange);
            // 
            // checkInputSignalFailure
            // 
            this.checkInputSignalFailure.AutoSize = true;
            this.checkInputSignalFailure.Location = new Point(70, 155);
            this.checkInputSignalFailure.Name = "checkInputSignalFailure";
            this.checkInputSignalFailure.Size = new Size(116, 17);
            this.checkInputSignalFailure.TabIndex = 84;
            this.checkInputSignalFailure.Text = "Input Signal Failure";
            this.checkInputSignalFailure.UseVisualStyleBackColor = true;
            this.checkInputSignalFailure.Click += new EventHandler(this.OnChange);
            // 
            // checkSlipErrorRateExceeded
            // 
            this.checkSlipErrorRateExceeded.AutoSize = true;
            this.checkSlipErrorRateExceeded.Location = new Point(70, 132);
            this.checkSlipErrorRateExceeded.Name = "checkSlipErrorRateExceeded";
            this.checkSlipErrorRateExceeded.Size = new Size(145, 17);
            this.checkSlipErrorRateExceeded.TabIndex = 83;
            this.checkSlipErrorRateExceeded.Text = "Slip Error Rate Exceeded";
            this.checkSlipErrorRateExceeded.UseVisualStyleBackColor = true;
            this.checkSlipErrorRateExceeded.Click += new EventHandler(this.OnChange);
            // 
            // checkSlipOverflow
            // 
            this.checkSlipOverflow.AutoSize = true;
            this.checkSlipOverflow.Location = new Point(70, 109);
            this.checkSlipOverflow.Name = "checkSlipOverflow";
            this.checkSlipOverflow.Size = new Size(88, 17);
            this.checkSlipOverflow.TabIndex = 81;
            this.checkSlipOverflow.Text = "Slip Overflow";
            this.checkSlipOverflow.UseVisualStyleBackColor = true;
            this.checkSlipOverflow.Click += new EventHandler(this.OnChange);
            // 
            // checkBypassActive
            // 
            this.checkBypassActive.AutoSize = true;
            this.checkBypassActive.Location = new Point(70, 86);
            this.checkBypassActive.Name = "checkBypassActive";
            this.checkBypassActive.Size = new Size(93, 17);
            this.checkBypassActive.TabIndex = 80;
            this.checkBypassActive.Text = "Bypass Active";
            this.checkBypassActive.UseVisualStyleBackColor = true;
            this.checkBypassActive.Click += new EventHandler(this.OnChange);
            // 
            // checkOutputSignalFailure
            // 
            this.checkOutputSignalFailure.AutoSize = true;
            this.checkOutputSignalFailure.Location = new Point(70, 63);
            this.checkOutputSignalFailure.Name = "checkOutputSignalFailure";
            this.checkOutputSignalFailure.Size = new Size(124, 17);
            this.checkOutputSignalFailure.TabIndex = 79;
            this.checkOutputSignalFailure.Text = "Output Signal Failure";
            this.checkOutputSignalFailure.UseVisualStyleBackColor = true;
            this.checkOutputSignalFailure.Click += new EventHandler(this.OnChange);
            // 
            // checkNoRefSignal
            // 
            this.checkNoRefSignal.AutoSize = true;
            this.checkNoRefSignal.Location = new Point(70, 40);
            this.checkNoRefSignal.Name = "checkNoRefSignal";
            this.checkNoRefSignal.Size = new Size(125, 17);
            this.checkNoRefSignal.TabIndex = 78;
            this.checkNoRefSignal.Text = "No Reference Signal";
            this.checkNoRefSignal.UseVisualStyleBackColor = true;
            this.checkNoRefSignal.Click += new EventHandler(this.OnChange);
            // 
            // ngGroup2
            // 
            this.ngGroup2.Highlight = false;
            this.ngGroup2.Location = new Point(12, 12);
            this.ngGroup2.Name = "ngGroup2";
            this.ngGroup2.Size = new Size(318, 203);
            this.ngGroup2.Small = false;
            this.ngGroup2.State = default(CtrlState);
            this.ngGroup2.TabIndex = 77;
            this.ngGroup2.Text = "Alarm Mask";
            // 
            // AlarmMaskDetails
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(341, 255);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.checkTileSetFailure);
            this.Controls.Add(this.checkInputSignalFailure);
            this.Controls.Add(this.checkSlipErrorRateExceeded);
            this.Controls.Add(this.checkSlipOverflow);
            this.Controls.Add(this.checkBypassActive);
            this.Controls.Add(this.checkOutputSignalFailure);
            this.Controls.Add(this.checkNoRefSignal);
            this.Controls.Add(this.ngGroup2);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "AlarmMaskDetails";
            this.Text = "Alarm Mask Details";
            this.Load += new EventHandler(this.OnLoad);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }    
}
