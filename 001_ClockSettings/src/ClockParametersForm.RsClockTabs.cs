/*
 * Moves settings for the lock-algorithm, RS, clock and PPS tabs between the form's controls, the
 * shared mClockFactory.clockConfig object and the connected device. Read handlers open
 * mInterfaceConnector, have mClockFactory fill clockConfig from the device, then copy clockConfig
 * into the controls. Write handlers first pass the AccepteVersionMismatch gate, then copy and
 * check control text into clockConfig, and only then connect and write. Default handlers ask for
 * confirmation, connect, reset the section on the device, and read it back so the controls show
 * what the device now holds. clockConfig is the single shared state: every handler either fills it
 * from the device or from the controls before acting on it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Connector33xx;


namespace ClockSettings
{
	public partial class ClockParametersForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Copies each lock-algorithm text box into clockConfig.LockAlgorithm. Each field's current
		/// value is passed alongside its text, and the converted result is written straight back
		/// over that field. The method returns true on every path and builds no error list, unlike
		/// the RS and clock versions below.
		/// </summary>
		private bool UpdateClockConfigFromLockAlgorithmControls()
		{
			mClockFactory.clockConfig.LockAlgorithm.ScanWindow = HelperControls.ConvertFromWithDefault(textBoxLockAlgorithmScanWindow.Text, mClockFactory.clockConfig.LockAlgorithm.ScanWindow);
			mClockFactory.clockConfig.LockAlgorithm.DfStep = HelperControls.ConvertFromWithDefault(textBoxLockAlgorithmDfStep.Text, mClockFactory.clockConfig.LockAlgorithm.DfStep);
			mClockFactory.clockConfig.LockAlgorithm.DISearchMax = HelperControls.ConvertFromWithDefault(textBoxLockAlgorithmDISearchMax.Text, mClockFactory.clockConfig.LockAlgorithm.DISearchMax);
			mClockFactory.clockConfig.LockAlgorithm.DTSearchMax = HelperControls.ConvertFromWithDefault(textBoxLockAlgorithmDTSearchMax.Text, mClockFactory.clockConfig.LockAlgorithm.DTSearchMax);
			mClockFactory.clockConfig.LockAlgorithm.MaxLockError = HelperControls.ConvertFromWithDefault(textBoxLockAlgorithmMaxLockError.Text, mClockFactory.clockConfig.LockAlgorithm.MaxLockError);
			mClockFactory.clockConfig.LockAlgorithm.DIStepWait = HelperControls.ConvertFromWithDefault(textBoxLockAlgorithmDIStepWait.Text, mClockFactory.clockConfig.LockAlgorithm.DIStepWait);
			mClockFactory.clockConfig.LockAlgorithm.DTStepWait = HelperControls.ConvertFromWithDefault(textBoxLockAlgorithmDTStepWait.Text, mClockFactory.clockConfig.LockAlgorithm.DTStepWait);
			mClockFactory.clockConfig.LockAlgorithm.RampeRate = HelperControls.ConvertFromWithDefault(textBoxLockAlgorithmRampeRate.Text, mClockFactory.clockConfig.LockAlgorithm.RampeRate);
			mClockFactory.clockConfig.LockAlgorithm.MaxScanNb = HelperControls.ConvertFromWithDefault(textBoxLockAlgorithmMaxScanNb.Text, mClockFactory.clockConfig.LockAlgorithm.MaxScanNb);

			// LockTransition is converted to a local byte first, not assigned directly.
			// SetLockTransition then receives both the new value and the one still stored, so it
			// can compare the two.
			byte lockTransition = HelperControls.ConvertFromWithDefault(textBoxLockAlgorithmLockTransition.Text, mClockFactory.clockConfig.LockAlgorithm.LockTransition);
			mClockFactory.clockConfig.LockAlgorithm.SetLockTransition(lockTransition, mClockFactory.clockConfig.LockAlgorithm.LockTransition);

			return true;
		}

		/// <summary>
		/// Fills the lock-algorithm text boxes from clockConfig using each value's ToString.
		/// </summary>
		private void UpdateLockAlgorithmFromClockConfig()
		{
			// When called off the UI thread, the method queues itself with BeginInvoke and returns
			// at once. The queued call then runs on the UI thread, where InvokeRequired is false
			// and the controls can be set. Callers on a worker thread therefore return before the
			// text boxes change.
			if (buttonLockAlgorithmRead.InvokeRequired)
			{
				BeginInvoke(new MethodInvoker(() => UpdateLockAlgorithmFromClockConfig()));
				return;
			}

			textBoxLockAlgorithmScanWindow.Text = mClockFactory.clockConfig.LockAlgorithm.ScanWindow.ToString();
			textBoxLockAlgorithmDfStep.Text = mClockFactory.clockConfig.LockAlgorithm.DfStep.ToString();
			textBoxLockAlgorithmDISearchMax.Text = mClockFactory.clockConfig.LockAlgorithm.DISearchMax.ToString();
			textBoxLockAlgorithmDTSearchMax.Text = mClockFactory.clockConfig.LockAlgorithm.DTSearchMax.ToString();
			textBoxLockAlgorithmMaxLockError.Text = mClockFactory.clockConfig.LockAlgorithm.MaxLockError.ToString();
			textBoxLockAlgorithmDIStepWait.Text = mClockFactory.clockConfig.LockAlgorithm.DIStepWait.ToString();
			textBoxLockAlgorithmDTStepWait.Text = mClockFactory.clockConfig.LockAlgorithm.DTStepWait.ToString();
			textBoxLockAlgorithmRampeRate.Text = mClockFactory.clockConfig.LockAlgorithm.RampeRate.ToString();
			textBoxLockAlgorithmMaxScanNb.Text = mClockFactory.clockConfig.LockAlgorithm.MaxScanNb.ToString();
			textBoxLockAlgorithmLockTransition.Text = mClockFactory.clockConfig.LockAlgorithm.LockTransition.ToString();
		}

		/// <summary>
		/// Resets the lock algorithm to its defaults on the device after a Yes/No confirmation. It
		/// connects, calls DefaultLockAlgorithm, and on success reads the section back and
		/// refreshes the text boxes.
		/// </summary>
		private void OnDefaultLockAlgorithm(object sender, EventArgs e)
		{
			if (MessageBox.Show(string.Format("Are you sure to use default settings for {0} ?", tabPageLockAlgorithm.Text), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}

			string errMsg;
			// If Connect fails, the handler shows errMsg and returns without calling Disconnect.
			if (!mInterfaceConnector.Connect(out errMsg))
			{
				MessageBox.Show(errMsg, Application.ProductName, MessageBoxButtons.OK);
				return;
			}

			if (mClockFactory.DefaultLockAlgorithm())
			{
				// The read-back loads the device's values into clockConfig, so the text boxes show
				// what the device now holds rather than the previous values. The return value of
				// ReadLockAlgorithm is not checked before the success message is shown.
				mClockFactory.ReadLockAlgorithm();
				UpdateLockAlgorithmFromClockConfig();
				MessageBox.Show("Default Lock Algorithm successfully updated !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				MessageBox.Show("Default Lock Algorithm update failed !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}

			mInterfaceConnector.Disconnect();
		}

		/// <summary>
		/// Reads the RS settings from the device into clockConfig.
		/// </summary>
		private void OnReadRS(object sender, EventArgs e)
		{
			string errMsg;
			if (!mInterfaceConnector.Connect(out errMsg))
			{
				MessageBox.Show(errMsg, Application.ProductName, MessageBoxButtons.OK);
				return;
			}

			// A failed ReadRS only shows a message. The handler still disconnects and refreshes
			// the controls, so they show whatever clockConfig holds after the failed read.
			if (!mClockFactory.ReadRS())
			{
				MessageBox.Show("Read RS failed !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}

			// Here the connection is closed before the controls are refreshed, whereas OnReadClock
			// and OnReadPPS refresh first and disconnect afterwards.
			mInterfaceConnector.Disconnect();

			UpdateRSFromClockConfig();
		}

		/// <summary>
		/// Writes the RS tab to the device once the version gate passes. When
		/// AccepteVersionMismatch returns false, nothing is converted and no connection is
		/// attempted.
		/// </summary>
		private void OnWriteRS(object sender, EventArgs e)
		{
			if (!AccepteVersionMismatch())
			{
				return;
			}

			string errMsg = "None";
			// The nested conditional runs its steps in order and stops at the first failure. First
			// the controls are copied into clockConfig; if that fails, an empty string is passed,
			// because the errors were already handed to AddToLog. Next comes Connect; if that
			// fails, its errMsg is shown. Last, WriteRS runs, and its result picks the failed or
			// success text built from the tab caption. Connect is never tried when validation
			// fails.
			HelperControls.DisplayMsgBox(UpdateClockConfigFromRSControls() != true ? "" : !mInterfaceConnector.Connect(out errMsg) ? errMsg : !mClockFactory.WriteRS() ? tabPageRs.Text + " update failed." : tabPageRs.Text + " successfully updated.", MessageBoxIcon.None);

			// Disconnect is reached on every path, including when validation failed and Connect
			// was never called, or when Connect itself failed.
			mInterfaceConnector.Disconnect();
		}

		/// <summary>
		/// Converts the local and management RS text boxes into clockConfig, then validates both.
		/// Both IsValid calls append to one shared list, whose content decides the outcome; their
		/// own return values are ignored. The method returns true only when AddToLog(errMsg)
		/// returns false. Fields are assigned before validation, so values that fail IsValid stay
		/// in clockConfig even when false is returned.
		/// </summary>
		private bool UpdateClockConfigFromRSControls()
		{
			List<string> errMsg = new List<string>();

			// BaudRate names its type argument explicitly as uint. The other calls infer the type
			// from the current field value passed as the second argument.
			mClockFactory.clockConfig.RSLocal.BaudRate = HelperControls.ConvertFromWithDefault<uint>(textBoxRSLocalBaudRate.Text, mClockFactory.clockConfig.RSLocal.BaudRate);
			mClockFactory.clockConfig.RSLocal.StopBits = HelperControls.ConvertFromWithDefault(textBoxRSLocalStopBits.Text, mClockFactory.clockConfig.RSLocal.StopBits);
			mClockFactory.clockConfig.RSLocal.WordLength = HelperControls.ConvertFromWithDefault(textBoxRSLocalWordLength.Text, mClockFactory.clockConfig.RSLocal.WordLength);
			// Parity is the combo box's SelectedIndex cast to uint. With no selection,
			// SelectedIndex is -1, and in the default unchecked context the cast gives 4294967295
			// rather than throwing.
			mClockFactory.clockConfig.RSLocal.Parity = (uint)comboBoxRSLocalParity.SelectedIndex;
			mClockFactory.clockConfig.RSLocal.IsValid(errMsg);

			mClockFactory.clockConfig.RSManagement.BaudRate = HelperControls.ConvertFromWithDefault<uint>(textBoxRSMnguBaudRate.Text, mClockFactory.clockConfig.RSManagement.BaudRate);
			mClockFactory.clockConfig.RSManagement.StopBits = HelperControls.ConvertFromWithDefault(textBoxRSMnguStopBits.Text, mClockFactory.clockConfig.RSManagement.StopBits);
			mClockFactory.clockConfig.RSManagement.WordLength = HelperControls.ConvertFromWithDefault(textBoxRSMnguWordLength.Text, mClockFactory.clockConfig.RSManagement.WordLength);
			mClockFactory.clockConfig.RSManagement.Parity = (uint)comboBoxRSMnguParity.SelectedIndex;
			mClockFactory.clockConfig.RSManagement.IsValid(errMsg);

			return !AddToLog(errMsg);
		}

		/// <summary>
		/// Same confirm, connect, default, read-back and refresh sequence as
		/// OnDefaultLockAlgorithm, applied to the RS settings. Here the read-back result is also
		/// ignored, and a failed Connect returns without calling Disconnect.
		/// </summary>
		private void OnDefaultRS(object sender, EventArgs e)
		{
			if (MessageBox.Show("Are you sure to use default settings for RS ?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}

			string errMsg;
			if (!mInterfaceConnector.Connect(out errMsg))
			{
				MessageBox.Show(errMsg, Application.ProductName, MessageBoxButtons.OK);
				return;
			}

			if (mClockFactory.DefaultRS())
			{
				mClockFactory.ReadRS();
				UpdateRSFromClockConfig();
				MessageBox.Show("Default RS successfully updated !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				MessageBox.Show("Default RS update failed !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}

			mInterfaceConnector.Disconnect();
		}

		/// <summary>
		/// Reads the clock section into clockConfig and refreshes the clock controls while still
		/// connected. Disconnect comes afterwards. The controls are refreshed even when ReadClock
		/// fails.
		/// </summary>
		private void OnReadClock(object sender, EventArgs e)
		{
			string errMsg;
			if (!mInterfaceConnector.Connect(out errMsg))
			{
				MessageBox.Show(errMsg, Application.ProductName, MessageBoxButtons.OK);
				return;
			}

			if (!mClockFactory.ReadClock())
			{
				MessageBox.Show("Read Clock failed !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}

			UpdateClockFromClockConfig();

			mInterfaceConnector.Disconnect();
		}

		/// <summary>
		/// Mirrors OnWriteRS for the clock tab. It passes the version gate, then validates the
		/// controls, connects and writes, with a result message taken from tabPageClock.Text.
		/// Disconnect runs on every path.
		/// </summary>
		private void OnWriteClock(object sender, EventArgs e)
		{
			if (!AccepteVersionMismatch())
			{
				return;
			}

			string errMsg = "None";
			HelperControls.DisplayMsgBox(UpdateClockConfigFromClockControls() != true ? "" : !mInterfaceConnector.Connect(out errMsg) ? errMsg : !mClockFactory.WriteClock() ? tabPageClock.Text + " update failed." : tabPageClock.Text + " successfully updated.", MessageBoxIcon.None);

			mInterfaceConnector.Disconnect();
		}

		/// <summary>
		/// Copies the clock tab into clockConfig.Clock and collects one error per bad field into
		/// errMsg. Conversion does not stop at the first error: every valid field is still written
		/// even when others fail. The method returns true only when AddToLog(errMsg) returns false.
		/// Per-channel arrays are indexed 0 to 3, so ChannelsName, Kp, Ki, Sign, FPoint, PIStart
		/// and Skip each need at least four elements.
		/// </summary>
		private bool UpdateClockConfigFromClockControls()
		{
			// Each channel caption gets a leading space so it can be appended to a row label to
			// name the failing cell. For example, labelClockKp.Text followed by " " and
			// labelClockPiChannel2.Text names the Kp field of channel 2.
			string[] channelLabel = { " " + labelClockPiChannel0.Text, " " + labelClockPiChannel1.Text, " " + labelClockPiChannel2.Text, " " + labelClockPiChannel3.Text };
			List<string> errMsg = new List<string>();

			// Channel names and the standby flag are copied as-is, with no validation and no entry
			// in errMsg.
			mClockFactory.clockConfig.Clock.ChannelsName[0] = textBoxClockNameChan0.Text;
			mClockFactory.clockConfig.Clock.ChannelsName[1] = textBoxClockNameChan1.Text;
			mClockFactory.clockConfig.Clock.ChannelsName[2] = textBoxClockNameChan2.Text;
			mClockFactory.clockConfig.Clock.ChannelsName[3] = textBoxClockNameChan3.Text;

			mClockFactory.clockConfig.Clock.StandbyMode = checkBoxClockStandby.Checked;

			// Each ConvertControlTextValue call receives the text, the shared error list by ref, a
			// label naming the field, and the current value. Its result always replaces the field.
			mClockFactory.clockConfig.Clock.Kp[0] = HelperControls.ConvertControlTextValue(textBoxClockKpChan0.Text, ref errMsg, labelClockKp.Text + channelLabel[0], mClockFactory.clockConfig.Clock.Kp[0]);
			mClockFactory.clockConfig.Clock.Kp[1] = HelperControls.ConvertControlTextValue(textBoxClockKpChan1.Text, ref errMsg, labelClockKp.Text + channelLabel[1], mClockFactory.clockConfig.Clock.Kp[1]);
			mClockFactory.clockConfig.Clock.Kp[2] = HelperControls.ConvertControlTextValue(textBoxClockKpChan2.Text, ref errMsg, labelClockKp.Text + channelLabel[2], mClockFactory.clockConfig.Clock.Kp[2]);
			mClockFactory.clockConfig.Clock.Kp[3] = HelperControls.ConvertControlTextValue(textBoxClockKpChan3.Text, ref errMsg, labelClockKp.Text + channelLabel[3], mClockFactory.clockConfig.Clock.Kp[3]);

			mClockFactory.clockConfig.Clock.Ki[0] = HelperControls.ConvertControlTextValue(textBoxClockKiChan0.Text, ref errMsg, labelClockKi.Text + channelLabel[0], mClockFactory.clockConfig.Clock.Ki[0]);
			mClockFactory.clockConfig.Clock.Ki[1] = HelperControls.ConvertControlTextValue(textBoxClockKiChan1.Text, ref errMsg, labelClockKi.Text + channelLabel[1], mClockFactory.clockConfig.Clock.Ki[1]);
			mClockFactory.clockConfig.Clock.Ki[2] = HelperControls.ConvertControlTextValue(textBoxClockKiChan2.Text, ref errMsg, labelClockKi.Text + channelLabel[2], mClockFactory.clockConfig.Clock.Ki[2]);
			mClockFactory.clockConfig.Clock.Ki[3] = HelperControls.ConvertControlTextValue(textBoxClockKiChan3.Text, ref errMsg, labelClockKi.Text + channelLabel[3], mClockFactory.clockConfig.Clock.Ki[3]);

			mClockFactory.clockConfig.Clock.Sign[0] = HelperControls.ConvertControlTextValue(textBoxClockSignChan0.Text, ref errMsg, labelClockSign.Text + channelLabel[0], mClockFactory.clockConfig.Clock.Sign[0]);
			mClockFactory.clockConfig.Clock.Sign[1] = HelperControls.ConvertControlTextValue(textBoxClockSignChan1.Text, ref errMsg, labelClockSign.Text + channelLabel[1], mClockFactory.clockConfig.Clock.Sign[1]);
			mClockFactory.clockConfig.Clock.Sign[2] = HelperControls.ConvertControlTextValue(textBoxClockSignChan2.Text, ref errMsg, labelClockSign.Text + channelLabel[2], mClockFactory.clockConfig.Clock.Sign[2]);
			mClockFactory.clockConfig.Clock.Sign[3] = HelperControls.ConvertControlTextValue(textBoxClockSignChan3.Text, ref errMsg, labelClockSign.Text + channelLabel[3], mClockFactory.clockConfig.Clock.Sign[3]);

			mClockFactory.clockConfig.Clock.FPoint[0] = HelperControls.ConvertControlTextValue(textBoxClockFPointChan0.Text, ref errMsg, labelClockFPoint.Text + channelLabel[0], mClockFactory.clockConfig.Clock.FPoint[0]);
			mClockFactory.clockConfig.Clock.FPoint[1] = HelperControls.ConvertControlTextValue(textBoxClockFPointChan1.Text, ref errMsg, labelClockFPoint.Text + channelLabel[1], mClockFactory.clockConfig.Clock.FPoint[1]);
			mClockFactory.clockConfig.Clock.FPoint[2] = HelperControls.ConvertControlTextValue(textBoxClockFPointChan2.Text, ref errMsg, labelClockFPoint.Text + channelLabel[2], mClockFactory.clockConfig.Clock.FPoint[2]);
			mClockFactory.clockConfig.Clock.FPoint[3] = HelperControls.ConvertControlTextValue(textBoxClockFPointChan3.Text, ref errMsg, labelClockFPoint.Text + channelLabel[3], mClockFactory.clockConfig.Clock.FPoint[3]);

			mClockFactory.clockConfig.Clock.PIStart[0] = HelperControls.ConvertControlTextValue(textBoxClockPIStartChan0.Text, ref errMsg, labelClockStart.Text + channelLabel[0], mClockFactory.clockConfig.Clock.PIStart[0]);
			mClockFactory.clockConfig.Clock.PIStart[1] = HelperControls.ConvertControlTextValue(textBoxClockPIStartChan1.Text, ref errMsg, labelClockStart.Text + channelLabel[1], mClockFactory.clockConfig.Clock.PIStart[1]);
			mClockFactory.clockConfig.Clock.PIStart[2] = HelperControls.ConvertControlTextValue(textBoxClockPIStartChan2.Text, ref errMsg, labelClockStart.Text + channelLabel[2], mClockFactory.clockConfig.Clock.PIStart[2]);
			mClockFactory.clockConfig.Clock.PIStart[3] = HelperControls.ConvertControlTextValue(textBoxClockPIStartChan3.Text, ref errMsg, labelClockStart.Text + channelLabel[3], mClockFactory.clockConfig.Clock.PIStart[3]);

			mClockFactory.clockConfig.Clock.Skip[0] = HelperControls.ConvertControlTextValue(textBoxClockSkipChan0.Text, ref errMsg, labelClockSkip.Text + channelLabel[0], mClockFactory.clockConfig.Clock.Skip[0]);
			mClockFactory.clockConfig.Clock.Skip[1] = HelperControls.ConvertControlTextValue(textBoxClockSkipChan1.Text, ref errMsg, labelClockSkip.Text + channelLabel[1], mClockFactory.clockConfig.Clock.Skip[1]);
			mClockFactory.clockConfig.Clock.Skip[2] = HelperControls.ConvertControlTextValue(textBoxClockSkipChan2.Text, ref errMsg, labelClockSkip.Text + channelLabel[2], mClockFactory.clockConfig.Clock.Skip[2]);
			mClockFactory.clockConfig.Clock.Skip[3] = HelperControls.ConvertControlTextValue(textBoxClockSkipChan3.Text, ref errMsg, labelClockSkip.Text + channelLabel[3], mClockFactory.clockConfig.Clock.Skip[3]);

			mClockFactory.clockConfig.Clock.WorkingDays = HelperControls.ConvertControlTextValue(textBoxClockWorkingDays.Text, ref errMsg, labelClockWorkingDays.Text, mClockFactory.clockConfig.Clock.WorkingDays);
			mClockFactory.clockConfig.Clock.ZkLossAtomicThreshold = HelperControls.ConvertControlTextValue(textBoxClockZkLossAtomicThreshold.Text, ref errMsg, labelClockZkLossAtomicThreshold.Text, mClockFactory.clockConfig.Clock.ZkLossAtomicThreshold);
			mClockFactory.clockConfig.Clock.ZkSaturationThreshold = HelperControls.ConvertControlTextValue(textBoxClockZkSaturationThreshold.Text, ref errMsg, labelClockZkSaturationThreshold.Text, mClockFactory.clockConfig.Clock.ZkSaturationThreshold);
			mClockFactory.clockConfig.Clock.ZkErrThreshold = HelperControls.ConvertControlTextValue(textBoxClockZkErrThreshold.Text, ref errMsg, labelClockZkErrThreshold.Text, mClockFactory.clockConfig.Clock.ZkErrThreshold);
			mClockFactory.clockConfig.Clock.Reserved1 = HelperControls.ConvertControlTextValue(textBoxClockReserved1.Text, ref errMsg, labelClockReserved1.Text, mClockFactory.clockConfig.Clock.Reserved1);
			mClockFactory.clockConfig.Clock.Reserved2 = HelperControls.ConvertControlTextValue(textBoxClockReserved2.Text, ref errMsg, labelClockReserved2.Text, mClockFactory.clockConfig.Clock.Reserved2);
			mClockFactory.clockConfig.Clock.Reserved3 = HelperControls.ConvertControlTextValue(textBoxClockReserved3.Text, ref errMsg, labelClockReserved3.Text, mClockFactory.clockConfig.Clock.Reserved3);
			mClockFactory.clockConfig.Clock.BetaCES = HelperControls.ConvertControlTextValue(textBoxClockBetaCES.Text, ref errMsg, textBoxClockBetaCES.Text, mClockFactory.clockConfig.Clock.BetaCES);
			mClockFactory.clockConfig.Clock.OffsetCES = HelperControls.ConvertControlTextValue(textBoxClockOffsetCES.Text, ref errMsg, textBoxClockOffsetCES.Text, mClockFactory.clockConfig.Clock.OffsetCES);
			// For XFMControl, a different overload takes the array element itself by ref and
			// writes into it, instead of returning a value to assign.
			HelperControls.ConvertControlTextValue(textBoxClockXFMControl1.Text, ref mClockFactory.clockConfig.Clock.XFMControl[0], ref errMsg, labelWFMControl.Text);
			HelperControls.ConvertControlTextValue(textBoxClockXFMControl2.Text, ref mClockFactory.clockConfig.Clock.XFMControl[1], ref errMsg, labelFFMControl.Text);

			// The four upper Y limits are accepted only as a group. Each text must give a non-null
			// result from HexStr2Bytes with arguments 8 and false, and && stops at the first null.
			// If all four pass, the raw strings replace YLimHi and the parsed bytes are thrown
			// away. If any fails, one error naming the row is added and the old array is kept
			// unchanged.
			string[] limSupText = new string[4] { textBoxClockYLimHiChan0.Text, textBoxClockYLimHiChan1.Text, textBoxClockYLimHiChan2.Text, textBoxClockYLimHiChan3.Text };
			if ((HexaHelper.HexStr2Bytes(limSupText[0], 8, false) != null) && (HexaHelper.HexStr2Bytes(limSupText[1], 8, false) != null) && (HexaHelper.HexStr2Bytes(limSupText[2], 8, false) != null) && (HexaHelper.HexStr2Bytes(limSupText[3], 8, false) != null))
			{
				mClockFactory.clockConfig.Clock.YLimHi = limSupText;
			}
			else
			{
				errMsg.Add("Error at " + labelClockYLimHi.Text);
			}

			// Same all-four-or-nothing hex check as YLimHi, here deciding whether YLimLo is
			// replaced.
			string[] limInfText = new string[4] { textBoxClockYLimLoChan0.Text, textBoxClockYLimLoChan1.Text, textBoxClockYLimLoChan2.Text, textBoxClockYLimLoChan3.Text };
			if ((HexaHelper.HexStr2Bytes(limInfText[0], 8, false) != null) && (HexaHelper.HexStr2Bytes(limInfText[1], 8, false) != null) && (HexaHelper.HexStr2Bytes(limInfText[2], 8, false) != null) && (HexaHelper.HexStr2Bytes(limInfText[3], 8, false) != null))
			{
				mClockFactory.clockConfig.Clock.YLimLo = limInfText;
			}
			else
			{
				errMsg.Add("Error at " + labelClockYLimLo.Text);
			}

			// Same group check for the upper error limits. One bad channel keeps all four old
			// ErrLimHi strings.
			string[] errSupText = new string[4] { textBoxClockErrLimHiChan0.Text, textBoxClockErrLimHiChan1.Text, textBoxClockErrLimHiChan2.Text, textBoxClockErrLimHiChan3.Text };
			if ((HexaHelper.HexStr2Bytes(errSupText[0], 8, false) != null) && (HexaHelper.HexStr2Bytes(errSupText[1], 8, false) != null) && (HexaHelper.HexStr2Bytes(errSupText[2], 8, false) != null) && (HexaHelper.HexStr2Bytes(errSupText[3], 8, false) != null))
			{
				mClockFactory.clockConfig.Clock.ErrLimHi = errSupText;
			}
			else
			{
				errMsg.Add("Error at " + labelClockErrLimHi.Text);
			}

			// Same group check for the lower error limits in ErrLimLo. Failure adds a single
			// message for the whole row.
			string[] errInfText = new string[4] { textBoxClockErrLimLoChan0.Text, textBoxClockErrLimLoChan1.Text, textBoxClockErrLimLoChan2.Text, textBoxClockErrLimLoChan3.Text };
			if ((HexaHelper.HexStr2Bytes(errInfText[0], 8, false) != null) && (HexaHelper.HexStr2Bytes(errInfText[1], 8, false) != null) && (HexaHelper.HexStr2Bytes(errInfText[2], 8, false) != null) && (HexaHelper.HexStr2Bytes(errInfText[3], 8, false) != null))
			{
				mClockFactory.clockConfig.Clock.ErrLimLo = errInfText;
			}
			else
			{
				errMsg.Add("Error at " + labelClockErrLimLo.Text);
			}

			return !AddToLog(errMsg);
		}

		/// <summary>
		/// Same confirm, connect, default, read-back and refresh sequence as the other default
		/// handlers, applied to the clock section. It calls DefaultClock and then ReadClock, whose
		/// result is not checked before the success message.
		/// </summary>
		private void OnDefaultClock(object sender, EventArgs e)
		{
			if (MessageBox.Show("Are you sure to use default settings for Clock ?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}

			string errMsg;
			if (!mInterfaceConnector.Connect(out errMsg))
			{
				MessageBox.Show(errMsg, Application.ProductName, MessageBoxButtons.OK);
				return;
			}

			if (mClockFactory.DefaultClock())
			{
				mClockFactory.ReadClock();
				UpdateClockFromClockConfig();
				MessageBox.Show("Default Clock successfully updated !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				MessageBox.Show("Default Clock update failed !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}

			mInterfaceConnector.Disconnect();
		}

		/// <summary>
		/// Reads the PPS section and refreshes the PPS controls before disconnecting, in the same
		/// order as OnReadClock. The controls are refreshed even after a failed ReadPPS.
		/// </summary>
		private void OnReadPPS(object sender, EventArgs e)
		{
			string errMsg;
			if (!mInterfaceConnector.Connect(out errMsg))
			{
				MessageBox.Show(errMsg, Application.ProductName, MessageBoxButtons.OK);
				return;
			}

			if (!mClockFactory.ReadPPS())
			{
				MessageBox.Show("Read PPS failed !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}

			UpdatePPSFromClockConfig();

			mInterfaceConnector.Disconnect();
		}

		/// <summary>
		/// Mirrors OnWriteRS for the PPS tab, using UpdateClockConfigFromPPSControls for validation
		/// and WritePPS for the device write. The message text comes from tabPagePps.Text.
		/// </summary>
		private void OnWritePPS(object sender, EventArgs e)
		{
			if (!AccepteVersionMismatch())
			{
				return;
			}

			string errMsg = "None";
			HelperControls.DisplayMsgBox(UpdateClockConfigFromPPSControls() != true ? "" : !mInterfaceConnector.Connect(out errMsg) ? errMsg : !mClockFactory.WritePPS() ? tabPagePps.Text + " update failed." : tabPagePps.Text + " successfully updated.", MessageBoxIcon.None);

			// Disconnect is reached on every path, including when validation failed or Connect
			// failed.
			mInterfaceConnector.Disconnect();
		}
	}
}
