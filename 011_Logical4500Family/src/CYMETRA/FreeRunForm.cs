/*
 * Lets the user read and change the device operating mode through the shared mib object. Loading
 * the form runs the same refresh as the Refresh button: it pulls the configuration and selects the
 * matching combo entry. Picking an entry only raises a dirty flag, and Apply or OK send the choice
 * through ApplyChange. OK closes only when ApplyChange reports success, while Cancel closes
 * without sending anything.
 */
using System;
using System.Windows.Forms;

namespace CYMETRA
{
	public partial class FreeRunForm : AdvForm
	{
		private ICommonMib mib = null;
        /// <summary>
        /// Set by any change to the combo selection and cleared after a successful send or refresh;
        /// ApplyChange sends nothing while it is false.
        /// </summary>
        private bool IsChanged;

		public FreeRunForm(ICommonMib mib)
			: base()
		{
			InitializeComponent();

			this.mib = mib;
            this.IsChanged = false;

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
            // Having nothing to send counts as success, so OK closes at once when the user made no
            // change.
            if (!IsChanged)
                return true;

            eOperatingMode mode;

            // Index 0 is the "Automatic" entry and is sent as FreeRunning. With no selection
            // (index -1) the default branch returns false, so OK keeps the form open.
            switch (comboMode.SelectedIndex)
            {
                case 1:
                    mode = eOperatingMode.Holdover;
                    break;

                case 0:
                    mode = eOperatingMode.FreeRunning;
                    break;

                default:
                    return false;
            }

            Cursor.Current = Cursors.WaitCursor;

            CmdResult result = mib.SendMode(mode);

            if (!result.HasError())
            {
                IsChanged = false;
                Cursor.Current = Cursors.Default;
                return true;
            }
            else
            {
                // The cursor is restored before the modal message box so it is not left as a wait
                // cursor. IsChanged stays true, so a later Apply tries the send again.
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
                eOperatingMode mode = mib.Model.OCX.OperatingModeUser;

                switch (mode)
                {
                    case eOperatingMode.Holdover:
                        comboMode.SelectedIndex = 1;
                        break;

                    case eOperatingMode.FreeRunning:
                        comboMode.SelectedIndex = 0;
                        break;
                
                }

                // Setting SelectedIndex above raises SelectedIndexChanged, which runs OnChange and
                // sets the flag; clearing it here keeps the loaded value from counting as a user
                // edit. A mode other than the two handled leaves the previous selection in place.
                IsChanged = false;
                Cursor.Current = Cursors.Default;
            }
            else
            {
                Cursor.Current = Cursors.Default;
                ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }

        private void OnChange(object sender, EventArgs e)
        {
            IsChanged = true;
        }


	}
}
