/*
 * Shows and edits a twelve-entry alarm mask held by an IGPS4533Mib. On load, and on Refresh, the
 * dialog asks the mib to retrieve the mask and then copies each entry from
 * mib.Model.GetAlarmMask(index) into one check box. A click on any check box sets IsChanged. Apply
 * and OK rebuild a twelve-element eOnOff array in the same index order and pass it to
 * SendAlarmMask, and they skip the send when nothing was clicked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CYMETRA;

namespace Logical4533Family
{
    public partial class AlarmMask4533Details : AdvForm
    {
        #region Data Members
        /// <summary>
        /// Source of both commands, RetrieveAlarmMask and SendAlarmMask, and of the Model from
        /// which retrieved entries are read; assigned once in the constructor.
        /// </summary>
        private IGPS4533Mib mib;
        /// <summary>
        /// Set by any check box click and cleared after a successful retrieve or send; while false,
        /// ApplyChange returns true without sending anything.
        /// </summary>
        private bool IsChanged = false;
        #endregion

        public AlarmMask4533Details(IGPS4533Mib mib)
        {
            // Must run first, because the check boxes and buttons assigned below are created
            // inside InitializeComponent.
            InitializeComponent();
            this.mib = mib;
            this.IsChanged = false;

            checkAntenna.BackColor = Color.FromArgb(180, 197, 207);
            checkGPS.BackColor = Color.FromArgb(180, 197, 207);
            checkHoldover.BackColor = Color.FromArgb(180, 197, 207);
            checkInitWarmUp.BackColor = Color.FromArgb(180, 197, 207);
            checkOCXO.BackColor = Color.FromArgb(180, 197, 207);
            checkRTUBypass.BackColor = Color.FromArgb(180, 197, 207);
            checkRTUInput.BackColor = Color.FromArgb(180, 197, 207);
            checkRTUOutput.BackColor = Color.FromArgb(180, 197, 207);
            checkRTUSlipErrorRate.BackColor = Color.FromArgb(180, 197, 207);
            checkRTUSlipOverflow.BackColor = Color.FromArgb(180, 197, 207);
            checkSquelch.BackColor = Color.FromArgb(180, 197, 207);
            checkTrackedFast.BackColor = Color.FromArgb(180, 197, 207);

            // The buttons take the form's TextColor and DarkBackColor, while all twelve check
            // boxes share one fixed RGB background.
            buttonOK.ForeColor = TextColor;
            buttonCancel.ForeColor = TextColor;
            buttonApply.ForeColor = TextColor;
            buttonRefresh.ForeColor = TextColor;

            buttonOK.BackColor = DarkBackColor;
            buttonCancel.BackColor = DarkBackColor;
            buttonApply.BackColor = DarkBackColor;
            buttonRefresh.BackColor = DarkBackColor;
        }

        #region EventHandlers
        private void OnLoad(object sender, EventArgs e)
        {
            // Reusing the Refresh handler means the boxes show the retrieved mask before any edit;
            // if retrieval fails they stay unchecked and an error box appears.
            OnRefresh(sender, e);
        }
        private void OnCancel(object sender, EventArgs e)
        {
            // Closes without sending, so unsent edits are discarded.
            this.Close();
        }
        private void OnApply(object sender, EventArgs e)
        {
            // The result is ignored here; on failure the dialog stays open and IsChanged stays
            // true, so a later Apply or OK sends again.
            this.ApplyChange();
        }

        /// <summary>
        /// Returns true when there is nothing to send or the send succeeds, and false after showing
        /// the error message, which lets OnOK decide whether to close.
        /// </summary>
        private bool ApplyChange()
        {
            if (!this.IsChanged) return true;

            // Index order is InitWarmUp, Holdover, TrackedFast, OCXO, Squelch, GPS, Antenna, then
            // the five retiming boxes; it differs from the on-screen order (GPS and Antenna sit
            // below Squelch) and must stay identical to OnRefresh or one alarm's setting lands in
            // another's slot.
            eOnOff[] mask = new eOnOff[12];
            if (checkInitWarmUp.Checked)
                mask[0] = eOnOff.On;
            else
                mask[0] = eOnOff.Off;

            if (checkHoldover.Checked)
                mask[1] = eOnOff.On;
            else
                mask[1] = eOnOff.Off;

            if (checkTrackedFast.Checked)
                mask[2] = eOnOff.On;
            else
                mask[2] = eOnOff.Off;

            if (checkOCXO.Checked)
                mask[3] = eOnOff.On;
            else
                mask[3] = eOnOff.Off;

            if (checkSquelch.Checked)
                mask[4] = eOnOff.On;
            else
                mask[4] = eOnOff.Off;

            if (checkGPS.Checked)
                mask[5] = eOnOff.On;
            else
                mask[5] = eOnOff.Off;

            if (checkAntenna.Checked)
                mask[6] = eOnOff.On;
            else
                mask[6] = eOnOff.Off;


            if (checkRTUInput.Checked)
                mask[7] = eOnOff.On;
            else
                mask[7] = eOnOff.Off;

            if (checkRTUBypass.Checked)
                mask[8] = eOnOff.On;
            else
                mask[8] = eOnOff.Off;

            if (checkRTUSlipErrorRate.Checked)
                mask[9] = eOnOff.On;
            else
                mask[9] = eOnOff.Off;

            if (checkRTUSlipOverflow.Checked)
                mask[10] = eOnOff.On;
            else
                mask[10] = eOnOff.Off;

            if (checkRTUOutput.Checked)
                mask[11] = eOnOff.On;
            else
                mask[11] = eOnOff.Off;




            // The cursor is reset on both outcomes, before returning or before the message box is
            // shown.
            Cursor.Current = Cursors.WaitCursor;

            CmdResult rc = this.mib.SendAlarmMask(mask);
            if (!rc.HasError())
            {
                Cursor.Current = Cursors.Default;
                // Cleared only on success, so a failed send keeps the edits pending.
                this.IsChanged = false;
                return true;
            }
            Cursor.Current = Cursors.Default;
            AdvForm.ShowMessageBox(rc.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;

        }
        private void OnRefresh(object sender, EventArgs e)
        {
            // Refresh overwrites any unsent edits with the retrieved values.
            Cursor.Current = Cursors.WaitCursor;

            CmdResult rc = this.mib.RetrieveAlarmMask();
            if (!rc.HasError())
            {
                // Any entry value other than eOnOff.On leaves the box unchecked.
                if (this.mib.Model.GetAlarmMask(0) == eOnOff.On)
                    checkInitWarmUp.Checked = true;
                else
                    checkInitWarmUp.Checked = false;

                if (this.mib.Model.GetAlarmMask(1) == eOnOff.On)
                    checkHoldover.Checked = true;
                else
                    checkHoldover.Checked = false;

                if (this.mib.Model.GetAlarmMask(2) == eOnOff.On)
                    checkTrackedFast.Checked = true;
                else
                    checkTrackedFast.Checked = false;

                if (this.mib.Model.GetAlarmMask(3) == eOnOff.On)
                    checkOCXO.Checked = true;
                else
                    checkOCXO.Checked = false;

                if (this.mib.Model.GetAlarmMask(4) == eOnOff.On)
                    checkSquelch.Checked = true;
                else
                    checkSquelch.Checked = false;

                if (this.mib.Model.GetAlarmMask(5) == eOnOff.On)
                    checkGPS.Checked = true;
                else
                    checkGPS.Checked = false;

                if (this.mib.Model.GetAlarmMask(6) == eOnOff.On)
                    checkAntenna.Checked = true;
                else
                    checkAntenna.Checked = false;


                if (this.mib.Model.GetAlarmMask(7) == eOnOff.On)
                    checkRTUInput.Checked = true;
                else
                    checkRTUInput.Checked = false;

                if (this.mib.Model.GetAlarmMask(8) == eOnOff.On)
                    checkRTUBypass.Checked = true;
                else
                    checkRTUBypass.Checked = false;

                if (this.mib.Model.GetAlarmMask(9) == eOnOff.On)
                    checkRTUSlipErrorRate.Checked = true;
                else
                    checkRTUSlipErrorRate.Checked = false;

                if (this.mib.Model.GetAlarmMask(10) == eOnOff.On)
                    checkRTUSlipOverflow.Checked = true;
                else
                    checkRTUSlipOverflow.Checked = false;

                if (this.mib.Model.GetAlarmMask(11) == eOnOff.On)
                    checkRTUOutput.Checked = true;
                else
                    checkRTUOutput.Checked = false;


                // Cleared after the boxes are set, so a freshly loaded mask counts as unchanged
                // even though Checked was written.
                this.IsChanged = false;
                Cursor.Current = Cursors.Default;
            }
            else
            {
                Cursor.Current = Cursors.Default;
                // On failure the check boxes and IsChanged keep their previous values.
                AdvForm.ShowMessageBox(rc.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void OnOK(object sender, EventArgs e)
        {
            // An unchanged dialog closes at once, because ApplyChange returns true without a send.
            if (this.ApplyChange())
            {
                this.Close();
            }
        }
        private void OnChange(object sender, EventArgs e)
        {
            // Any click marks the mask changed, even one that restores the original state, so the
            // next Apply or OK sends it.
            this.IsChanged = true;
        }
        #endregion
    }
}
