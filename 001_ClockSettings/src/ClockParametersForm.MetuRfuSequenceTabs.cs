/*
 * Moves clock settings for the PPS, METU, RFU and Sequence tabs between the form's controls and
 * the shared mClockFactory.clockConfig, and fills the TORVALIX controls from that same object. The
 * Update...FromControls methods parse control values into clockConfig and collect parse messages
 * into a list that AddToLog reports. Write handlers run that step first, then connect through
 * mInterfaceConnector, call the factory's Write method and show one result message. Read and
 * Default handlers connect, call the factory, refresh the controls from clockConfig and
 * disconnect, so every factory call here sits between a Connect and a Disconnect.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Connector33xx;

namespace ClockSettings
{
    public partial class ClockParametersForm : Form
    {
        /// <summary>
        /// Copies every PPS control into clockConfig.PPS and returns true only when AddToLog
        /// reports no errors for the collected list. Assignments happen in place as each field is
        /// read, so fields before a bad one are already changed in clockConfig even when the method
        /// returns false.
        /// </summary>
        private bool UpdateClockConfigFromPPSControls()
        {
            // Each entry is an output label prefixed with a space, appended to the delay or width
            // label to name the field in error messages; e.g. labels "Delay" and "Out 1" give
            // "Delay Out 1".
            string[] ppsOutIdx = new[] { " " + labelPpsOutput1.Text, " " + labelPpsOutput2.Text, " " + labelPpsOutput3.Text, " " + labelPpsOutput4.Text };
            var lErrors = new List<string>();

            // Convert output delay from text into unsigned integer
            mClockFactory.clockConfig.PPS.OutputDelay[0] = HelperControls.ConvertControlTextValue(textBoxPpsOutput1Delay.Text, ref lErrors, labelPpsOutputDelay.Text + ppsOutIdx[0], mClockFactory.clockConfig.PPS.OutputDelay[0]);
            // Each delay call passes the text, the shared error list, the field name and the
            // element's current value. Whatever the call returns is stored back into the same
            // array element.
            mClockFactory.clockConfig.PPS.OutputDelay[1] = HelperControls.ConvertControlTextValue(textBoxPpsOutput2Delay.Text, ref lErrors, labelPpsOutputDelay.Text + ppsOutIdx[1], mClockFactory.clockConfig.PPS.OutputDelay[1]);
            mClockFactory.clockConfig.PPS.OutputDelay[2] = HelperControls.ConvertControlTextValue(textBoxPpsOutput3Delay.Text, ref lErrors, labelPpsOutputDelay.Text + ppsOutIdx[2], mClockFactory.clockConfig.PPS.OutputDelay[2]);
            mClockFactory.clockConfig.PPS.OutputDelay[3] = HelperControls.ConvertControlTextValue(textBoxPpsOutput4Delay.Text, ref lErrors, labelPpsOutputDelay.Text + ppsOutIdx[3], mClockFactory.clockConfig.PPS.OutputDelay[3]);

            // Convert output width from text into unsigned integer
            mClockFactory.clockConfig.PPS.OutputWidth[0] = HelperControls.ConvertControlTextValue(textBoxPpsOutput1Width.Text, ref lErrors, labelPpsOutputWidth.Text + ppsOutIdx[0], mClockFactory.clockConfig.PPS.OutputWidth[0]);
            // Widths follow the same pattern as the delays, indexed 0 to 3 in the same order as
            // the output labels in ppsOutIdx.
            mClockFactory.clockConfig.PPS.OutputWidth[1] = HelperControls.ConvertControlTextValue(textBoxPpsOutput2Width.Text, ref lErrors, labelPpsOutputWidth.Text + ppsOutIdx[1], mClockFactory.clockConfig.PPS.OutputWidth[1]);
            mClockFactory.clockConfig.PPS.OutputWidth[2] = HelperControls.ConvertControlTextValue(textBoxPpsOutput3Width.Text, ref lErrors, labelPpsOutputWidth.Text + ppsOutIdx[2], mClockFactory.clockConfig.PPS.OutputWidth[2]);
            mClockFactory.clockConfig.PPS.OutputWidth[3] = HelperControls.ConvertControlTextValue(textBoxPpsOutput4Width.Text, ref lErrors, labelPpsOutputWidth.Text + ppsOutIdx[3], mClockFactory.clockConfig.PPS.OutputWidth[3]);

            // Convert hardware delay from text into unsigned integer
            mClockFactory.clockConfig.PPS.HwDelay = HelperControls.ConvertControlTextValue(textBoxPpsHwDelay.Text, ref lErrors, labelPpsHwDelay.Text, mClockFactory.clockConfig.PPS.HwDelay);

            // Output Polarity
            mClockFactory.clockConfig.PPS.OutputPolarity[0] = comboBoxPpsOutput1Polarity.SelectedIndex == 0 ? false : true;
            // Only index 0 maps to false. Any other index maps to true, including -1 when the
            // combo box has no selection.
            mClockFactory.clockConfig.PPS.OutputPolarity[1] = comboBoxPpsOutput2Polarity.SelectedIndex == 0 ? false : true;
            mClockFactory.clockConfig.PPS.OutputPolarity[2] = comboBoxPpsOutput3Polarity.SelectedIndex == 0 ? false : true;
            mClockFactory.clockConfig.PPS.OutputPolarity[3] = comboBoxPpsOutput4Polarity.SelectedIndex == 0 ? false : true;

            // Output Squelch
            mClockFactory.clockConfig.PPS.OutputSquelch[0] = checkBoxPpsOutput1Squelch.Checked;
            // Squelch flags are copied directly from the check boxes and never add to the error
            // list.
            mClockFactory.clockConfig.PPS.OutputSquelch[1] = checkBoxPpsOutput2Squelch.Checked;
            mClockFactory.clockConfig.PPS.OutputSquelch[2] = checkBoxPpsOutput3Squelch.Checked;
            mClockFactory.clockConfig.PPS.OutputSquelch[3] = checkBoxPpsOutput4Squelch.Checked;

            // Input polarity
            mClockFactory.clockConfig.PPS.InputPolarity = comboBoxPpsInputPolarity.SelectedIndex == 0 ? false : true;

            // Input impedance
            mClockFactory.clockConfig.PPS.InputImpedance = comboBoxPpsInputImpedance.SelectedIndex == 0 ? false : true;

            // Input ADM State
            mClockFactory.clockConfig.PPS.InputAdmState = checkBoxPpsInputAdmState.Checked;

            // AddToLog returning true is treated as "errors were logged", so the result is
            // inverted into a success flag.
            return !AddToLog(lErrors);
        }

        /// <summary>
        /// Restores device defaults for PPS after confirmation, then reads the PPS block back so
        /// the controls show what the device now holds.
        /// </summary>
        private void OnDefaultPPS(object sender, EventArgs e)
        {
            // Any answer other than Yes, including closing the dialog, leaves the device and the
            // controls untouched.
            if (MessageBox.Show("Are you sure to use default settings for PPS ?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            string sErr;
            // On a failed connect the connector's message is shown and the method returns before
            // Disconnect is reached.
            if (!mInterfaceConnector.Connect(out sErr))
            {
                MessageBox.Show(sErr, Application.ProductName, MessageBoxButtons.OK);
                return;
            }

            // Only a successful DefaultPPS triggers the read-back. On failure, clockConfig and the
            // controls keep their previous values.
            if (mClockFactory.DefaultPPS())
            {
                // The result of ReadPPS is not checked, so the refresh below shows whatever
                // clockConfig.PPS holds after the call.
                mClockFactory.ReadPPS();
                UpdatePPSFromClockConfig();
                MessageBox.Show("Default PPS successfully updated !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                MessageBox.Show("Default PPS update failed !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Reached after both the success and failure branches, so a connection opened above is
            // closed once.
            mInterfaceConnector.Disconnect();
        }
        /// <summary>
        /// Reads the METU block from the device into clockConfig and refreshes the METU controls
        /// from it.
        /// </summary>
        private void OnReadMETU(object sender, EventArgs e)
        {
            string sErr;
            if (!mInterfaceConnector.Connect(out sErr))
            {
                MessageBox.Show(sErr, Application.ProductName, MessageBoxButtons.OK);
                return;
            }
            // A failed read only shows an error. The method still continues to the refresh and the
            // disconnect.
            if (!mClockFactory.ReadMETU())
                MessageBox.Show("Read METU failed !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Runs whether or not the read succeeded, so after a failure the controls show
            // whatever clockConfig.METU held before.
            UpdateMETUFromClockConfig();
            mInterfaceConnector.Disconnect();
        }
        /// <summary>
        /// Writes the METU controls to the device after the user accepts any version mismatch. The
        /// message shown depends on the first step that fails.
        /// </summary>
        private void OnWriteMETU(object sender, EventArgs e)
        {
            // When AccepteVersionMismatch returns false, nothing is parsed, connected or written.
            if (!AccepteVersionMismatch())
                return;

            string sErr = "None";
            // The nested conditional runs the steps in order and stops at the first failure.
            // Parsing failure shows an empty message, a connect failure shows the connector's
            // text, and otherwise WriteMETU decides between the tab's "update failed." and
            // "successfully updated." text.
            HelperControls.DisplayMsgBox(!UpdateClockConfigFromMETUControls() ? string.Empty : !mInterfaceConnector.Connect(out sErr) ? sErr : !mClockFactory.WriteMETU() ? tabPageMetu.Text + " update failed." : tabPageMetu.Text + " successfully updated.", MessageBoxIcon.None);
            // Called after every branch of the conditional above, including those where Connect
            // was never reached or did not succeed.
            mInterfaceConnector.Disconnect();
        }
        /// <summary>
        /// Copies the four METU squelch check boxes into clockConfig.METU.Squelch in order. With no
        /// parsing involved, it always reports success.
        /// </summary>
        private bool UpdateClockConfigFromMETUControls()
        {
            //------- Output Squelch ---------
            mClockFactory.clockConfig.METU.Squelch[0] = checkMETUSq1.Checked;
            mClockFactory.clockConfig.METU.Squelch[1] = checkMETUSq2.Checked;
            mClockFactory.clockConfig.METU.Squelch[2] = checkMETUSq3.Checked;
            mClockFactory.clockConfig.METU.Squelch[3] = checkMETUSq4.Checked;
            return true;
        }
        /// <summary>
        /// Same confirm, connect, default, read-back and refresh sequence as the PPS default
        /// handler, applied to the METU block.
        /// </summary>
        private void OnDefaultMETU(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure to use default settings for METU ?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            string sErr;
            if (!mInterfaceConnector.Connect(out sErr))
            {
                MessageBox.Show(sErr, Application.ProductName, MessageBoxButtons.OK);
                return;
            }
            if (mClockFactory.DefaultMETU())
            {
                mClockFactory.ReadMETU();
                UpdateMETUFromClockConfig();
                MessageBox.Show("Default METU successfully updated !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                MessageBox.Show("Default METU update failed !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            mInterfaceConnector.Disconnect();
        }
        /// <summary>
        /// Reads the RFU block from the device into clockConfig and refreshes the RFU controls. A
        /// failed read is reported, but the refresh still runs.
        /// </summary>
        private void OnReadRFU(object sender, EventArgs e)
        {
            string sErr;
            // Unlike the PPS, METU and write handlers, this connect passes false as a second
            // argument. The RFU and Sequence read handlers are the only ones here that do so.
            if (!mInterfaceConnector.Connect(out sErr, false))
            {
                MessageBox.Show(sErr, Application.ProductName, MessageBoxButtons.OK);
                return;
            }
            if (!mClockFactory.ReadRFU())
                MessageBox.Show("Read RFU failed !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            UpdateRFUFromClockConfig();
            mInterfaceConnector.Disconnect();
        }
        /// <summary>
        /// Same guarded parse, connect, write and message chain as the METU write handler, using
        /// UpdateClockConfigFromRFUControls and WriteRFU.
        /// </summary>
        private void OnWriteRFU(object sender, EventArgs e)
        {
            if (!AccepteVersionMismatch())
                return;
            string sErr = "None";
            HelperControls.DisplayMsgBox(!UpdateClockConfigFromRFUControls() ? string.Empty : !mInterfaceConnector.Connect(out sErr) ? sErr : !mClockFactory.WriteRFU() ? tabPageRfu.Text + " update failed." : tabPageRfu.Text + " successfully updated.", MessageBoxIcon.None);
            mInterfaceConnector.Disconnect();
        }
        /// <summary>
        /// Parses the RFU controls into clockConfig.RFU and returns false when any field produced
        /// an error message. Fields parsed before a bad one are still written.
        /// </summary>
        private bool UpdateClockConfigFromRFUControls()
        {
            var lError = new List<string>();

            //Take care before write the value to the board, it should be in bit resulation in context
            // Initial DDS value
            byte[] value = HexaHelper.HexStr2Bytes(textInitDDS.Text, 0, false);
            // A null result from HexStr2Bytes is taken as "not hexadecimal". In that case DDS and
            // DDSLength both keep their previous values.
            if (value == null)
                lError.Add(labelDds.Text + " Error: " + textInitDDS.Text + " is not a hexadecimal value.");
            else
            {
                // DDS and its length are updated together, so DDSLength always describes the array
                // stored by this method. The byte cast keeps only the low 8 bits of the array
                // length.
                mClockFactory.clockConfig.RFU.DDS = value;
                mClockFactory.clockConfig.RFU.DDSLength = (byte)value.Length;
            }

            // FTWCs value
            byte[] ftwcs = ByteConvert.HexaStringToBytes(textRFUFTWCs.Text, 8);
            // A null byte array is treated as a parse failure. Otherwise the bytes are combined
            // into one 64-bit value, and the flag passed to BytesToUInt64 sets how they are
            // ordered.
            if (ftwcs == null)
                lError.Add(labelFtwCs.Text + " Error: " + textRFUFTWCs.Text + " is not a 48-bits hexadecimal value.");
            else
                mClockFactory.clockConfig.RFU.FTWCs = ByteConvert.BytesToUInt64(ftwcs, true);


                // This overload takes the destination by ref and writes straight into the array
                // element instead of returning the value. Errors still go to the shared lError
                // list under the given label.
                HelperControls.ConvertControlTextValue(textBoxRFUDacAPower.Text, ref mClockFactory.clockConfig.RFU.DacPower[0], ref lError, labelRFUDacAPower.Text);
                HelperControls.ConvertControlTextValue(textBoxRFUDacBPower.Text, ref mClockFactory.clockConfig.RFU.DacPower[1], ref lError, labelRFUDacBPower.Text);
                // Both modulation power entries, and both offset power entries below, use one
                // shared label each, so an error message names the field but not which of the two
                // entries failed.
                HelperControls.ConvertControlTextValue(textBoxModPower1.Text, ref mClockFactory.clockConfig.RFU.ModPower[0], ref lError, labelModPower.Text);
                HelperControls.ConvertControlTextValue(textBoxModPower2.Text, ref mClockFactory.clockConfig.RFU.ModPower[1], ref lError, labelModPower.Text);
                HelperControls.ConvertControlTextValue(textBoxOffsetPowerAlt1.Text, ref mClockFactory.clockConfig.RFU.OffsetPowerAlt[0], ref lError, labelOffsetPowerAlt.Text);
                HelperControls.ConvertControlTextValue(textBoxOffsetPowerAlt2.Text, ref mClockFactory.clockConfig.RFU.OffsetPowerAlt[1], ref lError, labelOffsetPowerAlt.Text);

            // Success only when AddToLog finds nothing to report, matching the PPS method.
            return !AddToLog(lError);
        }

        /// <summary>
        /// Same confirm, connect, default, read-back and refresh sequence as the other default
        /// handlers, applied to the RFU block.
        /// </summary>
        private void OnDefaultRFU(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure to use default settings for RFU ?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            string sErr;
            if (!mInterfaceConnector.Connect(out sErr))
            {
                MessageBox.Show(sErr, Application.ProductName, MessageBoxButtons.OK);
                return;
            }
            if (mClockFactory.DefaultRFU())
            {
                mClockFactory.ReadRFU();
                UpdateRFUFromClockConfig();
                MessageBox.Show("Default RFU successfully updated !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                MessageBox.Show("Default RFU update failed !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            mInterfaceConnector.Disconnect();
        }
        /// <summary>
        /// Reads the sequence block into clockConfig and refreshes the Sequence tab, passing the
        /// same extra false flag to Connect as the RFU read. A failed read is shown, but the
        /// refresh still runs.
        /// </summary>
        private void OnReadSequence(object sender, EventArgs e)
        {
            string sErr;
            if (!mInterfaceConnector.Connect(out sErr, false))
            {
                MessageBox.Show(sErr, Application.ProductName, MessageBoxButtons.OK);
                return;
            }
            if (!mClockFactory.ReadSequence())
                MessageBox.Show("Read Sequences failed !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            UpdateSequenceFromClockConfig();
            mInterfaceConnector.Disconnect();
        }

        /// <summary>
        /// Same guarded parse, connect, write and message chain as the other write handlers, using
        /// UpdateClockConfigFromSequenceControls and WriteSequence.
        /// </summary>
        private void OnWriteSequence(object sender, EventArgs e)
        {
            if (!AccepteVersionMismatch())
                return;
            string sErr = "None";
            HelperControls.DisplayMsgBox(!UpdateClockConfigFromSequenceControls() ? string.Empty : !mInterfaceConnector.Connect(out sErr) ? sErr : !mClockFactory.WriteSequence() ? tabPageSequences.Text + " update failed." : tabPageSequences.Text + " successfully updated.", MessageBoxIcon.None);
            mInterfaceConnector.Disconnect();
        }

        /// <summary>
        /// Copies one slot's numeric control into clockConfig.Sequence.Slot[index]. The switch maps
        /// indexes 0 to 31 onto the matching control, one case per slot.
        /// </summary>
        private void SaveSequenceSlot(int index, ref List<string> lError)
        {
            decimal xx;
            // Starts at zero, so an index with no matching case stores 0 in that slot.
            xx = default(decimal);

            // Each case reads Value from the NumericUpDown with the same number as the index.
            // Indexes outside 0 to 31 fall through with xx still zero.
            switch (index)
            {
                // Get Sequence Slot Frequency controls
                case 0:
                    {
                        xx = this.SpinelessNumericUpDownSequenceSlot0.Value;
                        break;
                    }

                case 1:
                    {
                        xx = this.SpinelessNumericUpDownSequenceSlot1.Value;
                        break;
                    }

                case 2:
                    {
                        xx = this.SpinelessNumericUpDownSequenceSlot2.Value;
                        break;
                    }

                case 3:
                    {
                        xx = this.SpinelessNumericUpDownSequenceSlot3.Value;
                        break;
                    }

                case 4:
                    {
                        xx = this.SpinelessNumericUpDownSequenceSlot4.Value;
                        break;
                    }

                case 5:
                    {
                        xx = this.SpinelessNumericUpDownSequenceSlot5.Value;
                        break;
                    }

                case 6:
                    {
                        xx = this.SpinelessNumericUpDownSequenceSlot6.Value;
                        break;
                    }

                case 7:
                    {
                        xx = this.SpinelessNumericUpDownSequenceSlot7.Value;
                        break;
                    }

                case 8:
                    {
                        xx = this.SpinelessNumericUpDownSequenceSlot8.Value;
                        break;
                    }

                case 9:
                    {
                        xx = this.SpinelessNumericUpDownSequenceSlot9.Value;
                        break;
                    }

                case 10:
                    {
                        xx = this.SpinelessNumericUpDownSequenceSlot10.Value;
                        break;
                    }

                case 11:
                    {
                        xx = this.SpinelessNumericUpDownSequenceSlot11.Value;
                        break;
                    }

                case 12:
                    {
                        xx = this.SpinelessNumericUpDownSequenceSlot12.Value;
                        break;
                    }

                case 13:
                    {
                        xx = this.SpinelessNumericUpDownSequenceSlot13.Value;
                        break;
                    }

                case 14:
                    {
                        xx = this.SpinelessNumericUpDownSequenceSlot14.Value;
                        break;
                    }

                case 15:
                    {
                        xx = this.SpinelessNumericUpDownSequenceSlot15.Value;
                        break;
                    }

                case 16:
                    {
                        xx = this.SpinelessNumericUpDownSequenceSlot16.Value;
                        break;
                    }

                case 17:
                    {
                        xx = this.SpinelessNumericUpDownSequenceSlot17.Value;
                        break;
                    }

                case 18:
                    {
                        xx = this.SpinelessNumericUpDownSequenceSlot18.Value;
                        break;
                    }

                case 19:
                    {
                        xx = this.SpinelessNumericUpDownSequenceSlot19.Value;
                        break;
                    }

                case 20:
                    {
                        xx = this.SpinelessNumericUpDownSequenceSlot20.Value;
                        break;
                    }

                case 21:
                    {
                        xx = this.SpinelessNumericUpDownSequenceSlot21.Value;
                        break;
                    }

                case 22:
                    {
                        xx = this.SpinelessNumericUpDownSequenceSlot22.Value;
                        break;
                    }

                case 23:
                    {
                        xx = this.SpinelessNumericUpDownSequenceSlot23.Value;
                        break;
                    }

                case 24:
                    {
                        xx = this.SpinelessNumericUpDownSequenceSlot24.Value;
                        break;
                    }

                case 25:
                    {
                        xx = this.SpinelessNumericUpDownSequenceSlot25.Value;
                        break;
                    }

                case 26:
                    {
                        xx = this.SpinelessNumericUpDownSequenceSlot26.Value;
                        break;
                    }

                case 27:
                    {
                        xx = this.SpinelessNumericUpDownSequenceSlot27.Value;
                        break;
                    }

                case 28:
                    {
                        xx = this.SpinelessNumericUpDownSequenceSlot28.Value;
                        break;
                    }

                case 29:
                    {
                        xx = this.SpinelessNumericUpDownSequenceSlot29.Value;
                        break;
                    }

                case 30:
                    {
                        xx = this.SpinelessNumericUpDownSequenceSlot30.Value;
                        break;
                    }

                case 31:
                    {
                        xx = this.SpinelessNumericUpDownSequenceSlot31.Value;
                        break;
                    }
            }

            // Convert.ToUInt16 rounds the decimal to the nearest integer with ties to even (2.5
            // gives 2, 3.5 gives 4). It throws OverflowException for values outside 0 to 65535,
            // and that exception is not caught here.
            this.mClockFactory.clockConfig.Sequence.Slot[index] = System.Convert.ToUInt16(xx);
        }
        /// <summary>
        /// Parses every Sequence tab field into clockConfig.Sequence in a fixed order and returns
        /// false when AddToLog reports any errors. Earlier fields stay written even if a later one
        /// fails.
        /// </summary>
        private bool UpdateClockConfigFromSequenceControls()
        {
            List<string> lError = new List<string>();
            HelperControls.ConvertControlTextValue(this.textboxSequenceAccuracyFactory.Text, ref this.mClockFactory.clockConfig.Sequence.Accuracy[0], ref lError, this.labelSequenceAccuracyFactory.Text);
            // The user accuracy is reported under the factory accuracy label, so both fields share
            // one name in error messages.
            HelperControls.ConvertControlTextValue(this.textboxSequenceAccuracyUser.Text, ref this.mClockFactory.clockConfig.Sequence.Accuracy[1], ref lError, this.labelSequenceAccuracyFactory.Text);

            // Each time offset and interval error name is the shared label plus the element index;
            // e.g. index 2 gives labelSequenceToff's text followed by "2".
            HelperControls.ConvertControlTextValue(this.textboxSequenceToff0.Text, ref this.mClockFactory.clockConfig.Sequence.Toff[0], ref lError, labelSequenceToff.Text + "0");
            HelperControls.ConvertControlTextValue(this.textboxSequenceToff1.Text, ref this.mClockFactory.clockConfig.Sequence.Toff[1], ref lError, labelSequenceToff.Text + "1");
            HelperControls.ConvertControlTextValue(this.textboxSequenceToff2.Text, ref this.mClockFactory.clockConfig.Sequence.Toff[2], ref lError, labelSequenceToff.Text + "2");
            HelperControls.ConvertControlTextValue(this.textboxSequenceToff3.Text, ref this.mClockFactory.clockConfig.Sequence.Toff[3], ref lError, labelSequenceToff.Text + "3");

            HelperControls.ConvertControlTextValue(this.textboxSequenceTint0.Text, ref this.mClockFactory.clockConfig.Sequence.Tint[0], ref lError, labelSequenceTint.Text + "0");
            HelperControls.ConvertControlTextValue(this.textboxSequenceTint1.Text, ref this.mClockFactory.clockConfig.Sequence.Tint[1], ref lError, labelSequenceTint.Text + "1");
            HelperControls.ConvertControlTextValue(this.textboxSequenceTint2.Text, ref this.mClockFactory.clockConfig.Sequence.Tint[2], ref lError, labelSequenceTint.Text + "2");
            HelperControls.ConvertControlTextValue(this.textboxSequenceTint3.Text, ref this.mClockFactory.clockConfig.Sequence.Tint[3], ref lError, labelSequenceTint.Text + "3");

            // The slot count comes from the Slot array's length, not from the 32 cases in
            // SaveSequenceSlot. Any index beyond 31 is stored as 0.
            for (int i = 0; i < this.mClockFactory.clockConfig.Sequence.Slot.Length; i++)
            {
                SaveSequenceSlot(i, ref lError);
            }
            // The sixteen RF profile fields each have their own label, so an error identifies the
            // exact entry.
            HelperControls.ConvertControlTextValue(this.textboxSequenceRFProfile0.Text, ref this.mClockFactory.clockConfig.Sequence.RFProfile[0], ref lError, labelSequenceRFProfile0.Text);
            HelperControls.ConvertControlTextValue(this.textboxSequenceRFProfile1.Text, ref this.mClockFactory.clockConfig.Sequence.RFProfile[1], ref lError, labelSequenceRFProfile1.Text);
            HelperControls.ConvertControlTextValue(this.textboxSequenceRFProfile2.Text, ref this.mClockFactory.clockConfig.Sequence.RFProfile[2], ref lError, labelSequenceRFProfile2.Text);
            HelperControls.ConvertControlTextValue(this.textboxSequenceRFProfile3.Text, ref this.mClockFactory.clockConfig.Sequence.RFProfile[3], ref lError, labelSequenceRFProfile3.Text);
            HelperControls.ConvertControlTextValue(this.textboxSequenceRFProfile4.Text, ref this.mClockFactory.clockConfig.Sequence.RFProfile[4], ref lError, labelSequenceRFProfile4.Text);
            HelperControls.ConvertControlTextValue(this.textboxSequenceRFProfile5.Text, ref this.mClockFactory.clockConfig.Sequence.RFProfile[5], ref lError, labelSequenceRFProfile5.Text);
            HelperControls.ConvertControlTextValue(this.textboxSequenceRFProfile6.Text, ref this.mClockFactory.clockConfig.Sequence.RFProfile[6], ref lError, labelSequenceRFProfile6.Text);
            HelperControls.ConvertControlTextValue(this.textboxSequenceRFProfile7.Text, ref this.mClockFactory.clockConfig.Sequence.RFProfile[7], ref lError, labelSequenceRFProfile7.Text);
            HelperControls.ConvertControlTextValue(this.textboxSequenceRFProfile8.Text, ref this.mClockFactory.clockConfig.Sequence.RFProfile[8], ref lError, labelSequenceRFProfile8.Text);
            HelperControls.ConvertControlTextValue(this.textboxSequenceRFProfile9.Text, ref this.mClockFactory.clockConfig.Sequence.RFProfile[9], ref lError, labelSequenceRFProfile9.Text);
            HelperControls.ConvertControlTextValue(this.textboxSequenceRFProfile10.Text, ref this.mClockFactory.clockConfig.Sequence.RFProfile[10], ref lError, labelSequenceRFProfile10.Text);
            HelperControls.ConvertControlTextValue(this.textboxSequenceRFProfile11.Text, ref this.mClockFactory.clockConfig.Sequence.RFProfile[11], ref lError, labelSequenceRFProfile11.Text);
            HelperControls.ConvertControlTextValue(this.textboxSequenceRFProfile12.Text, ref this.mClockFactory.clockConfig.Sequence.RFProfile[12], ref lError, labelSequenceRFProfile12.Text);
            HelperControls.ConvertControlTextValue(this.textboxSequenceRFProfile13.Text, ref this.mClockFactory.clockConfig.Sequence.RFProfile[13], ref lError, labelSequenceRFProfile13.Text);
            HelperControls.ConvertControlTextValue(this.textboxSequenceRFProfile14.Text, ref this.mClockFactory.clockConfig.Sequence.RFProfile[14], ref lError, labelSequenceRFProfile14.Text);
            HelperControls.ConvertControlTextValue(this.textboxSequenceRFProfile15.Text, ref this.mClockFactory.clockConfig.Sequence.RFProfile[15], ref lError, labelSequenceRFProfile15.Text);

            // The sequence text must parse as hexadecimal to exactly 150 bytes. Null or any other
            // length adds one error and leaves the previous Sequence array in place.
            var sequence = HexaHelper.HexStr2Bytes(this.textboxSequenceSequence.Text, 0, false);
            if (sequence != null && sequence.Length == 150)
            {
                this.mClockFactory.clockConfig.Sequence.Sequence = sequence;
            }
            else
            {
                lError.Add(labelSequenceSequence.Text + " Error: Invalid sequence");
            }

            // These scalar fields use the returning overload, with their current value passed in
            // and the result assigned back to the same field.
            this.mClockFactory.clockConfig.Sequence.SequenceNbSlot = HelperControls.ConvertControlTextValue(this.textboxSequenceNbSlotInSequence.Text, ref lError, this.labelSequenceNbSlotInSequence.Text, this.mClockFactory.clockConfig.Sequence.SequenceNbSlot);
            this.mClockFactory.clockConfig.Sequence.Kdds = HelperControls.ConvertControlTextValue(this.textboxSequenceKDDS.Text, ref lError, this.labelSequenceKDDS.Text, this.mClockFactory.clockConfig.Sequence.Kdds);
            this.mClockFactory.clockConfig.Sequence.KddsAccuracy = HelperControls.ConvertControlTextValue(this.textboxSequenceKDDSAccuracy.Text, ref lError, this.labelSequenceKDDSAccuracy.Text, this.mClockFactory.clockConfig.Sequence.KddsAccuracy);
            this.mClockFactory.clockConfig.Sequence.CFieldFrequency = HelperControls.ConvertControlTextValue(this.textboxSequenceCFieldFreq.Text, ref lError, this.labelSequenceCFieldFreq.Text, this.mClockFactory.clockConfig.Sequence.CFieldFrequency);
            // Altitude is taken from the NumericUpDown's decimal Value and cast to float, so it
            // never adds to the error list.
            this.mClockFactory.clockConfig.Sequence.Altitude_m = (float)this.numericSequenceAltitude1.Value; // use the NumericUpDown
            this.mClockFactory.clockConfig.Sequence.Reserved = HelperControls.ConvertControlTextValue(this.textboxSequenceReserved.Text, ref lError, this.labelSequenceReserved.Text, this.mClockFactory.clockConfig.Sequence.Reserved);

            // AddToLog returning true means messages were logged, which the method reports as
            // failure.
            if (AddToLog(lError))
                return false;
            return true;
        }

        /// <summary>
        /// Same confirm, connect, default, read-back and refresh sequence as the other default
        /// handlers, applied to the sequence block.
        /// </summary>
        private void OnDefaultSequence(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure to use default settings for Sequence ?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            string sErr;
            if (!mInterfaceConnector.Connect(out sErr))
            {
                MessageBox.Show(sErr, Application.ProductName, MessageBoxButtons.OK);
                return;
            }
            if (mClockFactory.DefaultSequence())
            {
                mClockFactory.ReadSequence();
                UpdateSequenceFromClockConfig();
                MessageBox.Show("Default Sequence successfully updated !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                MessageBox.Show("Default Sequence update failed !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            mInterfaceConnector.Disconnect();
        }

        #region TORVALIX
        /// <summary>
        /// Fills the TORVALIX controls from clockConfig.TORVALIX. fromXml decides which of the two
        /// file version boxes is updated.
        /// </summary>
        private void UpdateTORVALIXFromClockConfig(bool fromXml = false)
        {
            // The read button's InvokeRequired tells whether the call is on a thread other than
            // the one that owns the form's controls, where setting control properties is not
            // allowed.
            if (buttonReadTORVALIX.InvokeRequired)
            {
                // Re-posts the same call with the same fromXml value to the UI thread and returns
                // at once. BeginInvoke does not wait, so the controls change after this call has
                // returned.
                BeginInvoke(new MethodInvoker(() => UpdateTORVALIXFromClockConfig(fromXml)));
                return;
            }

            checkTORVALIXWarmupWait.Checked = mClockFactory.clockConfig.TORVALIX.WarmUpWait;
            // The equipment type value is translated into a combo box position by TORVALIXParam
            // instead of being used as the index directly.
            comboBoxEquipmentType.SelectedIndex = TORVALIXParam.GetComboBoxIndexFromEquipementType(mClockFactory.clockConfig.TORVALIX.EquipmentType);
            textBoxTorvalixPerformanceFactor1.Text = mClockFactory.clockConfig.TORVALIX.PerfFactor1.ToString();
            textBoxTorvalixPerformanceFactor2.Text = mClockFactory.clockConfig.TORVALIX.PerfFactor2.ToString();
            textBoxTorvalixFirmwareOption.Text = mClockFactory.clockConfig.TORVALIX.FirmwareOption.ToString();

            // The custom format writes a mantissa with one integer digit and up to six decimals,
            // dropping trailing zeros, plus a signed exponent; e.g. 1500 gives "1.5E+3" and
            // 0.0000123456789 gives "1.234568E-5".
            textBoxTorvalixEprtcWfm.Text = mClockFactory.clockConfig.TORVALIX.Wfm.ToString("#.######E+0");
            textBoxTorvalixEprtcFreqDrift.Text = mClockFactory.clockConfig.TORVALIX.FreqDrift.ToString("#.######E+0");
            textBoxTorvalixEprtcF0.Text = mClockFactory.clockConfig.TORVALIX.F0.ToString("#.######E+0");

            // Only one version box is written per call. The other keeps whatever text it held
            // before.
            if (fromXml)
            {
                textBoxTorvalixXmlFileVersion.Text = mClockFactory.clockConfig.TORVALIX.XMLFileVersion.ToString();
            }
            else
            {
                textBoxTorvalixClkFileVersion.Text = mClockFactory.clockConfig.TORVALIX.CBUFileVersion.ToString();
            }

        }
        #endregion
    }
}
