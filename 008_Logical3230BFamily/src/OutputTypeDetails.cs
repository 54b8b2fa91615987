using System;
using System.Windows.Forms;
using CYMETRA;

namespace Logical3230BFamily
{
    /// <summary>
    /// Control to change output type an freq
    /// </summary>
    public partial class OutputTypeDetails : AdvForm
    {
        /// <summary>
        /// Flag used to know if something has been changed
        /// </summary>
        private bool IsChanged;

        /// <summary>
        /// Mib to send command and get Model
        /// </summary>
        private ICesium3230BMib mib;

        /// <summary>
        /// output number
        /// </summary>
        private int OutputNumber;

        /// <summary>
        /// Constructor of the OutputTypeDetails
        /// </summary>
        /// <param name="output">Output number</param>
        /// <param name="windowText">Output name</param>
        /// <param name="enableChangeType">Enable the change type</param>
        /// <param name="mib">Reference to mib</param>
        public OutputTypeDetails(int output, string windowText, bool enableChangeType, ICesium3230BMib mib)
        {
            InitializeComponent();

            //Place the Form Title to the indicated parameter
            this.Text = windowText;

            this.mib = mib;
            OutputNumber = output;

            // With the type locked, the user can still change PPS settings and squelch if the
            // current type is PPS.
            if (!enableChangeType)
                comboOutputType.Enabled = false;

            IsChanged = false;

            // Formatting is applied last so it covers all controls the designer created.
            AdvForm.ApplyAdvaControlFormat(this);
        }

        /// <summary>
        /// Handler when form is loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnLoad(object sender, EventArgs e)
        {
            OnRefresh(sender, e);
        }

        /// <summary>
        /// Handler when user click on OK btn
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnOK(object sender, EventArgs e)
        {
            // close the form
            if(ApplyChange())
                Close();
        }

