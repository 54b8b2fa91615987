/*
 * A dialog that edits a wait-to-restore time of 10 to 2500 seconds and shows the remaining time
 * for one or two inputs. OnLoad resets the controls, subscribes to the model's WTR-changed event
 * and calls OnRefresh, which reads the value from the device through the MIB and fills every
 * control. User edits only set IsChanged. OK and Apply go through ApplyChange, which validates the
 * value and then sends it, or sends 0 when disabled. Model events may arrive off the UI thread and
 * are re-posted to it, and the handler is removed when the form closes.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace CYMETRA
{
    public partial class WTRDetails : AdvForm
    {
        /// <summary>
        /// Source of every device call (SendWTR, RetrieveWTR, ClearWTR) and of the model whose
        /// InOut data fills the dialog.
        /// </summary>
        private ICommonMib mib;
        /// <summary>
        /// Set by any radio click or value change, and cleared only by a successful refresh. While
        /// it is false, ApplyChange sends nothing.
        /// </summary>
        private bool IsChanged;
        /// <summary>
        /// At 1, the second input row is hidden; above 1, input 2 is also read and shown.
        /// </summary>
        private int NbOfInput;
        /// <summary>
        /// Cached delegate to WTRChanged, so that BeginInvoke can run the handler again on the UI
        /// thread.
        /// </summary>
        private DelWTRChanged dWTRChanged;

        /// <summary>
        /// inputLabel may be null. Otherwise it needs one entry, or two when NbOfInput is greater
        /// than 1.
        /// </summary>
        public WTRDetails(ICommonMib mib, int NbOfInput, string[] inputLabel)
        {
            InitializeComponent();

            this.mib = mib;

            this.IsChanged = false;

            this.NbOfInput = NbOfInput;

            if (inputLabel != null)
            {
                labelInput1.Text = inputLabel[0];
                if (NbOfInput > 1)
                    labelInput2.Text = inputLabel[1];
            }

            dWTRChanged = new DelWTRChanged(WTRChanged);

            ApplySelmevoControlFormat(this);
        }

        #region DIALOG BOX BUTTONS

        /// <summary>
        /// Closes only when ApplyChange succeeds, so an invalid value or a failed send keeps the
        /// dialog open.
        /// </summary>
        private void OnOK(object sender, EventArgs e)
        {
            if (ApplyChange() == true)
                this.Close();
        }

        private void OnCancel(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The result is ignored because ApplyChange already shows any error itself.
        /// </summary>
        private void OnApply(object sender, EventArgs e)
        {
            ApplyChange();
        }

        #endregion

        /// <summary>
        /// Returns true without a device call when nothing changed. It returns false on a
        /// validation failure or a send error, after showing a message.
        /// </summary>
        private bool ApplyChange()
        {
            if (IsChanged == false)
                return true;


            if (CheckValue() == false)
                return false;

            Cursor.Current = Cursors.WaitCursor;

            CmdResult res;
            // Disabled is sent as 0, which matches OnRefresh treating a read WTR of 0 as disabled.
            if (numericWTR.Enabled == false)
                res = mib.SendWTR(0);
            else
                res = mib.SendWTR((int)numericWTR.Value);
            
            if (res.HasError() == false)
            {
                Cursor.Current = Cursors.Default;
                return true;
            }
            else
            {
                Cursor.Current = Cursors.Default;
                ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }
        /// <summary>
        /// Checks the step first, then the range. For 25, the step check fails and the step message
        /// is shown. For 5 with the box enabled, only the range message is shown, because of the
        /// early return. A value of 0 with the box disabled passes, since the lower bound applies
        /// only when enabled.
        /// </summary>
        private bool CheckValue()
        {
            bool ok = true;

            try
            {
                int value = (int)numericWTR.Value;

                if ((value % 10) != 0)
                    ok = false;

                if (((value < 10) && numericWTR.Enabled) || (value > 2500))
                {
                    ShowMessageBox("Please enter a value between 10 and 2500 sec", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            catch (Exception)
            {
                ok = false;
            }

            if (ok == false)
                ShowMessageBox("Please enter a value by step of 10 sec", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            return ok;
        }

        /// <summary>
        /// On a read error, the controls and IsChanged are left as they were, and only the message
        /// is shown.
        /// </summary>
        private void OnRefresh(object sender, EventArgs e)
        {
			Cursor.Current = Cursors.WaitCursor;

			CmdResult res = mib.RetrieveWTR();

            if (res.HasError() == false)
            {
                int wtr = mib.Model.InOut.WTR;
                // A WTR of 0 means disabled. The box is set to Minimum, and both inputs are greyed
                // out and show "-".
                if (wtr == 0)
                {
                    radioEnabled.Checked = false;
                    radioDisabled.Checked = true;
                    numericWTR.Enabled = false;
                    numericWTR.Value = numericWTR.Minimum;
                    textBoxRemInput1.Enabled = false;
                    textBoxRemInput2.Enabled = false;
					textBoxRemInput1.Text = "-";
					textBoxRemInput2.Text = "-";
					buttonClearWTR1.Enabled = false;
                    buttonClearWTR2.Enabled = false;
                }
                else
                {
                    radioEnabled.Checked = true;
                    radioDisabled.Checked = false;
                    numericWTR.Enabled = true;
                    // The device value must lie within the control's Minimum to Maximum range (0
                    // to 2500 in the designer), or the setter throws.
                    numericWTR.Value = (decimal)wtr;
                    textBoxRemInput1.Enabled = true;
                    textBoxRemInput2.Enabled = true;

                    eInputOpState state;
                    // Remaining time is shown only while input 1 is in the WTR state. Clear also
                    // needs a remaining time above 0: in WTR with rem 0, the box shows "0" and
                    // Clear stays disabled.
                    if (mib.Model.InOut.GetInputOpState(1, out state) == true)
                    {
                        int rem;
                        mib.Model.InOut.GetRemainingWtr(1, out rem);

                        if (state == eInputOpState.WTR)
                            textBoxRemInput1.Text = rem.ToString(CultureInfo.InvariantCulture);
                        else
                            textBoxRemInput1.Text = "-";

                        if ((rem > 0) && (state == eInputOpState.WTR))
                            buttonClearWTR1.Enabled = true;
                        else
                            buttonClearWTR1.Enabled = false;
                    }

                    // Input 2 is queried only when the dialog has more than one input.
                    if (NbOfInput > 1)
                    {
                        eInputOpState state2;
                        if (mib.Model.InOut.GetInputOpState(2, out state2) == true)
                        {
                            int rem;
                            mib.Model.InOut.GetRemainingWtr(2, out rem);
                            if (state2 == eInputOpState.WTR)
                                textBoxRemInput2.Text = rem.ToString(CultureInfo.InvariantCulture);
                            else
                                textBoxRemInput2.Text = "-";

                            if ((rem > 0) && (state2 == eInputOpState.WTR))
                                buttonClearWTR2.Enabled = true;
                            else
                                buttonClearWTR2.Enabled = false;
                        }
                    }
                }

                // Reset after the control updates, because setting numericWTR.Value above fires
                // OnChange and sets IsChanged. Clearing it here keeps a refresh from counting as a
                // user edit.
                IsChanged = false;
				Cursor.Current = Cursors.Default;
			}
            else
            {
                Cursor.Current = Cursors.Default;
                ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Setting Value to zero here fires OnChange, but the OnRefresh call at the end clears
        /// IsChanged again.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            numericWTR.Value = Decimal.Zero;
            numericWTR.Enabled = false;
            radioEnabled.Checked = false;
            radioDisabled.Checked = true;
            buttonClearWTR1.Enabled = false;
            buttonClearWTR2.Enabled = false;
            textBoxRemInput1.Text = "-";
            textBoxRemInput2.Text = "-";

            if (NbOfInput == 1)
            {
                buttonClearWTR2.Visible = false;
                textBoxRemInput2.Visible = false;
                labelInput2.Visible = false;
                labelUnitInput2.Visible = false;
            }

            // Paired with the removal in OnClosing.
            mib.Model.InOut.AddWTRChangedEventHandler(WTRChanged);

            OnRefresh(sender, e);
        }

        /// <summary>
        /// Same signature as WTRChanged, so the handler can be posted through BeginInvoke with the
        /// original sender and arguments.
        /// </summary>
        private delegate void DelWTRChanged(object sender, WtrEventArgs e);

        /// <summary>
        /// Remaining times come from e.RemainingWTR (index 0 for input 1, index 1 for input 2),
        /// while each op state is still read from the model. The array needs two entries when
        /// NbOfInput is greater than 1.
        /// </summary>
        private void WTRChanged(object sender, WtrEventArgs e)
        {
            if (textBoxRemInput1.InvokeRequired == true)
            {
                // Posts the call to the UI thread without waiting for it. There, InvokeRequired is
                // false, so the else branch runs.
                this.BeginInvoke(dWTRChanged, new object[] { sender, e });
            }
            else
            {
                eInputOpState state;
                if (mib.Model.InOut.GetInputOpState(1, out state) == true)
                {
                    if (state == eInputOpState.WTR)
                        textBoxRemInput1.Text = e.RemainingWTR[0].ToString(CultureInfo.InvariantCulture);
                    else
                        textBoxRemInput1.Text = "-";

                    if ((e.RemainingWTR[0] > 0) && (state == eInputOpState.WTR))
                        buttonClearWTR1.Enabled = true;
                    else
                        buttonClearWTR1.Enabled = false;
                }

                if (NbOfInput > 1)
                {
                    eInputOpState state2;
                    if (mib.Model.InOut.GetInputOpState(2, out state2) == true)
                    {
                        if (state2 == eInputOpState.WTR)
                            textBoxRemInput2.Text = e.RemainingWTR[1].ToString(CultureInfo.InvariantCulture);
                        else
                            textBoxRemInput2.Text = "-";

                        if ((e.RemainingWTR[1] > 0) && (state2 == eInputOpState.WTR))
                            buttonClearWTR2.Enabled = true;
                        else
                            buttonClearWTR2.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Only greys out the value box; nothing is sent until Apply or OK, and ApplyChange then
        /// sends 0 whatever value is shown.
        /// </summary>
        private void OnDisabled(object sender, EventArgs e)
        {
            numericWTR.Enabled = false;
            IsChanged = true;
        }

        private void OnEnabled(object sender, EventArgs e)
        {
            numericWTR.Enabled = true;
            IsChanged = true;
        }

        private void OnChange(object sender, EventArgs e)
        {
            IsChanged = true;
        }

        /// <summary>
        /// On success, the input 1 row is cleared locally without a refresh, and later WTRChanged
        /// events update it again. On error, the controls stay as they were.
        /// </summary>
        private void OnClearWTR1(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            CmdResult res = mib.ClearWTR(1);


            if (res.HasError() == false)
            {
                textBoxRemInput1.Text = "-";
                buttonClearWTR1.Enabled = false;
            }
            else
            {
                Cursor.Current = Cursors.Default;
                ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same as OnClearWTR1, but for input 2.
        /// </summary>
        private void OnClearWTR2(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            CmdResult res = mib.ClearWTR(2);

            if (res.HasError() == false)
            {
                textBoxRemInput2.Text = "-";
                buttonClearWTR2.Enabled = false;
            }
            else
            {
                Cursor.Current = Cursors.Default;
                ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Unsubscribes so the model no longer calls WTRChanged after the form has closed.
        /// </summary>
        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            mib.Model.InOut.RemoveWTRChangedEventHandler(WTRChanged);
        }
    }
}
