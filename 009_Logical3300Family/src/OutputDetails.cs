/*
 * Edits the polarity, delay and width of one PPS output through a dialog. On load it restricts the
 * Apply and OK buttons by the logged user's authority and then refreshes: it asks the mib to
 * retrieve that output and reads the resulting values back from the model's PPS object into the
 * controls. Apply and OK send polarity, delay and width in that order and stop at the first
 * command that fails, showing its message; OK closes the dialog only when all three succeed.
 */
using System;
using System.Windows.Forms;
using Connector33xx;

namespace Logical3300Family
{
    public partial class OutputDetails : CYMETRA.AdvForm
    {
        /// <summary>
        /// Connection used for every send and retrieve; OnLoad dereferences it at once, so the
        /// dialog needs a non-null mib.
        /// </summary>
        private ITorvalix33xxMib mib = null;
        /// <summary>
        /// Output number passed unchanged to the mib commands and to the PPS getters, which index
        /// their arrays with output-1, so it must be 1 to 4.
        /// </summary>
        private int output;

        public OutputDetails(string windowText, int output, ITorvalix33xxMib mib)
        {
            InitializeComponent();

            this.Text = windowText;
            this.mib = mib;
            this.output = output;

            // Runs after InitializeComponent so the controls it formats already exist.
            ApplySelmevoControlFormat(this);
        }

        private void OnLoad(object sender, EventArgs e)
        {
            // Passes the two buttons that write to the device, with Technicien as the authority
            // level they are tied to.
            SetEditAccessLevel(
                mib.LoggedUser.AutorityLevel,
                new Button[] {buttonApply, buttonOK},
                CYMETRA.eUserAuthority.Technicien);

            // Refreshing on load replaces the designer defaults (delay 0, width 1, no polarity
            // checked) with the device's current values.
            OnRefresh(sender, e);
        }

        private void OnOK(object sender, EventArgs e)
        {
            // On failure the dialog stays open with the user's edits kept so they can be
            // corrected.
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
        /// Each error returns before later commands are sent, so a failure on delay leaves the new
        /// polarity already applied on the device.
        /// </summary>
        private bool ApplyChange()
        {
            Cursor.Current = Cursors.WaitCursor;

            CYMETRA.CmdResult result;
            ePolarity polarity;

            // Anything other than Positive checked, including neither button checked, sends
            // Negative.
            if (this.radioPolarityPositive.Checked)
                polarity = ePolarity.Positive;
            else
                polarity = ePolarity.Negative;

            result = mib.SendPPSOutputPolarity(output, polarity);
            if (result.HasError())
            {
                Cursor.Current = Cursors.Default;
                CYMETRA.AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // The designer range 0 to 999999999 fits in an int, so this cast cannot overflow;
            // width is likewise bounded to 1 to 250000.
            int delay = (int)numericPPSDelay.Value;
            result = mib.SendPPSOutputDelay(output, delay);
            if (result.HasError())
            {
                Cursor.Current = Cursors.Default;
                CYMETRA.AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            int width = (int)numericPPSWidth.Value;
            result = mib.SendPPSOutputWidth(output, width);
            if (result.HasError())
            {
                Cursor.Current = Cursors.Default;
                CYMETRA.AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            Cursor.Current = Cursors.Default;

            return true;
        }

        private void OnRefresh(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            CYMETRA.CmdResult result;
	        
            Model33xx model = mib.Model as Model33xx;
            // mib.Model must be a Model33xx, otherwise the as cast yields null and this line
            // throws.
            PPS pps = model.Pps;

            // The retrieve updates the model's PPS object; the values below are read from it, not
            // from result.
            result = mib.RetrievePPSOutput(output);

            if (!result.HasError())
            {
                int delay = pps.GetOutputDelay(output);
                int width = pps.GetOutputWidth(output);
                ePolarity polarity = pps.GetOutputPolarity(output);
                CYMETRA.eOnOff squelch = pps.GetOutputSquelch(output);

		        // NumericUpDown.Value throws outside Minimum..Maximum, so out-of-range values are
		        // skipped and the control keeps its old value; a width of 0, the PPS starting
		        // value, stays at 1.
		        if ((decimal)delay >= numericPPSDelay.Minimum && (decimal)delay <= numericPPSDelay.Maximum)
                    numericPPSDelay.Value = (decimal)delay;

                if ((decimal)width >= numericPPSWidth.Minimum && (decimal)width <= numericPPSWidth.Maximum)
                    numericPPSWidth.Value = (decimal)width;

                // A polarity of Na also selects Negative.
                if (polarity == ePolarity.Positive)
                    radioPolarityPositive.Checked = true;
                else
                    radioPolarityNegative.Checked = true;
            }
            else
            {
                Cursor.Current = Cursors.Default;
                CYMETRA.AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            Cursor.Current = Cursors.Default;
        }


    }
}