        /// <summary>
        /// Handler when user click on cancel btn
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCancel(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Handler for apply button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnApply(object sender, EventArgs e)
        {
            ApplyChange();
        }

        /// <summary>
        /// Method to apply the change on the 3230
        /// </summary>
        private bool ApplyChange()
        {
            bool rValue = true;

            // Nothing is sent when the user made no change since the last load or successful
            // apply; this also returns true, so OK just closes.
            if (!IsChanged)
                return true;

            // Take the type
            eFreqType type;

            // Combo index order must match the designer list: PPS, 100 kHz, 1 MHz, 5 MHz, 10 MHz,
            // and the reverse mapping in OnRefresh.
            switch (comboOutputType.SelectedIndex)
            {
                case 0:
                    type = eFreqType.PPS;
                    break;

                case 1:
                    type = eFreqType.KHz100;
                    break;

                case 2:
                    type = eFreqType.MHz1;
                    break;

                case 3:
                    type = eFreqType.MHz5;
                    break;

                case 4:
                    type = eFreqType.MHz10;
                    break;

                default:
                    // No selection (index -1) sends nothing and keeps the form open on OK.
                    return false;
            }

            Cursor.Current = Cursors.WaitCursor;

            // apply the change
            CmdResult res = mib.SendOutputType(OutputNumber, type);

            // Apply the PPS
            if (!res.HasError())
            {
                // Check if PPS is selected
                if (type == eFreqType.PPS)
                {
                    // The numeric controls already clamp width to 1..250000 µs and delay to
                    // 0..999999990 ns.
                    int width = (int)numericWidth.Value;
                    int delay = (int)numericDelay.Value;
                    bool positive;

                    if (radioPos.Checked)
                        positive = true;
                    else
                        positive = false;

                    // Send PPS
                    res = mib.SendPPSOutput(0, OutputNumber, width, delay, positive);

                    if (res.HasError())
                    {
                        rValue = false;
                        AdvForm.ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                rValue = false;
                AdvForm.ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            
            // now set Squelch flag
            eOnOff state = eOnOff.On;
            // The checkbox means squelched, so checked sends Off and unchecked sends On; OnRefresh
            // applies the same inversion when reading.
            if (checkSquelch.Checked)
                state = eOnOff.Off;
                                   
            // apply the change
            res = mib.SendOutputSquelch(0, OutputNumber, state);

            // Check if error has occurred
            if (res.HasError())
            {
                rValue = false;
                AdvForm.ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            Cursor.Current = Cursors.Default;

            // On any failure the change flag stays set so a later Apply or OK retries all
            // commands.
            if (rValue)
                IsChanged = false;

            return rValue;
        }

        /// <summary>
        /// Refresh the content of the controls
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void OnRefresh(object sender, EventArgs e)
        {
            Model3230B model = mib.Model as Model3230B;

            Cursor.Current = Cursors.WaitCursor;

            CmdResult res;

            bool ret = true;
      
            //*****************
            // Get the squelch
            res = mib.RetrieveOutputSquelch(0, OutputNumber);

            // check if command succeeded
            eOnOff state = new eOnOff();
            if (!res.HasError())
            {
                // The retrieve command updates the model; the value is then read back from it. If
                // the model has no value, the checkbox is left as it was.
                if (model.InOut.GetOutputSquelch(OutputNumber, out state))
                {
                    if (state == eOnOff.Off)
                        checkSquelch.Checked = true;
                    else
                        checkSquelch.Checked = false;
                }
            }
            else
            {
                ret = false;
                AdvForm.ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            //********************
            // Get the Output type
            res = mib.RetrieveOutputState();

            // check if command succeeded
            eOutputSignalType signalType = new eOutputSignalType();
            if (!res.HasError())
            {
		        // The model stores eOutputSignalType while commands take eFreqType; the two are
		        // mapped through the same combo index.
		        if (model.InOut.GetOutputSignalType(OutputNumber, out signalType))
                {
                    //Set Combobox
                    switch (signalType)
                    {
                        case eOutputSignalType.PPS:
                            // Setting the index fires OnSelectedTypeChanged, which sets the change
                            // flag and may query PPS; the flag is cleared below only if everything
                            // succeeded.
                            comboOutputType.SelectedIndex = 0;
                            break;

                        case eOutputSignalType.KHz100:
                            comboOutputType.SelectedIndex = 1;
                            break;

                        case eOutputSignalType.MHz1:
                            comboOutputType.SelectedIndex = 2;
                            break;

                        case eOutputSignalType.MHz5:
                            comboOutputType.SelectedIndex = 3;
                            break;

                        case eOutputSignalType.MHz10:
                            comboOutputType.SelectedIndex = 4;
                            break;

                        default:
                            break;
                    }

                    // check if PPS is enabled
                    if (signalType == eOutputSignalType.PPS)
                        EnablePPS(true);
                    else
                        EnablePPS(false);
                }
                else
                {
                    ret = false;
                }
            }
            else
            {
                ret = false;
                AdvForm.ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
            //Make sure there is no change
            if (ret)
                IsChanged = false;

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Handler when selected IsChanged changes
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void OnSelectedTypeChanged(object sender, EventArgs e)
        {
            // Also fires on programmatic selection during refresh, which is why OnRefresh clears
            // the flag afterwards.
            IsChanged = true;
            //If the change is pertaining to "PPS", enable all PPS controls, 
            //otherwise their state will be grayed to disabled.
            if (comboOutputType.SelectedIndex == 0)
                EnablePPS(true);
            else
                EnablePPS(false);

        }

        /// <summary>
        /// Enable or disable the PPS controls
        /// </summary>
        /// <param name="enable"></param>
        private void EnablePPS(bool enable)
        {
            // enable or disable depending if PPS selected or not
            radioNeg.Enabled = enable;
            radioPos.Enabled = enable;
            numericWidth.Enabled = enable;
            numericDelay.Enabled = enable;

            // retrieve the PPS Config
            if (enable)
            {
                Cursor.Current = Cursors.WaitCursor;

                // Enabling the PPS controls reloads their values from the device, discarding any
                // unapplied PPS edits.
                CmdResult res = mib.RetrievePPSOutput(0, OutputNumber);

                // check if command succeeded
                if (!res.HasError())
                {
                    Model3230B model = mib.Model as Model3230B;

                    // Get info
                    int width = model.PPS.GetOutputWidth(OutputNumber);
                    int delay = model.PPS.GetOutputDelay(OutputNumber);
                    bool positive = model.PPS.GetOutputPolarity(OutputNumber);

                    // Assigning a value outside the control range throws; a device value beyond
                    // 1..250000 or 0..999999990 would fail here.
                    numericWidth.Value = width;
                    numericDelay.Value = delay;

                    // These assignments fire OnChange and set the change flag.
                    if (positive)
                        radioPos.Checked = true;
                    else
                        radioNeg.Checked = true;

                    Cursor.Current = Cursors.Default;
                }
                else
                {
                    Cursor.Current = Cursors.Default;

                    AdvForm.ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Flag the control as changed when user makes a change on any parameter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnChange(object sender, EventArgs e)
        {
            IsChanged = true;
        }
    }
}
