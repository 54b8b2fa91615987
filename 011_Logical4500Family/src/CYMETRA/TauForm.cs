/*
 * Shows the user tau and the read-only real tau from the mib model, and lets the user send a new
 * tau. The form load and the Refresh button both retrieve the configuration and fill the two
 * boxes. A key press in the tau box raises a dirty flag, and Apply or OK parse and send the value
 * through ApplyChange, with OK closing only on success.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace CYMETRA
{
	public partial class TauForm : AdvForm
	{
		private ICommonMib mib = null;
        /// <summary>
        /// Raised by any KeyDown in the tau box, including keys that do not alter the text, and
        /// cleared after a successful send or refresh.
        /// </summary>
        private bool IsChanged;

		public TauForm(ICommonMib mib)
			: base()
		{
			InitializeComponent();

			this.mib = mib;
            this.IsChanged = false;

            label1.BackColor = Color.FromArgb(180, 197, 207);
            label2.BackColor = Color.FromArgb(180, 197, 207);
            labelUnitRealTau.BackColor = Color.FromArgb(180, 197, 207);
            labelUnitTau.BackColor = Color.FromArgb(180, 197, 207);

            buttonOK.ForeColor = TextColor;
            buttonCancel.ForeColor = TextColor;
            buttonApply.ForeColor = TextColor;
            buttonRefresh.ForeColor = TextColor;

            this.buttonOK.BackColor = DarkBackColor;
            this.buttonCancel.BackColor = DarkBackColor;
            this.buttonApply.BackColor = DarkBackColor;
            this.buttonRefresh.BackColor = DarkBackColor;
		}

		private void OnLoad(object sender, EventArgs e)
		{
			this.OnRefresh(sender, e);
		}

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

            int tau;

            // Text that MibConvert cannot turn into an int makes ApplyChange return false before
            // anything is sent, so OK leaves the form open.
            if (!MibConvert.ConvertToInt(this.textTau.Text, out tau))
                return false;

            Cursor.Current = Cursors.WaitCursor;

            CmdResult result = mib.SendTau(tau);

            if (!result.HasError())
            {
                IsChanged = false;
                Cursor.Current = Cursors.Default;
                return true;
            }
            else
            {
                Cursor.Current = Cursors.Default;
                ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

        }

        private void OnRefresh(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            CmdResult result = mib.RetrieveConfiguration();

            if (!result.HasError())
            {
                int tauUser = mib.Model.OCX.TauUser;
                int tauReal = mib.Model.OCX.TauReal;

                // Invariant culture keeps the digits free of locale-specific formatting. Setting
                // Text from code fires no KeyDown, so the flag reset below only discards earlier
                // key presses.
                textTau.Text = tauUser.ToString(CultureInfo.InvariantCulture);
                textRealTau.Text = tauReal.ToString(CultureInfo.InvariantCulture);

                IsChanged = false;
                Cursor.Current = Cursors.Default;
            }
            else
            {
                Cursor.Current = Cursors.Default;
                ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }

        private void OnChange(object sender, KeyEventArgs e)
        {
            IsChanged = true;
        }


	}
}
