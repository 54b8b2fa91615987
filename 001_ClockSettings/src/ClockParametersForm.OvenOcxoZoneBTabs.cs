/*
 * Moves oven, OCXO, zone B and optical power settings between the WinForms controls and the shared
 * mClockFactory.clockConfig object, and runs device read, write and restore-defaults actions over
 * mInterfaceConnector. The UpdateClockConfigFrom...Controls methods parse each control into its
 * config field, gather conversion failures in one list and pass it to AddToLog, returning false
 * when AddToLog returns true. The button handlers keep a fixed order: confirm or validate, open
 * the connection, call the factory operation, refresh the controls from clockConfig, then
 * disconnect. clockConfig is the state all these steps share, so a read replaces what the controls
 * show and a write follows the parse that fills it.
 */
using Connector33xx;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ClockSettings
{
    public partial class ClockParametersForm : Form
    {
        /// <summary>
        /// Copies the oven and flux PI settings, the other oven parameters and the eight
        /// hexadecimal limit strings from the oven tab into clockConfig.Oven. Each field is
        /// assigned as soon as it is converted, so when the method returns false the fields that
        /// converted are already changed in clockConfig.
        /// </summary>
        private bool UpdateClockConfigFromOvenControls()
        {
            // Passed by ref to every conversion and limit check below, so failures from all fields
            // pile up in this one list and are reported together at the end, not one at a time.
            List<string> errorMessages = new List<string>();

            // Pattern for every scalar field: the text box content is converted to the field's
            // type (float, byte, ushort or uint), a label text goes along as the field's name for
            // the error list, and the field's current value is passed as the last argument. The
            // returned value is written straight back to the same field.
            mClockFactory.clockConfig.Oven.OvenKp = HelperControls.ConvertControlTextValue<float>(textBoxPiOvenKp.Text, ref errorMessages, labelOvenKp.Text, mClockFactory.clockConfig.Oven.OvenKp);
            mClockFactory.clockConfig.Oven.OvenKi = HelperControls.ConvertControlTextValue<float>(textBoxPiOvenKi.Text, ref errorMessages, labelOvenKi.Text, mClockFactory.clockConfig.Oven.OvenKi);
            mClockFactory.clockConfig.Oven.OvenSign = HelperControls.ConvertControlTextValue<byte>(textBoxPiOvenSign.Text, ref errorMessages, labelOvenSign.Text, mClockFactory.clockConfig.Oven.OvenSign);
            mClockFactory.clockConfig.Oven.OvenFPoint = HelperControls.ConvertControlTextValue<byte>(textBoxPiOvenFPoint.Text, ref errorMessages, labelOvenFPoint.Text, mClockFactory.clockConfig.Oven.OvenFPoint);
            mClockFactory.clockConfig.Oven.OvenSkip = HelperControls.ConvertControlTextValue<byte>(textBoxPiOvenSkip.Text, ref errorMessages, labelOvenSkip.Text, mClockFactory.clockConfig.Oven.OvenSkip);
            // The flux PI group has the same five fields and types as the oven group above: Kp and
            // Ki are float, Sign, FPoint and Skip are byte.
            mClockFactory.clockConfig.Oven.FluxKp = HelperControls.ConvertControlTextValue<float>(textBoxPiFluxKp.Text, ref errorMessages, labelOvenKp.Text , mClockFactory.clockConfig.Oven.FluxKp);
            mClockFactory.clockConfig.Oven.FluxKi = HelperControls.ConvertControlTextValue<float>(textBoxPiFluxKi.Text, ref errorMessages, labelOvenKi.Text, mClockFactory.clockConfig.Oven.FluxKi);
            mClockFactory.clockConfig.Oven.FluxSign = HelperControls.ConvertControlTextValue<byte>(textBoxPiFluxSign.Text, ref errorMessages, labelOvenSign.Text, mClockFactory.clockConfig.Oven.FluxSign);
            mClockFactory.clockConfig.Oven.FluxFPoint = HelperControls.ConvertControlTextValue<byte>(textBoxPiFluxFPoint.Text, ref errorMessages, labelOvenFPoint.Text, mClockFactory.clockConfig.Oven.FluxFPoint);
            mClockFactory.clockConfig.Oven.FluxSkip = HelperControls.ConvertControlTextValue<byte>(textBoxPiFluxSkip.Text, ref errorMessages, labelOvenSkip.Text, mClockFactory.clockConfig.Oven.FluxSkip);

            // Most of the remaining parameters are float. CurrentStartTime and
            // MaxCurrentHeatingTime are ushort and SetFlux is uint, so text such as 70000 fits a
            // float but not a ushort (0 to 65535), and a negative number does not fit any of these
            // three.
            mClockFactory.clockConfig.Oven.R0 = HelperControls.ConvertControlTextValue<float>(textBoxOvenR0.Text, ref errorMessages, labelOvenR0.Text, mClockFactory.clockConfig.Oven.R0);
            mClockFactory.clockConfig.Oven.Beta = HelperControls.ConvertControlTextValue<float>(textBoxOvenBeta.Text, ref errorMessages, labelOvenBeta.Text, mClockFactory.clockConfig.Oven.Beta);
            mClockFactory.clockConfig.Oven.T0 = HelperControls.ConvertControlTextValue<float>(textBoxOvenT0.Text, ref errorMessages, labelOvenT0.Text, mClockFactory.clockConfig.Oven.T0);
            mClockFactory.clockConfig.Oven.SetT = HelperControls.ConvertControlTextValue<float>(textBoxOvenSetT.Text, ref errorMessages, labelOvenSetT.Text, mClockFactory.clockConfig.Oven.SetT);
            mClockFactory.clockConfig.Oven.Irg = HelperControls.ConvertControlTextValue<float>(textBoxOvenIrg.Text, ref errorMessages, labelOvenIrg.Text, mClockFactory.clockConfig.Oven.Irg);
            mClockFactory.clockConfig.Oven.Vx = HelperControls.ConvertControlTextValue<float>(textBoxOvenVx.Text, ref errorMessages, labelOvenVx.Text, mClockFactory.clockConfig.Oven.Vx);
            mClockFactory.clockConfig.Oven.Rf = HelperControls.ConvertControlTextValue<float>(textBoxOvenRf.Text, ref errorMessages, labelOvenRf.Text, mClockFactory.clockConfig.Oven.Rf);
            mClockFactory.clockConfig.Oven.CurrentThreshold = HelperControls.ConvertControlTextValue<float>(textBoxOvenIThreshold.Text, ref errorMessages, labelOvenIThreshold.Text, mClockFactory.clockConfig.Oven.CurrentThreshold);
            mClockFactory.clockConfig.Oven.AdevTempThreshold = HelperControls.ConvertControlTextValue<float>(textBoxOvenAdevTempThreshold.Text, ref errorMessages, labelOvenAdevTempThreshold.Text, mClockFactory.clockConfig.Oven.AdevTempThreshold);
            mClockFactory.clockConfig.Oven.IsWarmThresholdOffset = HelperControls.ConvertControlTextValue<float>(textBoxOvenIsWarmThresholdOffset.Text, ref errorMessages, labelOvenIsWarmThresholdOffset.Text, mClockFactory.clockConfig.Oven.IsWarmThresholdOffset);
            mClockFactory.clockConfig.Oven.CurrentStartTime = HelperControls.ConvertControlTextValue<ushort>(textBoxOvenCurrentStartTime.Text, ref errorMessages, labelOvenCurrentStartTime.Text, mClockFactory.clockConfig.Oven.CurrentStartTime);
            mClockFactory.clockConfig.Oven.MaxCurrentHeatingTime = HelperControls.ConvertControlTextValue<ushort>(textBoxOvenMaxCurrentHeatingTime.Text, ref errorMessages, labelOvenMaxCurrentHeatingTime.Text, mClockFactory.clockConfig.Oven.MaxCurrentHeatingTime);
            mClockFactory.clockConfig.Oven.OvenTFailureThreshold = HelperControls.ConvertControlTextValue<float>(textBoxOvenTFailureThreshold.Text, ref errorMessages, labelOvenTFailureThreshold.Text, mClockFactory.clockConfig.Oven.OvenTFailureThreshold);
            mClockFactory.clockConfig.Oven.SetFlux = HelperControls.ConvertControlTextValue<uint>(textBoxOvenSetFlux.Text, ref errorMessages, labelOvenSetFlux.Text, mClockFactory.clockConfig.Oven.SetFlux);

            {
                // Each limit string is copied into a local because a ref argument must be a
                // variable and a property access is not. The locals start with the current config
                // values.
                string ovenYLimHi = mClockFactory.clockConfig.Oven.OvenYLimHi;
                string ovenYLimLo = mClockFactory.clockConfig.Oven.OvenYLimLo;
                string ovenErrLimHi = mClockFactory.clockConfig.Oven.OvenErrLimHi;
                string ovenErrLimLo = mClockFactory.clockConfig.Oven.OvenErrLimLo;
                string fluxYLimHi = mClockFactory.clockConfig.Oven.FluxYLimHi;
                string fluxYLimLo = mClockFactory.clockConfig.Oven.FluxYLimLo;
                string fluxErrLimHi = mClockFactory.clockConfig.Oven.FluxErrLimHi;
                string fluxErrLimLo = mClockFactory.clockConfig.Oven.FluxErrLimLo;
                // All eight limits use the same length argument, 8, and an error text built as
                // "Error at ", the section label, a single backslash, then the field label. The
                // oven and flux calls differ only in the text box read and the section label
                // (labelPiOven or labelPiFlux).
                HelperControls.SetBytesHexaStringIfValid(ref ovenYLimHi, textBoxPiOvenYLimHi.Text, 8, ref errorMessages, "Error at " + labelPiOven.Text + "\\" + labelOvenYLimHi.Text);
                HelperControls.SetBytesHexaStringIfValid(ref ovenYLimLo, textBoxPiOvenYLimLo.Text, 8, ref errorMessages, "Error at " + labelPiOven.Text + "\\" + labelOvenYLimLo.Text);
                HelperControls.SetBytesHexaStringIfValid(ref ovenErrLimHi, textBoxPiOvenErrLimHi.Text, 8, ref errorMessages, "Error at " + labelPiOven.Text + "\\" + labelOvenErrLimHi.Text);
                HelperControls.SetBytesHexaStringIfValid(ref ovenErrLimLo, textBoxPiOvenErrLimLo.Text, 8, ref errorMessages, "Error at " + labelPiOven.Text + "\\" + labelOvenErrLimLo.Text);
                HelperControls.SetBytesHexaStringIfValid(ref fluxYLimHi, textBoxPiFluxYLimHi.Text, 8, ref errorMessages, "Error at " + labelPiFlux.Text + "\\" + labelOvenYLimHi.Text);
                HelperControls.SetBytesHexaStringIfValid(ref fluxYLimLo, textBoxPiFluxYLimLo.Text, 8, ref errorMessages, "Error at " + labelPiFlux.Text + "\\" + labelOvenYLimLo.Text);
                HelperControls.SetBytesHexaStringIfValid(ref fluxErrLimHi, textBoxPiFluxErrLimHi.Text, 8, ref errorMessages, "Error at " + labelPiFlux.Text + "\\" + labelOvenErrLimHi.Text);
                HelperControls.SetBytesHexaStringIfValid(ref fluxErrLimLo, textBoxPiFluxErrLimLo.Text, 8, ref errorMessages, "Error at " + labelPiFlux.Text + "\\" + labelOvenErrLimLo.Text);

                // Written back in every case. A local that SetBytesHexaStringIfValid does not
                // assign still holds the value read from clockConfig above, so a rejected entry
                // leaves that limit unchanged.
                mClockFactory.clockConfig.Oven.OvenYLimHi = ovenYLimHi;
                mClockFactory.clockConfig.Oven.OvenYLimLo = ovenYLimLo;
                mClockFactory.clockConfig.Oven.OvenErrLimHi = ovenErrLimHi;
                mClockFactory.clockConfig.Oven.OvenErrLimLo = ovenErrLimLo;
                mClockFactory.clockConfig.Oven.FluxYLimHi = fluxYLimHi;
                mClockFactory.clockConfig.Oven.FluxYLimLo = fluxYLimLo;
                mClockFactory.clockConfig.Oven.FluxErrLimHi = fluxErrLimHi;
                mClockFactory.clockConfig.Oven.FluxErrLimLo = fluxErrLimLo;
            }

            // A true result from AddToLog counts as failure, so the caller gets false. All fields
            // have been attempted by this point, whether or not some failed.
            if (AddToLog(errorMessages))
            {
                return false;
            }
            return true;
        }
    
        /// <summary>
        /// Restores the device's oven defaults after a Yes/No confirmation, then reads the oven
        /// block back into clockConfig so the tab shows what the device now holds, not what was
        /// typed earlier.
        /// </summary>
        private void OnDefaultOven(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show("Are you sure to use default settings for Oven ?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Any answer other than Yes, including closing the box, ends the handler before a
            // connection is made.
            if (res != DialogResult.Yes)
            {
                return;
            }

            string err;
            // On a failed connection the connector's message is shown and the handler returns
            // without reaching Disconnect.
            if (!mInterfaceConnector.Connect(out err))
            {
                MessageBox.Show(err, Application.ProductName, MessageBoxButtons.OK);
                return;
            }

            if (mClockFactory.DefaultOven())
            {
                // The result of this read is not checked; UpdateOvenFromClockConfig fills the
                // controls from clockConfig.Oven as it stands after the call.
                mClockFactory.ReadOven();
                UpdateOvenFromClockConfig();
                MessageBox.Show("Default Oven successfully updated !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Default Oven update failed !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Reached after both the success and failure branches of DefaultOven, so the
            // connection opened above is closed either way.
            mInterfaceConnector.Disconnect();
        }

        /// <summary>
        /// Reads the OCXO block from the device into clockConfig and shows it on the OCXO tab.
        /// </summary>
        private void OnReadOCXO(object sender, EventArgs e)
        {
            string err;
            if (!mInterfaceConnector.Connect(out err))
            {
                MessageBox.Show(err, Application.ProductName, MessageBoxButtons.OK);
                return;
            }
            // A failed read shows an error box but does not return; execution falls through to the
            // refresh and Disconnect below.
            if (!mClockFactory.ReadOCXO())
            {
                MessageBox.Show("Read OCXO failed !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Runs whether or not ReadOCXO succeeded, filling the controls from clockConfig.OCXO
            // as it stands.
            UpdateOCXOFromClockConfig();
            mInterfaceConnector.Disconnect();
        }

        /// <summary>
        /// Writes the OCXO tab to the device: version check, parse the controls into
        /// clockConfig.OCXO, connect, then WriteOCXO, with one message box reporting where the
        /// chain stopped or that it succeeded.
        /// </summary>
        private void OnWriteOCXO(object sender, EventArgs e)
        {
            // When AccepteVersionMismatch returns false, the write is abandoned before any control
            // is parsed or any connection is made.
            if (!AccepteVersionMismatch())
                return;
            string err = "None";
            // The nested conditional stops at the first step that fails. Invalid input gives an
            // empty message, since the errors already went to AddToLog; a failed Connect gives
            // err; otherwise WriteOCXO selects "update failed." or "successfully updated." after
            // the tab caption. For example, an entry that does not fit a ushort in the heating
            // timeout box makes the parse return false, so neither Connect nor WriteOCXO is
            // called.
            HelperControls.DisplayMsgBox(!UpdateClockConfigFromOCXOControls() ? string.Empty : !mInterfaceConnector.Connect(out err) ? err :
            (!mClockFactory.WriteOCXO() ? tabPageOcxo.Text + " update failed." : tabPageOcxo.Text + " successfully updated."), MessageBoxIcon.None);
           // Executed on every path through the conditional above, including the paths where
           // Connect was not called.
           mInterfaceConnector.Disconnect();
        }

        /// <summary>
        /// Parses the OCXO currents and minimum threshold as float and the two timeouts as ushort
        /// into clockConfig.OCXO. It returns false when AddToLog returns true, which makes
        /// OnWriteOCXO show an empty message and skip the connection and the write.
        /// </summary>
        private bool UpdateClockConfigFromOCXOControls()
        {
            List<string> errorMessages = new List<string>();

            mClockFactory.clockConfig.OCXO.AdevCurrent = HelperControls.ConvertControlTextValue<float>(textBoxOcxoAdevCurrent.Text, ref errorMessages, textBoxOcxoAdevCurrent.Text, mClockFactory.clockConfig.OCXO.AdevCurrent);
            mClockFactory.clockConfig.OCXO.StartupCurrent = HelperControls.ConvertControlTextValue<float>(textBoxOcxoStartupCurrent.Text, ref errorMessages, textBoxOcxoStartupCurrent.Text, mClockFactory.clockConfig.OCXO.StartupCurrent);
            mClockFactory.clockConfig.OCXO.HeatingTimeout = HelperControls.ConvertControlTextValue<ushort>(textBoxOcxoHeatingTimeout.Text, ref errorMessages, textBoxOcxoHeatingTimeout.Text, mClockFactory.clockConfig.OCXO.HeatingTimeout);
            mClockFactory.clockConfig.OCXO.PowerOnTimeout = HelperControls.ConvertControlTextValue<ushort>(textBoxOcxoPowerOnTimeout.Text, ref errorMessages, textBoxOcxoPowerOnTimeout.Text, mClockFactory.clockConfig.OCXO.PowerOnTimeout);
            mClockFactory.clockConfig.OCXO.MinCurrentThreshold = HelperControls.ConvertControlTextValue<float>(textBoxOcxoMinCurrentThreshold.Text, ref errorMessages, textBoxOcxoMinCurrentThreshold.Text, mClockFactory.clockConfig.OCXO.MinCurrentThreshold);

            if (AddToLog(errorMessages))
                return false;
            return true;
        }

        /// <summary>
        /// Same sequence as OnDefaultOven, applied to the OCXO block: confirm, connect, restore
        /// defaults, read back, refresh the controls, disconnect.
        /// </summary>
        private void OnDefaultOCXO(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show("Are you sure to use default settings for OCXO ?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res != DialogResult.Yes)
            {
                return;
            }

            string err;
            if (!mInterfaceConnector.Connect(out err))
            {
                MessageBox.Show(err, Application.ProductName, MessageBoxButtons.OK);
                return;
            }
            
            if (mClockFactory.DefaultOCXO())
            {
                // The read-back result is not checked; the refresh below uses clockConfig.OCXO as
                // it stands.
                mClockFactory.ReadOCXO();
                UpdateOCXOFromClockConfig();
                MessageBox.Show("Default OCXO successfully updated !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Default OCXO update failed !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Reached after both branches of DefaultOCXO, so the connection opened above is closed
            // in either case.
            mInterfaceConnector.Disconnect();
        }

        /// <summary>
        /// Parses the two zone B floats, Rf and G. If one fails, the other is still stored before
        /// false is returned.
        /// </summary>
        private bool UpdateClockConfigFromZoneBControls()
        {
            List<string> errorMessages = new List<string>();

            mClockFactory.clockConfig.ZoneB.Rf = HelperControls.ConvertControlTextValue<float>(textBoxZoneBRf.Text, ref errorMessages, labelZoneBRf.Text, mClockFactory.clockConfig.ZoneB.Rf);
            mClockFactory.clockConfig.ZoneB.G = HelperControls.ConvertControlTextValue<float>(textBoxZoneBG.Text, ref errorMessages, labelZoneBG.Text, mClockFactory.clockConfig.ZoneB.G);
            
            if (AddToLog(errorMessages))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fills clockConfig.OpticalPower from three kinds of controls: text boxes converted as in
        /// the oven tab, numeric up-downs cast straight to byte, and a check box. The up-down and
        /// check box lines never add to errorMessages. The DFB temperature and DFB toggle groups
        /// each hold the same set of PI fields, limits and setpoint.
        /// </summary>
        private bool UpdateClockConfigFromOptPwrControls()
        {
            List<string> errorMessages = new List<string>();

            mClockFactory.clockConfig.OpticalPower.Delay = HelperControls.ConvertControlTextValue<uint>(textBoxOpticalPowerDelay.Text, ref errorMessages, labelOpticalPowerDelay.Text, mClockFactory.clockConfig.OpticalPower.Delay);
            // NumericUpDown.Value is a decimal. The explicit cast to byte truncates toward zero
            // (3.9 becomes 3) and throws OverflowException outside 0 to 255, so these controls'
            // Minimum and Maximum must stay within the byte range.
            mClockFactory.clockConfig.OpticalPower.Decimation = (byte)numericUpDownOpticalPowerDecimation.Value;
            mClockFactory.clockConfig.OpticalPower.PowerSource = (byte)numericUpDownOpticalPowerPowerSource.Value;
            mClockFactory.clockConfig.OpticalPower.ZkPowerSel = (byte)numericUpDownOpticalZkPowerSel.Value;
            mClockFactory.clockConfig.OpticalPower.ZkToggleId = HelperControls.ConvertControlTextValue<ushort>(textBoxOpticalPowerZkToggleId.Text, ref errorMessages, labelOpticalPowerZkToggleId.Text, mClockFactory.clockConfig.OpticalPower.ZkToggleId);
            mClockFactory.clockConfig.OpticalPower.SigmaFilterThreshold = (byte)numericUpDownOpticalPowerSigmaFilterThreshold.Value;
            // The check box state is copied as is, with no validation step.
            mClockFactory.clockConfig.OpticalPower.Enable = checkBoxOpticalPowerEnable.Checked;
            mClockFactory.clockConfig.OpticalPower.KpDfbTemp = HelperControls.ConvertControlTextValue<float>(textBoxOpticalPowerKpDfbTemp.Text, ref errorMessages, labelOpticalPowerKp.Text + " " + labelOpticalPowerDfbTemp, mClockFactory.clockConfig.OpticalPower.KpDfbTemp);
            mClockFactory.clockConfig.OpticalPower.KiDfbTemp = HelperControls.ConvertControlTextValue<float>(textBoxOpticalPowerKiDfbTemp.Text, ref errorMessages, labelOpticalPowerKi.Text + " " + labelOpticalPowerDfbTemp, mClockFactory.clockConfig.OpticalPower.KiDfbTemp);
            mClockFactory.clockConfig.OpticalPower.SignDfbTemp = HelperControls.ConvertControlTextValue<byte>(textBoxOpticalPowerSignDfbTemp.Text, ref errorMessages, labelOpticalPowerSign.Text + " " + labelOpticalPowerDfbTemp, mClockFactory.clockConfig.OpticalPower.SignDfbTemp);
            mClockFactory.clockConfig.OpticalPower.FPointDfbTemp = HelperControls.ConvertControlTextValue<byte>(textBoxOpticalPowerFPointDfbTemp.Text, ref errorMessages, labelOpticalPowerFPoint.Text + " " + labelOpticalPowerDfbTemp, mClockFactory.clockConfig.OpticalPower.FPointDfbTemp);
            mClockFactory.clockConfig.OpticalPower.SkipDfbTemp = HelperControls.ConvertControlTextValue<byte>(textBoxOpticalPowerSkipDfbTemp.Text, ref errorMessages, labelOpticalPowerSkip.Text + " " + labelOpticalPowerDfbTemp, mClockFactory.clockConfig.OpticalPower.SkipDfbTemp);
            // PiStart is a signed Int32 while SetPoint is uint, so text such as -5 can be
            // represented for PiStart but not for SetPoint.
            mClockFactory.clockConfig.OpticalPower.PiStartDfbTemp = HelperControls.ConvertControlTextValue<Int32>(textBoxOpticalPowerPiStartDfbTemp.Text, ref errorMessages, labelOpticalPowerPiStart.Text + " " + labelOpticalPowerDfbTemp, mClockFactory.clockConfig.OpticalPower.PiStartDfbTemp);
            mClockFactory.clockConfig.OpticalPower.SetPointDfbTemp = HelperControls.ConvertControlTextValue<uint>(textBoxOpticalPowerSetPointDfbTemp.Text, ref errorMessages, labelOpticalPowerSetPoint.Text + " " + labelOpticalPowerDfbTemp, mClockFactory.clockConfig.OpticalPower.SetPointDfbTemp);
            // The four DFB temperature limit strings are stored exactly as typed, with no
            // hexadecimal or length check like the oven limits get. They are then only tested for
            // being empty, so an empty entry is already in clockConfig when its error is recorded.
            mClockFactory.clockConfig.OpticalPower.YLimHiDfbTemp = textBoxOpticalPowerYLimHiDfbTemp.Text;
            mClockFactory.clockConfig.OpticalPower.YLimLoDfbTemp = textBoxOpticalPowerYLimLoDfbTemp.Text;
            mClockFactory.clockConfig.OpticalPower.ErrLimHiDfbTemp = textBoxOpticalPowerErrLimHiDfbTemp.Text;
            mClockFactory.clockConfig.OpticalPower.ErrLimLoDfbTemp = textBoxOpticalPowerErrLimLoDfbTemp.Text;
            HelperControls.IsNullOrEmpty(mClockFactory.clockConfig.OpticalPower.YLimHiDfbTemp, ref errorMessages, labelOpticalPowerYLimHi.Text + " " + labelOpticalPowerDfbTemp);
            HelperControls.IsNullOrEmpty(mClockFactory.clockConfig.OpticalPower.YLimLoDfbTemp, ref errorMessages, labelOpticalPowerYLimLo.Text + " " + labelOpticalPowerDfbTemp);
            HelperControls.IsNullOrEmpty(mClockFactory.clockConfig.OpticalPower.ErrLimHiDfbTemp, ref errorMessages, labelOpticalPowerErrLimHi.Text + " " + labelOpticalPowerDfbTemp);
            HelperControls.IsNullOrEmpty(mClockFactory.clockConfig.OpticalPower.ErrLimLoDfbTemp, ref errorMessages, labelOpticalPowerErrLimLo.Text + " " + labelOpticalPowerDfbTemp);
                

            // Same field set, types and order as the DFB temperature group, with the DFB toggle
            // label added to each error name.
            mClockFactory.clockConfig.OpticalPower.KpDfbToggle = HelperControls.ConvertControlTextValue<float>(textBoxOpticalPowerKpDfbToggle.Text, ref errorMessages, labelOpticalPowerKp.Text + " " + labelOpticalPowerDfbToggle, mClockFactory.clockConfig.OpticalPower.KpDfbToggle);
            mClockFactory.clockConfig.OpticalPower.KiDfbToggle = HelperControls.ConvertControlTextValue<float>(textBoxOpticalPowerKiDfbToggle.Text, ref errorMessages, labelOpticalPowerKi.Text + " " + labelOpticalPowerDfbToggle, mClockFactory.clockConfig.OpticalPower.KiDfbToggle);
            mClockFactory.clockConfig.OpticalPower.SignDfbToggle = HelperControls.ConvertControlTextValue<byte>(textBoxOpticalPowerSignDfbToggle.Text, ref errorMessages, labelOpticalPowerSign.Text + " " + labelOpticalPowerDfbToggle, mClockFactory.clockConfig.OpticalPower.SignDfbToggle);
            mClockFactory.clockConfig.OpticalPower.FPointDfbToggle = HelperControls.ConvertControlTextValue<byte>(textBoxOpticalPowerFPointDfbToggle.Text, ref errorMessages, labelOpticalPowerFPoint.Text + " " + labelOpticalPowerDfbToggle, mClockFactory.clockConfig.OpticalPower.FPointDfbToggle);
            mClockFactory.clockConfig.OpticalPower.SkipDfbToggle = HelperControls.ConvertControlTextValue<byte>(textBoxOpticalPowerSkipDfbToggle.Text, ref errorMessages, labelOpticalPowerSkip.Text + " " + labelOpticalPowerDfbToggle, mClockFactory.clockConfig.OpticalPower.SkipDfbToggle);
            mClockFactory.clockConfig.OpticalPower.PiStartDfbToggle = HelperControls.ConvertControlTextValue<Int32>(textBoxOpticalPowerPiStartDfbToggle.Text, ref errorMessages, labelOpticalPowerPiStart.Text + " " + labelOpticalPowerDfbToggle, mClockFactory.clockConfig.OpticalPower.PiStartDfbToggle);
            mClockFactory.clockConfig.OpticalPower.SetPointDfbToggle = HelperControls.ConvertControlTextValue<uint>(textBoxOpticalPowerSetPointDfbToggle.Text, ref errorMessages, labelOpticalPowerSetPoint.Text + " " + labelOpticalPowerDfbToggle, mClockFactory.clockConfig.OpticalPower.SetPointDfbToggle);
            mClockFactory.clockConfig.OpticalPower.YLimHiDfbToggle = textBoxOpticalPowerYLimHiDfbToggle.Text;
            mClockFactory.clockConfig.OpticalPower.YLimLoDfbToggle = textBoxOpticalPowerYLimLoDfbToggle.Text ;
            mClockFactory.clockConfig.OpticalPower.ErrLimHiDfbToggle = textBoxOpticalPowerErrLimHiDfbToggle.Text;
            mClockFactory.clockConfig.OpticalPower.ErrLimLoDfbToggle = textBoxOpticalPowerErrLimLoDfbToggle.Text;
            // Same store-then-check order as the temperature limits: the raw text is kept in
            // clockConfig and only empty values add an error.
            HelperControls.IsNullOrEmpty(mClockFactory.clockConfig.OpticalPower.YLimHiDfbToggle, ref errorMessages, labelOpticalPowerYLimHi.Text + " " + labelOpticalPowerDfbToggle);
            HelperControls.IsNullOrEmpty(mClockFactory.clockConfig.OpticalPower.YLimLoDfbToggle, ref errorMessages, labelOpticalPowerYLimLo.Text + " " + labelOpticalPowerDfbToggle);
            HelperControls.IsNullOrEmpty(mClockFactory.clockConfig.OpticalPower.ErrLimHiDfbToggle, ref errorMessages, labelOpticalPowerErrLimHi.Text + " " + labelOpticalPowerDfbToggle);
            HelperControls.IsNullOrEmpty(mClockFactory.clockConfig.OpticalPower.ErrLimLoDfbToggle, ref errorMessages, labelOpticalPowerErrLimLo.Text + " " + labelOpticalPowerDfbToggle);

            // The DacToggle, DacHold and ToggleRes values are all UInt32. Numbered fields share
            // one label, and " 1", " 2" or " 3" is added to it to tell their errors apart.
            mClockFactory.clockConfig.OpticalPower.DacToggle1 = HelperControls.ConvertControlTextValue<UInt32>(textBoxOpticalPowerDacToggle1.Text, ref errorMessages, labelOpticalPowerDacToggle.Text + " 1", mClockFactory.clockConfig.OpticalPower.DacToggle1);
            mClockFactory.clockConfig.OpticalPower.DacToggle2 = HelperControls.ConvertControlTextValue<UInt32>(textBoxOpticalPowerDacToggle2.Text, ref errorMessages, labelOpticalPowerDacToggle.Text + " 2", mClockFactory.clockConfig.OpticalPower.DacToggle2);
            mClockFactory.clockConfig.OpticalPower.DacToggle3 = HelperControls.ConvertControlTextValue<UInt32>(textBoxOpticalPowerDacToggle3.Text, ref errorMessages, labelOpticalPowerDacToggle.Text + " 3", mClockFactory.clockConfig.OpticalPower.DacToggle3);
            mClockFactory.clockConfig.OpticalPower.DacHold = HelperControls.ConvertControlTextValue<UInt32>(textBoxOpticalPowerDacHold.Text, ref errorMessages, labelOpticalPowerDacHold.Text, mClockFactory.clockConfig.OpticalPower.DacHold);
            mClockFactory.clockConfig.OpticalPower.ToggleRes1 = HelperControls.ConvertControlTextValue<UInt32>(textBoxOpticalPowerToggleRes1.Text, ref errorMessages, labelOpticalPowerToggleRes.Text + " 1", mClockFactory.clockConfig.OpticalPower.ToggleRes1);
            mClockFactory.clockConfig.OpticalPower.ToggleRes2 = HelperControls.ConvertControlTextValue<UInt32>(textBoxOpticalPowerToggleRes2.Text, ref errorMessages, labelOpticalPowerToggleRes.Text + " 2", mClockFactory.clockConfig.OpticalPower.ToggleRes2);
            mClockFactory.clockConfig.OpticalPower.ToggleRes3 = HelperControls.ConvertControlTextValue<UInt32>(textBoxOpticalPowerToggleRes3.Text, ref errorMessages, labelOpticalPowerToggleRes.Text + " 3", mClockFactory.clockConfig.OpticalPower.ToggleRes3);
            
            // Every optical power field has been attempted by this point, so the list holds the
            // failures of the whole tab at once.
            if (AddToLog(errorMessages))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads zone B from the device into clockConfig and shows it on the zone B tab, following
        /// the same steps as OnReadOCXO.
        /// </summary>
        private void OnReadZoneB(object sender, EventArgs e)
        {
            string err;
            if (!mInterfaceConnector.Connect(out err))
            {
                MessageBox.Show(err, Application.ProductName, MessageBoxButtons.OK);
                return;
            }
            // A failed read only shows an error; the controls are still refreshed from
            // clockConfig.ZoneB below, and the connection is still closed.
            if (!mClockFactory.ReadZoneB())
            {
                MessageBox.Show("Read Zone B failed !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            UpdateZoneBFromClockConfig();
            mInterfaceConnector.Disconnect();
        }

        /// <summary>
        /// Writes zone B using the same chain as OnWriteOCXO: version check, parse, connect, write,
        /// one message box.
        /// </summary>
        private void OnWriteZoneB(object sender, EventArgs e)
        {
            if (!AccepteVersionMismatch())
                return;
            string err = "None";
            // For example, if Rf and G both convert and Connect succeeds but WriteZoneB returns
            // false, the box shows the zone B tab caption followed by " update failed.". If a
            // field fails to convert, the message is empty and no connection is made.
            HelperControls.DisplayMsgBox(!UpdateClockConfigFromZoneBControls() ? string.Empty : !mInterfaceConnector.Connect(out err) ? err :
            (!mClockFactory.WriteZoneB() ? tabPageZoneB.Text + " update failed." : tabPageZoneB.Text + " successfully updated."), MessageBoxIcon.None);
            // Runs on every path, including the paths where the parse failed and Connect was never
            // called.
            mInterfaceConnector.Disconnect();
        }

        /// <summary>
        /// Restores zone B defaults on the device after confirmation, then reads zone B back so the
        /// tab shows the device's values.
        /// </summary>
        private void OnDefaultZoneB(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show("Are you sure to use default settings for Zone B ?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res != DialogResult.Yes)
            {
                return;
            }

            string err;
            if (!mInterfaceConnector.Connect(out err))
            {
                MessageBox.Show(err, Application.ProductName, MessageBoxButtons.OK);
                return;
            }
            
            // Read-back and refresh happen only when DefaultZoneB succeeds. The read's own result
            // is not checked before the controls are refreshed.
            if (mClockFactory.DefaultZoneB())
            {
                mClockFactory.ReadZoneB();
                UpdateZoneBFromClockConfig();
                MessageBox.Show("Default Zone B successfully updated !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Default Zone B update failed !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Reached after both branches of DefaultZoneB, so the connection opened above is
            // closed either way.
            mInterfaceConnector.Disconnect();
        }
    }
}
