/*
 * Moves values between the shared mClockFactory.clockConfig object and the form's controls for
 * several configuration sections: the Update...FromClockConfig methods copy config values into
 * controls, and UpdateClockConfigFromIonPumpControls copies the Ion Pump controls back into the
 * config. The Ion Pump and Oven button handlers share one pattern: open the connector, call one
 * mClockFactory read, write or default operation, refresh the controls, then disconnect. Each
 * refresh method first checks InvokeRequired and, when called from another thread, re-posts itself
 * to the UI thread with BeginInvoke. Conversion problems from the Ion Pump controls are collected
 * in a list and sent to frmDebugLog through AddToLog, whose result decides whether a write is
 * attempted.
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
        /// Copies one sequence slot from the config into its matching spinner, with index selecting
        /// among 32 fixed controls (0 to 31). An index outside that range matches no case and
        /// changes nothing. Setting NumericUpDown.Value to a number outside the control's
        /// Minimum..Maximum throws ArgumentOutOfRangeException, so slot values must fit each
        /// spinner's range.
        /// </summary>
        private void SetSequenceSlot(int index)
        {
            // Convert.ToDecimal turns the stored slot value into the decimal type that
            // NumericUpDown.Value requires.
            decimal value = Convert.ToDecimal(mClockFactory.clockConfig.Sequence.Slot[index]);

            switch (index)
            {
                case 0: SpinelessNumericUpDownSequenceSlot0.Value = value; break;
                case 1: SpinelessNumericUpDownSequenceSlot1.Value = value; break;
                case 2: SpinelessNumericUpDownSequenceSlot2.Value = value; break;
                case 3: SpinelessNumericUpDownSequenceSlot3.Value = value; break;

                case 4: SpinelessNumericUpDownSequenceSlot4.Value = value; break;
                case 5: SpinelessNumericUpDownSequenceSlot5.Value = value; break;
                case 6: SpinelessNumericUpDownSequenceSlot6.Value = value; break;
                case 7: SpinelessNumericUpDownSequenceSlot7.Value = value; break;

                case 8: SpinelessNumericUpDownSequenceSlot8.Value = value; break;
                case 9: SpinelessNumericUpDownSequenceSlot9.Value = value; break;
                case 10: SpinelessNumericUpDownSequenceSlot10.Value = value; break;
                case 11: SpinelessNumericUpDownSequenceSlot11.Value = value; break;

                case 12: SpinelessNumericUpDownSequenceSlot12.Value = value; break;
                case 13: SpinelessNumericUpDownSequenceSlot13.Value = value; break;
                case 14: SpinelessNumericUpDownSequenceSlot14.Value = value; break;
                case 15: SpinelessNumericUpDownSequenceSlot15.Value = value; break;

                case 16: SpinelessNumericUpDownSequenceSlot16.Value = value; break;
                case 17: SpinelessNumericUpDownSequenceSlot17.Value = value; break;
                case 18: SpinelessNumericUpDownSequenceSlot18.Value = value; break;
                case 19: SpinelessNumericUpDownSequenceSlot19.Value = value; break;

                case 20: SpinelessNumericUpDownSequenceSlot20.Value = value; break;
                case 21: SpinelessNumericUpDownSequenceSlot21.Value = value; break;
                case 22: SpinelessNumericUpDownSequenceSlot22.Value = value; break;
                case 23: SpinelessNumericUpDownSequenceSlot23.Value = value; break;

                case 24: SpinelessNumericUpDownSequenceSlot24.Value = value; break;
                case 25: SpinelessNumericUpDownSequenceSlot25.Value = value; break;
                case 26: SpinelessNumericUpDownSequenceSlot26.Value = value; break;
                case 27: SpinelessNumericUpDownSequenceSlot27.Value = value; break;

                case 28: SpinelessNumericUpDownSequenceSlot28.Value = value; break;
                case 29: SpinelessNumericUpDownSequenceSlot29.Value = value; break;
                case 30: SpinelessNumericUpDownSequenceSlot30.Value = value; break;
                case 31: SpinelessNumericUpDownSequenceSlot31.Value = value; break;
            }
        }

        /// <summary>
        /// Fills the Sequence section controls from clockConfig.Sequence. The indexing is fixed:
        /// Accuracy needs at least 2 entries, Toff and Tint at least 4, and RFProfile at least 16,
        /// or an IndexOutOfRangeException is thrown partway through and the later controls keep
        /// their old values.
        /// </summary>
        private void UpdateSequenceFromClockConfig()
        {
            // Any control created on the form's thread gives the right InvokeRequired answer, so
            // the read button stands in for the whole tab. BeginInvoke only queues the call, so a
            // caller on another thread returns before the controls have changed.
            if (buttonReadSequence.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(delegate { UpdateSequenceFromClockConfig(); }));
                return;
            }

            textboxSequenceAccuracyFactory.Text = mClockFactory.clockConfig.Sequence.Accuracy[0].ToString();
            textboxSequenceAccuracyUser.Text = mClockFactory.clockConfig.Sequence.Accuracy[1].ToString();

            textboxSequenceToff0.Text = mClockFactory.clockConfig.Sequence.Toff[0].ToString();
            textboxSequenceToff1.Text = mClockFactory.clockConfig.Sequence.Toff[1].ToString();
            textboxSequenceToff2.Text = mClockFactory.clockConfig.Sequence.Toff[2].ToString();
            textboxSequenceToff3.Text = mClockFactory.clockConfig.Sequence.Toff[3].ToString();

            textboxSequenceTint0.Text = mClockFactory.clockConfig.Sequence.Tint[0].ToString();
            textboxSequenceTint1.Text = mClockFactory.clockConfig.Sequence.Tint[1].ToString();
            textboxSequenceTint2.Text = mClockFactory.clockConfig.Sequence.Tint[2].ToString();
            textboxSequenceTint3.Text = mClockFactory.clockConfig.Sequence.Tint[3].ToString();

            // The loop follows the length of the Slot array, but SetSequenceSlot only has controls
            // for indexes 0 to 31. With a 40-entry array, indexes 32 to 39 are silently skipped.
            for (int i = 0; i < mClockFactory.clockConfig.Sequence.Slot.Length; i++)
            {
                SetSequenceSlot(i);
            }

            // The raw Sequence bytes are shown as the text that HexaHelper.ByteArrayToHexString
            // produces.
            textboxSequenceSequence.Text = HexaHelper.ByteArrayToHexString(mClockFactory.clockConfig.Sequence.Sequence);

            textboxSequenceNbSlotInSequence.Text = mClockFactory.clockConfig.Sequence.SequenceNbSlot.ToString();

            float[] RFProfile = mClockFactory.clockConfig.Sequence.RFProfile;
            textboxSequenceRFProfile0.Text = RFProfile[0].ToString();
            textboxSequenceRFProfile1.Text = RFProfile[1].ToString();
            textboxSequenceRFProfile2.Text = RFProfile[2].ToString();
            textboxSequenceRFProfile3.Text = RFProfile[3].ToString();
            textboxSequenceRFProfile4.Text = RFProfile[4].ToString();
            textboxSequenceRFProfile5.Text = RFProfile[5].ToString();
            textboxSequenceRFProfile6.Text = RFProfile[6].ToString();
            textboxSequenceRFProfile7.Text = RFProfile[7].ToString();
            textboxSequenceRFProfile8.Text = RFProfile[8].ToString();
            textboxSequenceRFProfile9.Text = RFProfile[9].ToString();
            textboxSequenceRFProfile10.Text = RFProfile[10].ToString();
            textboxSequenceRFProfile11.Text = RFProfile[11].ToString();
            textboxSequenceRFProfile12.Text = RFProfile[12].ToString();
            textboxSequenceRFProfile13.Text = RFProfile[13].ToString();
            textboxSequenceRFProfile14.Text = RFProfile[14].ToString();
            textboxSequenceRFProfile15.Text = RFProfile[15].ToString();

            // The "R" round-trip format prints enough digits that parsing the text gives back the
            // same floating-point value. Plain ToString could drop the last digits.
            textboxSequenceKDDS.Text = mClockFactory.clockConfig.Sequence.Kdds.ToString("R");
            textboxSequenceKDDSAccuracy.Text = mClockFactory.clockConfig.Sequence.KddsAccuracy.ToString("R");

            textboxSequenceCFieldFreq.Text = mClockFactory.clockConfig.Sequence.CFieldFrequency.ToString();

            // Altitude_m is cast to decimal for the spinner. A value outside the spinner's range
            // throws when it is assigned.
            numericSequenceAltitude1.Value = (decimal)mClockFactory.clockConfig.Sequence.Altitude_m;

            textboxSequenceReserved.Text = mClockFactory.clockConfig.Sequence.Reserved.ToString();
        }

        /// <summary>
        /// Shows the ZoneB Rf and G values. It uses the same UI-thread redirect as the other
        /// refresh methods.
        /// </summary>
        private void UpdateZoneBFromClockConfig()
        {
            if (buttonReadZoneB.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(delegate { UpdateZoneBFromClockConfig(); }));
                return;
            }

            textBoxZoneBRf.Text = mClockFactory.clockConfig.ZoneB.Rf.ToString();
            textBoxZoneBG.Text = mClockFactory.clockConfig.ZoneB.G.ToString();
        }

        /// <summary>
        /// Fills the Optical Power controls. The numeric up-down values are assigned directly with
        /// no range check, so an out-of-range config value throws ArgumentOutOfRangeException at
        /// that line and stops the rest of the refresh.
        /// </summary>
        private void UpdateOptPwrFromClockConfig()
        {
            if (buttonReadOptPwr.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(delegate { UpdateOptPwrFromClockConfig(); }));
                return;
            }

            textBoxOpticalPowerDelay.Text = mClockFactory.clockConfig.OpticalPower.Delay.ToString();
            textBoxOpticalPowerZkToggleId.Text = mClockFactory.clockConfig.OpticalPower.ZkToggleId.ToString();
            numericUpDownOpticalPowerDecimation.Value = mClockFactory.clockConfig.OpticalPower.Decimation;
            numericUpDownOpticalPowerPowerSource.Value = mClockFactory.clockConfig.OpticalPower.PowerSource;
            numericUpDownOpticalZkPowerSel.Value = mClockFactory.clockConfig.OpticalPower.ZkPowerSel;
            numericUpDownOpticalPowerSigmaFilterThreshold.Value = mClockFactory.clockConfig.OpticalPower.SigmaFilterThreshold;

            textBoxOpticalPowerKpDfbTemp.Text = mClockFactory.clockConfig.OpticalPower.KpDfbTemp.ToString();
            textBoxOpticalPowerKiDfbTemp.Text = mClockFactory.clockConfig.OpticalPower.KiDfbTemp.ToString();
            // The YLim and ErrLim values for both the DfbTemp and DfbToggle groups are assigned to
            // Text without ToString, so these config members are already strings.
            textBoxOpticalPowerYLimHiDfbTemp.Text = mClockFactory.clockConfig.OpticalPower.YLimHiDfbTemp; ;
            textBoxOpticalPowerYLimLoDfbTemp.Text = mClockFactory.clockConfig.OpticalPower.YLimLoDfbTemp; ;
            textBoxOpticalPowerErrLimHiDfbTemp.Text = mClockFactory.clockConfig.OpticalPower.ErrLimHiDfbTemp;
            textBoxOpticalPowerErrLimLoDfbTemp.Text = mClockFactory.clockConfig.OpticalPower.ErrLimLoDfbTemp;;
            textBoxOpticalPowerSignDfbTemp.Text = mClockFactory.clockConfig.OpticalPower.SignDfbTemp.ToString();
            textBoxOpticalPowerFPointDfbTemp.Text = mClockFactory.clockConfig.OpticalPower.FPointDfbTemp.ToString();
            textBoxOpticalPowerSkipDfbTemp.Text = mClockFactory.clockConfig.OpticalPower.SkipDfbTemp.ToString();
            textBoxOpticalPowerPiStartDfbTemp.Text = mClockFactory.clockConfig.OpticalPower.PiStartDfbTemp.ToString();
            textBoxOpticalPowerSetPointDfbTemp.Text = mClockFactory.clockConfig.OpticalPower.SetPointDfbTemp.ToString();

            textBoxOpticalPowerKpDfbToggle.Text = mClockFactory.clockConfig.OpticalPower.KpDfbToggle.ToString();
            textBoxOpticalPowerKiDfbToggle.Text = mClockFactory.clockConfig.OpticalPower.KiDfbToggle.ToString();
            textBoxOpticalPowerYLimHiDfbToggle.Text = mClockFactory.clockConfig.OpticalPower.YLimHiDfbToggle; ;
            textBoxOpticalPowerYLimLoDfbToggle.Text = mClockFactory.clockConfig.OpticalPower.YLimLoDfbToggle; ;
            textBoxOpticalPowerErrLimHiDfbToggle.Text = mClockFactory.clockConfig.OpticalPower.ErrLimHiDfbToggle;
            textBoxOpticalPowerErrLimLoDfbToggle.Text = mClockFactory.clockConfig.OpticalPower.ErrLimLoDfbToggle; ;
            textBoxOpticalPowerSignDfbToggle.Text = mClockFactory.clockConfig.OpticalPower.SignDfbToggle.ToString();
            textBoxOpticalPowerFPointDfbToggle.Text = mClockFactory.clockConfig.OpticalPower.FPointDfbToggle.ToString();
            textBoxOpticalPowerSkipDfbToggle.Text = mClockFactory.clockConfig.OpticalPower.SkipDfbToggle.ToString();
            textBoxOpticalPowerPiStartDfbToggle.Text = mClockFactory.clockConfig.OpticalPower.PiStartDfbToggle.ToString();
            textBoxOpticalPowerSetPointDfbToggle.Text = mClockFactory.clockConfig.OpticalPower.SetPointDfbToggle.ToString();

            checkBoxOpticalPowerEnable.Checked = mClockFactory.clockConfig.OpticalPower.Enable;
            textBoxOpticalPowerDacToggle1.Text = mClockFactory.clockConfig.OpticalPower.DacToggle1.ToString();
            textBoxOpticalPowerDacToggle2.Text = mClockFactory.clockConfig.OpticalPower.DacToggle2.ToString();
            textBoxOpticalPowerDacToggle3.Text = mClockFactory.clockConfig.OpticalPower.DacToggle3.ToString();
            textBoxOpticalPowerDacHold.Text = mClockFactory.clockConfig.OpticalPower.DacHold.ToString();
            textBoxOpticalPowerToggleRes1.Text = mClockFactory.clockConfig.OpticalPower.ToggleRes1.ToString();
            textBoxOpticalPowerToggleRes2.Text = mClockFactory.clockConfig.OpticalPower.ToggleRes2.ToString();
            textBoxOpticalPowerToggleRes3.Text = mClockFactory.clockConfig.OpticalPower.ToggleRes3.ToString();
        }

        /// <summary>
        /// Shows the Scan RF Power threshold and offset frequency.
        /// </summary>
        private void UpdateScanRFPowerFromClockConfig()
        {
            if (buttonReadScanRFPower.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(delegate { UpdateScanRFPowerFromClockConfig(); }));
                return;
            }

            // The threshold is copied only when it lies within the spinner's Minimum..Maximum,
            // which avoids the exception that NumericUpDown.Value throws for out-of-range numbers.
            // For example, with a range of 0 to 100 and a stored threshold of 150, the spinner
            // keeps its previous value while the offset-frequency box is still updated.
            if ((numericScanRFPowerThreshold.Minimum <= mClockFactory.clockConfig.ScanRFPower.Threshold) &&
                (mClockFactory.clockConfig.ScanRFPower.Threshold <= numericScanRFPowerThreshold.Maximum))
            {
                numericScanRFPowerThreshold.Value = mClockFactory.clockConfig.ScanRFPower.Threshold;
            }
            textBoxScanRFPowerOffsetFreq.Text = mClockFactory.clockConfig.ScanRFPower.OffsetFreq.ToString();
        }

        /// <summary>
        /// Shows the battery low-voltage threshold and availability flag.
        /// </summary>
        private void UpdateBatteryFromClockConfig()
        {
            if (buttonReadBattery.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(delegate { UpdateBatteryFromClockConfig(); }));
                return;
            }

            textBoxBatteryLowVoltageThreshold.Text = mClockFactory.clockConfig.Battery.LowVoltageThreshold.ToString();
            checkBoxBatteryAvailable.Checked = mClockFactory.clockConfig.Battery.BattAvailable;
        }

        /// <summary>
        /// Shows the laser-lock measurement amplitude and frequency.
        /// </summary>
        private void UpdateLaserLockMeasFromClockConfig()
        {
            if (buttonReadLaserLockMeas.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(delegate { UpdateLaserLockMeasFromClockConfig(); }));
                return;
            }

            textBoxLaserLockMeasAmplitude.Text = mClockFactory.clockConfig.LaserLockMeasurement.Amplitude.ToString();
            textBoxLaserLockMeasFrequency.Text = mClockFactory.clockConfig.LaserLockMeasurement.Frequency.ToString();
        }

        /// <summary>
        /// Reads the Ion Pump settings from the device into clockConfig and refreshes the tab. If
        /// Connect fails, only its error text is shown and Disconnect is not called.
        /// </summary>
        private void OnReadIonPump(object sender, EventArgs e)
        {
            string LastError;
            if (!mInterfaceConnector.Connect(out LastError))
            {
                MessageBox.Show(LastError, Application.ProductName, MessageBoxButtons.OK);
                return;
            }

            // A failed read shows an error, but the controls are still refreshed afterwards. They
            // then reflect whatever clockConfig held before or after the partial read.
            if (!mClockFactory.ReadIonPump())
            {
                MessageBox.Show("Read Ion Pump failed !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            UpdateIonPumpFromClockConfig();
            mInterfaceConnector.Disconnect();
        }

        /// <summary>
        /// Writes the Ion Pump tab to the device after the version check in AccepteVersionMismatch
        /// has been accepted.
        /// </summary>
        private void OnWriteIonPump(object sender, EventArgs e)
        {
            if (!AccepteVersionMismatch())
            {
                return;
            }

            string LastError;

            // The nested conditionals pick the message in order. If the controls fail conversion,
            // the message is an empty string and no connection is tried. If Connect fails, the
            // message is the connector's error text. Otherwise the message reports whether
            // WriteIonPump succeeded, prefixed with the tab's caption.
            HelperControls.DisplayMsgBox(
                UpdateClockConfigFromIonPumpControls() ? !mInterfaceConnector.Connect(out LastError) ? LastError : (!mClockFactory.WriteIonPump() ? tabPageIonPump.Text + " update failed." : tabPageIonPump.Text + " successfully updated.") : string.Empty,
                MessageBoxIcon.None);

            // Disconnect runs on every path that passes the version check, including when
            // validation failed and Connect was never called.
            mInterfaceConnector.Disconnect();
        }

        /// <summary>
        /// Copies every Ion Pump control into clockConfig.IonPump and returns true only when no
        /// conversion message was logged. Each field is assigned even when an earlier one failed,
        /// so a false result can still leave clockConfig partly changed. Each call passes the
        /// current config value along with the text and the label caption, and conversion messages
        /// are appended to Log.
        /// </summary>
        private bool UpdateClockConfigFromIonPumpControls()
        {
            List<string> Log = new List<string>();

            mClockFactory.clockConfig.IonPump.RampDelay_ms = HelperControls.ConvertControlTextValue<ushort>(textBoxIonPumpRampDelay.Text, ref Log, labelIonPumpRampDelay.Text, mClockFactory.clockConfig.IonPump.RampDelay_ms);
            mClockFactory.clockConfig.IonPump.RampStep_V = HelperControls.ConvertControlTextValue<ushort>(textBoxIonPumpRampVoltageStep.Text, ref Log, labelIonPumpRampVoltageStep.Text, mClockFactory.clockConfig.IonPump.RampStep_V);
            mClockFactory.clockConfig.IonPump.ILimit_uA = HelperControls.ConvertControlTextValue<ushort>(textBoxIonPumpMaxCurrentLimit.Text, ref Log, labelIonPumpMaxCurrentLimit.Text, mClockFactory.clockConfig.IonPump.ILimit_uA);
            mClockFactory.clockConfig.IonPump.StartVoltage_V = HelperControls.ConvertControlTextValue<ushort>(textBoxIonPumpStartVoltage.Text, ref Log, labelIonPumpStartVoltage.Text, mClockFactory.clockConfig.IonPump.StartVoltage_V);
            mClockFactory.clockConfig.IonPump.StartVoltageTime_s = HelperControls.ConvertControlTextValue<ushort>(textBoxIonPumpStartVoltageTime.Text, ref Log, labelIonPumpStartVoltageTime.Text, mClockFactory.clockConfig.IonPump.StartVoltageTime_s);
            mClockFactory.clockConfig.IonPump.FinalVoltage_V = HelperControls.ConvertControlTextValue<ushort>(textBoxIonPumpFinalVoltage.Text, ref Log, labelIonPumpFinalVoltage.Text, mClockFactory.clockConfig.IonPump.FinalVoltage_V);
            mClockFactory.clockConfig.IonPump.LowCurrentThreshold_uA = HelperControls.ConvertControlTextValue<ushort>(textBoxIonPumpLowCurrentThreshold.Text, ref Log, labelIonPumpLowCurrentThreshold.Text, mClockFactory.clockConfig.IonPump.LowCurrentThreshold_uA);
            mClockFactory.clockConfig.IonPump.RatioZkBackground = HelperControls.ConvertControlTextValue<float>(textBoxIonPumpRatioZkBackground.Text, ref Log, labelIonPumpRatioZkBackground.Text, mClockFactory.clockConfig.IonPump.RatioZkBackground);
            mClockFactory.clockConfig.IonPump.CoeffA = HelperControls.ConvertControlTextValue<float>(textBoxIonPumpCoeffA.Text, ref Log, labelIonPumpCoeffA.Text, mClockFactory.clockConfig.IonPump.CoeffA);
            mClockFactory.clockConfig.IonPump.CoeffB = HelperControls.ConvertControlTextValue<float>(textBoxIonPumpCoeffB.Text, ref Log, labelIonPumpCoeffB.Text, mClockFactory.clockConfig.IonPump.CoeffB);
            mClockFactory.clockConfig.IonPump.MaxOverCurrent_uA = HelperControls.ConvertControlTextValue<float>(textBoxIonPumpMaxOverCurrent.Text, ref Log, labelIonPumpMaxOverCurrent.Text, mClockFactory.clockConfig.IonPump.MaxOverCurrent_uA);

            mClockFactory.clockConfig.IonPump.IsDcDcResetOnPositivePolarity = checkBoxIonPumpDcDcResetOnPositivePolarity.Checked;
            // Casting a NumericUpDown decimal to byte or ushort throws OverflowException if the
            // spinner's range allows values past that type's limits.
            mClockFactory.clockConfig.IonPump.MaxOverCurrentTime = (byte)numericIonPumpMaxOverCurrentOccurrence.Value;
            mClockFactory.clockConfig.IonPump.MaxIpFailure = (byte)numericIonPumpMaxIPFailure.Value;
            mClockFactory.clockConfig.IonPump.DelayRestartIp = (ushort)numericIonPumpDelayRestartIP.Value;
            // The checkbox is stored as 1 when checked and 0 when cleared.
            mClockFactory.clockConfig.IonPump.HWLimEnabled = (byte)(checkBoxIonPumpHwLimEnabled.Checked ? 1 : 0);


            // AddToLog returns true when there were messages, so the result is negated: an empty
            // log means success.
            return !AddToLog(Log);
        }

        /// <summary>
        /// Sends all collected messages to the debug log as one entry and reports whether there
        /// were any. An empty list logs nothing and returns false.
        /// </summary>
        private bool AddToLog(List<string> pMsg)
        {
            if (pMsg.Count > 0)
            {
                try
                {
                    // string.Join puts the separator only between items, so the first message has
                    // no dash. For example, ["a", "b"] becomes "a", a newline, then "- b". Invoke
                    // runs synchronously on the UI thread, so the entry is added before this
                    // method returns.
                    Invoke(new MethodInvoker(delegate { frmDebugLog.Instance.AddEntry(string.Join(Environment.NewLine + "- ", pMsg.ToArray())); }));
                }
                catch { }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Single-message overload. Null or empty input logs nothing and returns false. Otherwise
        /// the entry is a newline plus "-" with no following space, unlike the list overload's "- "
        /// separator.
        /// </summary>
        private bool AddToLog(string pMsg)
        {
            if (string.IsNullOrEmpty(pMsg))
            {
                return false;
            }
            try
            {
                Invoke(new MethodInvoker(delegate { frmDebugLog.Instance.AddEntry(Environment.NewLine + "-" + pMsg); }));
            }
            catch { }

            return true;
        }

        /// <summary>
        /// Resets the Ion Pump settings to defaults after the user confirms. Any answer other than
        /// Yes, including closing the dialog, cancels before a connection is made.
        /// </summary>
        private void OnDefaultIonPump(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure to use default settings for Ion Pump ?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            string LastError;
            if (!mInterfaceConnector.Connect(out LastError))
            {
                MessageBox.Show(LastError, Application.ProductName, MessageBoxButtons.OK);
                return;
            }

            // Only after a successful default is the configuration read back, so the controls show
            // what the device now holds. The result of ReadIonPump is not checked, so the success
            // message appears even if that read-back fails.
            if (mClockFactory.DefaultIonPump())
            {
                mClockFactory.ReadIonPump();
                UpdateIonPumpFromClockConfig();
                MessageBox.Show("Default Ion Pump successfully updated !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Default Ion Pump update failed !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            mInterfaceConnector.Disconnect();
        }

        /// <summary>
        /// Reads the Oven settings. It follows OnReadIonPump step by step: the controls are
        /// refreshed even after a failed read, and Disconnect is skipped when Connect fails.
        /// </summary>
        private void OnReadOven(object sender, EventArgs e)
        {
            string LastError;
            if (!mInterfaceConnector.Connect(out LastError))
            {
                MessageBox.Show(LastError, Application.ProductName, MessageBoxButtons.OK);
                return;
            }

            if (!mClockFactory.ReadOven())
            {
                MessageBox.Show("Read Oven failed !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            UpdateOvenFromClockConfig();
            mInterfaceConnector.Disconnect();
        }

        /// <summary>
        /// Writes the Oven tab to the device. It uses the same version check, message selection and
        /// unconditional Disconnect as OnWriteIonPump, with the Oven control conversion deciding
        /// whether a connection is tried.
        /// </summary>
        private void OnWriteOven(object sender, EventArgs e)
        {
            if (!AccepteVersionMismatch())
            {
                return;
            }

            string LastError;

            HelperControls.DisplayMsgBox(
                UpdateClockConfigFromOvenControls() ? !mInterfaceConnector.Connect(out LastError) ? LastError : (!mClockFactory.WriteOven() ? tabPageOven.Text + " update failed." : tabPageOven.Text + " successfully updated.") : string.Empty,
                MessageBoxIcon.None);

            mInterfaceConnector.Disconnect();
        }
    }
}
