/*
 * Drives the read, write and default buttons of several settings tabs of the clock parameters
 * form, and the inventory and filter grids. A typical handler connects through
 * mInterfaceConnector, asks mClockFactory to read, write or reset one section of its shared
 * clockConfig, refreshes that tab's controls from clockConfig, then disconnects. Write handlers
 * first confirm any file-version mismatch, then copy the controls into clockConfig, connect and
 * write, and stop at the first step that fails. DefaultFlashThread resets every section on a
 * worker thread with per-tab progress, and UpdateAllControlsFromClockConfig refreshes every tab in
 * one fixed order. Filter editing links two grids: the selected filter row decides which
 * coefficients the second grid shows, and an edited coefficient goes back through
 * Filters.SetCoeffiscient.
 */
using Connector33xx;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;




namespace ClockSettings
{
	public partial class ClockParametersForm : Form
{
	private void OnWriteTORVALIX(object sender, EventArgs e)
{
    // The version check comes before any parsing or connecting, so Cancel leaves both clockConfig
    // and the clock untouched.
    if (!AccepteVersionMismatch())
    {
        return;
    }
    string msg = "None";

    // The chain runs left to right and stops at the first failure: controls are parsed first,
    // Connect is tried only if parsing succeeded, and WriteTORVALIX only if Connect succeeded. A parse
    // failure passes an empty string because the parse errors have already gone to the log.
    HelperControls.DisplayMsgBox(
        (!UpdateClockConfigFromTORVALIXControls()) ? string.Empty :
        (!mInterfaceConnector.Connect(out msg)) ? msg :  
        (!mClockFactory.WriteTORVALIX()) ? $"{tabPageTorvalix.Text} update failed." :  $"{tabPageTorvalix.Text} successfully updated.");
    // Disconnect is reached on every path, including when parsing failed and Connect was never
    // called.
    mInterfaceConnector.Disconnect();
}
	
	/// <summary>
	/// Returns false only when the versions differ and the user picks Cancel. Every Write handler
	/// calls this, and each one checks the TORVALIX file version, whatever section it writes.
	/// </summary>
	private bool AccepteVersionMismatch()
	{
		// The version compared is the one held in the TORVALIX section of clockConfig, even when
		// another section is being written.
		var writtingXmlFileVersion = mClockFactory.clockConfig.TORVALIX.WrittingFileVersion;
		const float supportedVersion = XMLConstants.CurrentVersion;

		// The float comparison is exact. For example, a file version of 1.2 against a supported
		// 1.3 opens the OK/Cancel box with both values shown to two decimals.
		if (supportedVersion != writtingXmlFileVersion)
		{
			if (System.Windows.Forms.MessageBox.Show(String.Format("The new file format version: {0:0.00} is different from the current file " +
			                       " supported format: {1:0.00}. Some fields may not be persisted or overwriten!", writtingXmlFileVersion, supportedVersion),
				"             VERSION MISMATCH ",
				MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != DialogResult.OK)
			{
				return false;
			}
		}
		return true;
	}

	private void OnDefaultTORVALIX(object sender, EventArgs e)
{
    // Any answer other than Yes leaves the clock, clockConfig and the controls unchanged.
    if (MessageBox.Show("Are you sure to use default settings for TORVALIX ?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
    {
        return;
    }

    string msg;

    if (!mInterfaceConnector.Connect(out msg))
    {
        MessageBox.Show(msg, Application.ProductName, MessageBoxButtons.OK);
        // Connect failed here, so the handler returns without calling Disconnect.
        return;
    }
    
    // On success the section is read back from the clock before the controls are refreshed, so
    // they show what the clock now holds rather than what the form last had. A failed read is not
    // reported here.
    if (mClockFactory.DefaultTORVALIX())
    {
        mClockFactory.ReadTORVALIX();
        // Passes false as the fromXml argument, as opposed to a refresh made after loading a file.
        UpdateTORVALIXFromClockConfig(false);
        MessageBox.Show("Default TORVALIX successfully updated !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
    }
    else
    {
        MessageBox.Show("Default TORVALIX update failed !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
    // Runs after both the success and the failure message.
    mInterfaceConnector.Disconnect();
}
	
	/// <summary>
	/// Copies the TORVALIX controls into clockConfig.TORVALIX. A numeric field whose text does not convert
	/// keeps its previous config value.
	/// </summary>
	private bool UpdateClockConfigFromTORVALIXControls()
	{
		// Only the equipment-type conversion receives this list. The numeric fields below fall
		// back silently through ConvertFromWithDefault, so only the combo box can make this method
		// return false.
		var errorMessages = new List<string>();

		mClockFactory.clockConfig.TORVALIX.WarmUpWait = checkTORVALIXWarmupWait.Checked;
		// The combo's SelectedIndex is mapped to an equipment type, and the label text is passed
		// with the list so that any message it adds can name the field.
		mClockFactory.clockConfig.TORVALIX.EquipmentType =
			TORVALIXParam.GetEquipementTypeFromComboBox(comboBoxEquipmentType.SelectedIndex, ref errorMessages, labelEquipmentType.Text);
		mClockFactory.clockConfig.TORVALIX.PerfFactor1 = HelperControls.ConvertFromWithDefault<short>(textBoxTorvalixPerformanceFactor1.Text, mClockFactory.clockConfig.TORVALIX.PerfFactor1);
		mClockFactory.clockConfig.TORVALIX.PerfFactor2 = HelperControls.ConvertFromWithDefault<short>(textBoxTorvalixPerformanceFactor2.Text, mClockFactory.clockConfig.TORVALIX.PerfFactor2);
		mClockFactory.clockConfig.TORVALIX.FirmwareOption = HelperControls.ConvertFromWithDefault<uint>(textBoxTorvalixFirmwareOption.Text, mClockFactory.clockConfig.TORVALIX.FirmwareOption);

		// eprtc
		mClockFactory.clockConfig.TORVALIX.Wfm = HelperControls.ConvertFromWithDefault<float>(textBoxTorvalixEprtcWfm.Text, mClockFactory.clockConfig.TORVALIX.Wfm);
		mClockFactory.clockConfig.TORVALIX.FreqDrift = HelperControls.ConvertFromWithDefault<float>(textBoxTorvalixEprtcFreqDrift.Text, mClockFactory.clockConfig.TORVALIX.FreqDrift);
		mClockFactory.clockConfig.TORVALIX.F0 = HelperControls.ConvertFromWithDefault<float>(textBoxTorvalixEprtcF0.Text, mClockFactory.clockConfig.TORVALIX.F0);
		
		// A true result from AddToLog is treated as failure, which makes OnWriteTORVALIX skip both
		// Connect and the write.
		if (AddToLog(errorMessages))
		{
			return false;
		}
		return true;
	}
	
	private void OnDefaultFromFlash(object sender, EventArgs e)
	{
		//Avoid to call many times the default action
		if (readFlashThread != null && readFlashThread.IsAlive) { return; }
		// A new thread is started only when no earlier one is still running, and its reference
		// replaces the finished one.
		readFlashThread = new Thread(() =>
		{
			DefaultFlashThread();
		});
		
		readFlashThread.Start();
	}

	private void DefaultFlashThread()
	{
		string msg;
		// The second argument is false, and a failed connection ends the thread with no message
		// box because msg is never shown.
		if (!mInterfaceConnector.Connect(out msg, false))
		{
			return;
		}

		int progress = 0;
		// The debug log is cleared first, so it holds only the output of this reset run.
		frmDebugLog.Instance.ClearLog();
		// Integer division. For example, if TabCount were 21, tabInc is 4, and the twenty steps
		// below add up to 80 rather than 100. A TabCount of zero would throw
		// DivideByZeroException.
		int tabInc = 100 / customTabControlSettings.TabCount;

		// Each UpdateProgress call comes before its Default call, so the status names the section
		// being reset. The Default results are ignored, so one failing section does not stop the
		// later ones.
		UpdateProgress(ref progress, tabPageTorvalix.Text, "Default {0}...", tabInc);
		mClockFactory.DefaultTORVALIX();
		UpdateProgress(ref progress, tabPageRs.Text, "Default {0}...", tabInc);
		mClockFactory.DefaultRS();
		UpdateProgress(ref progress, tabPageClock.Text, "Default {0}...", tabInc);
		mClockFactory.DefaultClock();
		UpdateProgress(ref progress, tabPageIonPump.Text, "Default {0}...", tabInc);
		mClockFactory.DefaultIonPump();
		UpdateProgress(ref progress, tabPageOven.Text, "Default {0}...", tabInc);
		mClockFactory.DefaultOven();
		UpdateProgress(ref progress, tabPageOcxo.Text, "Default {0}...", tabInc);
		mClockFactory.DefaultOCXO();
		UpdateProgress(ref progress, tabPageDfbCommon.Text, "Default {0}...", tabInc);
		mClockFactory.DefaultDfbCommon();
		UpdateProgress(ref progress, tabPagePdu.Text, "Default {0}...", tabInc);
		mClockFactory.DefaultPDU();
		UpdateProgress(ref progress, tabPageDfbSpecifics.Text, "Default {0}...", tabInc);
		mClockFactory.DefaultDfbSpecifics();
		UpdateProgress(ref progress, tabPageLockAlgorithm.Text, "Default {0}...", tabInc);
		mClockFactory.DefaultLockAlgorithm();
		UpdateProgress(ref progress, tabPagePps.Text, "Default {0}...", tabInc);
		mClockFactory.DefaultPPS();
		UpdateProgress(ref progress, tabPageMetu.Text, "Default {0}...", tabInc);
		mClockFactory.DefaultMETU();
		UpdateProgress(ref progress, tabPageRfu.Text, "Default {0}...", tabInc);
		mClockFactory.DefaultRFU();
		UpdateProgress(ref progress, tabPageSequences.Text, "Default {0}...", tabInc);
		mClockFactory.DefaultSequence();
		UpdateProgress(ref progress, tabPageZoneB.Text, "Default {0}...", tabInc);
		mClockFactory.DefaultZoneB();
		UpdateProgress(ref progress, tabPageOpticalPower.Text, "Default {0}...", tabInc);
		mClockFactory.DefaultOpticalPower();
		UpdateProgress(ref progress, tabPageScanRFPower.Text, "Default {0}...", tabInc);
		mClockFactory.DefaultScanRFPower();
		UpdateProgress(ref progress, tabPageBattery.Text, "Default {0}...", tabInc);
		mClockFactory.DefaultBattery();
		UpdateProgress(ref progress, tabPageLaserLockMeas.Text, "Default {0}...", tabInc);
		mClockFactory.DefaultLaserLockMeasurement();
		UpdateProgress(ref progress, tabPageFilters.Text, "Default {0}...", tabInc);
		mClockFactory.DefaultFilters();

		mInterfaceConnector.Disconnect();
		// Resets the progress to 0 with a "Ready" status once the connection is closed.
		UpdateProgress(0, "Ready");
	}

	private void OnReadOpticalPower(object sender, EventArgs e)
{
    string msg;
    if (!mInterfaceConnector.Connect(out msg))
    {
        MessageBox.Show(msg, Application.ProductName, MessageBoxButtons.OK);
        return;
    }
    
    if (!mClockFactory.ReadOpticalPower())
    {
        MessageBox.Show("Read Optical Power failed !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
    // The controls are refreshed even when the read failed, showing whatever clockConfig held
    // before the read.
    UpdateOptPwrFromClockConfig();
    mInterfaceConnector.Disconnect();
}
	
	private void OnWriteOpticalPower(object sender, EventArgs e)
	{
		if (!AccepteVersionMismatch())
		{
			return;
		}

		string msg = "None";
		// Uses the same left-to-right chain as OnWriteTORVALIX: parse the controls, then connect,
		// then write, stopping at the first failure.
		HelperControls.DisplayMsgBox(
			(!UpdateClockConfigFromOptPwrControls()) ? string.Empty :
			(!mInterfaceConnector.Connect(out msg)) ? msg :  
			(!mClockFactory.WriteOpticalPower()) ? $"{tabPageOpticalPower.Text} update failed." :  $"{tabPageOpticalPower.Text} successfully updated.");
		mInterfaceConnector.Disconnect();
	}
	
	private void OnDefaultOpticalPower(object sender, EventArgs e)
	{
		if (MessageBox.Show("Are you sure to use default settings for Optical Power ?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
		{
			return;
		}
			
		string msg;
		if (!mInterfaceConnector.Connect(out msg))
		{
			MessageBox.Show(msg, Application.ProductName, MessageBoxButtons.OK);
			return;
		}
		
		// As with TORVALIX, a successful default is followed by a read-back so the controls show
		// the clock's values.
		if (mClockFactory.DefaultOpticalPower())
		{
			mClockFactory.ReadOpticalPower();
			UpdateOptPwrFromClockConfig();
			MessageBox.Show("Default Optical Power successfully updated !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		else
		{
			MessageBox.Show("Default Optical Power update failed !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		mInterfaceConnector.Disconnect();
	}
	
	private void OnReadScanRFPower(object sender, EventArgs e)
	{
		string msg;
		if (!mInterfaceConnector.Connect(out msg))
		{
			MessageBox.Show(msg, Application.ProductName, MessageBoxButtons.OK);
			return;
		}
		
		if (!mClockFactory.ReadScanRFPower())
		{
			MessageBox.Show("Read Scan RF Power failed !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		// Runs whether or not the read succeeded, so after a failure the controls show the earlier
		// clockConfig values.
		UpdateScanRFPowerFromClockConfig();
		mInterfaceConnector.Disconnect();
	}
	
	private void OnWriteScanRFPower(object sender, EventArgs e)
	{
		if (!AccepteVersionMismatch())
		{
			return;
		}

		string msg = "None";
		HelperControls.DisplayMsgBox(
			(!UpdateClockConfigFromScanRFPowerControls()) ? string.Empty :
			(!mInterfaceConnector.Connect(out msg)) ? msg :  
			(!mClockFactory.WriteScanRFPower()) ? $"{tabPageScanRFPower.Text} update failed." :  $"{tabPageScanRFPower.Text} successfully updated.");
		mInterfaceConnector.Disconnect();
	}
	
	private bool UpdateClockConfigFromScanRFPowerControls()
	{
		var info = new List<string>();
		// The numeric control's Value is cast to byte without conversion checks. The offset
		// frequency passes its own text box text, not a label, as the name used in any error
		// message.
		mClockFactory.clockConfig.ScanRFPower.Threshold = (byte)numericScanRFPowerThreshold.Value;
		mClockFactory.clockConfig.ScanRFPower.OffsetFreq = HelperControls.ConvertControlTextValue<float>(textBoxScanRFPowerOffsetFreq.Text, ref info, textBoxScanRFPowerOffsetFreq.Text, mClockFactory.clockConfig.ScanRFPower.OffsetFreq);
		
		// Returns true only when AddToLog reports that nothing was logged, which lets the write
		// chain go on to Connect.
		return !AddToLog(info);
	}
	
	private void OnDefaultScanRFPower(object sender, EventArgs e)
	{
		if (MessageBox.Show("Are you sure to use default settings for Scan RF Power ?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
		{
			return;
		}
		
		string msg;
		if (!mInterfaceConnector.Connect(out msg))
		{
			MessageBox.Show(msg, Application.ProductName, MessageBoxButtons.OK);
			return;
		}
		
		if (mClockFactory.DefaultScanRFPower())
		{
			mClockFactory.ReadScanRFPower();
			UpdateScanRFPowerFromClockConfig();
			MessageBox.Show("Default Scan RF Power successfully updated !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		else
		{
			MessageBox.Show("Default Scan RF Power update failed !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		mInterfaceConnector.Disconnect();
	}
	
	private void OnReadBattery(object sender, EventArgs e)
	{
		string msg;
		if (!mInterfaceConnector.Connect(out msg))
		{
			MessageBox.Show(msg, Application.ProductName, MessageBoxButtons.OK);
			return;
		}
		
		if (!mClockFactory.ReadBattery())
		{
			MessageBox.Show("Read Battery failed !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		UpdateBatteryFromClockConfig();
		mInterfaceConnector.Disconnect();
	}
	
	private void OnWriteBattery(object sender, EventArgs e)
	{
		if (!AccepteVersionMismatch())
		{
			return;
		}

		string msg = "None";
		HelperControls.DisplayMsgBox(
			(!UpdateClockConfigFromBatteryControls()) ? string.Empty :
			(!mInterfaceConnector.Connect(out msg)) ? msg :  
			(!mClockFactory.WriteBattery()) ? $"{tabPageBattery.Text} update failed." :  $"{tabPageBattery.Text} successfully updated.");
		mInterfaceConnector.Disconnect();
	}
	
	private bool UpdateClockConfigFromBatteryControls()
	{
		var info = new List<string>();

		// The current config value is passed as the fallback for text that does not convert, and
		// the label text names the field in any message added to info.
		mClockFactory.clockConfig.Battery.LowVoltageThreshold = HelperControls.ConvertControlTextValue<float>(textBoxBatteryLowVoltageThreshold.Text, ref info, labelBatteryLowVoltageThreshold.Text, mClockFactory.clockConfig.Battery.LowVoltageThreshold);
		// The checkbox state is copied directly and cannot fail.
		mClockFactory.clockConfig.Battery.BattAvailable = checkBoxBatteryAvailable.Checked;
		
		return !AddToLog(info);
	}
	
	private void OnDefaultBattery(object sender, EventArgs e)
	{
		if (MessageBox.Show("Are you sure to use default settings for Battery ?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
		{
			return;
		}
		
		string msg;
		if (!mInterfaceConnector.Connect(out msg))
		{
			MessageBox.Show(msg, Application.ProductName, MessageBoxButtons.OK);
			return;
		}
		
		if (mClockFactory.DefaultBattery())
		{
			mClockFactory.ReadBattery();
			UpdateBatteryFromClockConfig();
			MessageBox.Show("Default Battery successfully updated !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		else
		{
			MessageBox.Show("Default Battery update failed !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		mInterfaceConnector.Disconnect();
	}
	
	private void OnReadLaserLockMeasurement(object sender, EventArgs e)
	{
		string msg;
		if (!mInterfaceConnector.Connect(out msg))
		{
			MessageBox.Show(msg, Application.ProductName, MessageBoxButtons.OK);
			return;
		}
		
		if (!mClockFactory.ReadLaserLockMeasurement())
		{
			MessageBox.Show("Read Laser Lock Measurement failed !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		// The controls are refreshed even after a failed read, so they show clockConfig's earlier
		// values.
		UpdateLaserLockMeasFromClockConfig();
		mInterfaceConnector.Disconnect();
	}
	
	private void OnWriteLaserLockMeasurement(object sender, EventArgs e)
	{
		if (!AccepteVersionMismatch())
		{
			return;
		}

		string msg = "None";
		HelperControls.DisplayMsgBox(
			(!UpdateClockConfigFromLaserLockMeasControls()) ? string.Empty :
			(!mInterfaceConnector.Connect(out msg)) ? msg :  
			(!mClockFactory.WriteLaserLockMeasurement()) ? $"{tabPageLaserLockMeas.Text} update failed." :  $"{tabPageLaserLockMeas.Text} successfully updated.");
		mInterfaceConnector.Disconnect();
	}
	
	private bool UpdateClockConfigFromLaserLockMeasControls()
	{
		var info = new List<string>();

		// Amplitude and Frequency share one info list, so a bad value in either field makes the
		// method return false.
		mClockFactory.clockConfig.LaserLockMeasurement.Amplitude = HelperControls.ConvertControlTextValue<float>(textBoxLaserLockMeasAmplitude.Text, ref info, labelLaserLockMeasAmplitude.Text, mClockFactory.clockConfig.LaserLockMeasurement.Amplitude);
		mClockFactory.clockConfig.LaserLockMeasurement.Frequency = HelperControls.ConvertControlTextValue<float>(textBoxLaserLockMeasFrequency.Text, ref info, labelLaserLockMeasFrequency.Text, mClockFactory.clockConfig.LaserLockMeasurement.Frequency);
		
		return !AddToLog(info);
	}
	private void OnDefaultLaserLockMeasurement(object sender, EventArgs e)
	{
		if (MessageBox.Show("Are you sure to use default settings for Laser Lock Measurement ?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
		{
			return;
		}
		
		string msg;
		if (!mInterfaceConnector.Connect(out msg))
		{
			MessageBox.Show(msg, Application.ProductName, MessageBoxButtons.OK);
			return;
		}
		
		if (mClockFactory.DefaultLaserLockMeasurement())
		{
			mClockFactory.ReadLaserLockMeasurement();
			UpdateLaserLockMeasFromClockConfig();
			MessageBox.Show("Default Laser Lock Measurement successfully updated !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		else
		{
			MessageBox.Show("Default Laser Lock Measurement update failed !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		mInterfaceConnector.Disconnect();
	}
		
	// Private methode: refresh all the parameters
	private void UpdateAllControlsFromClockConfig(bool fromXml = false)
	{
		// The same tab-by-tab progress scheme as DefaultFlashThread, with one more step for the
		// inventory tab, so the inventory is refreshed first.
		var progress = 0;
		var tabInc = 100 / customTabControlSettings.TabCount;
		UpdateProgress(ref progress, tabPageInventory.Text, "Updating {0} Controls...", tabInc); 
		UpdateInventoryFromClockConfig();
		UpdateProgress(ref progress, tabPageTorvalix.Text, "Updating {0} Controls...", tabInc); 
		// fromXml is passed only to the TORVALIX refresh. Every other tab is refreshed the same
		// way whatever the source.
		UpdateTORVALIXFromClockConfig(fromXml);
		UpdateProgress(ref progress, tabPageRs.Text, "Updating {0} Controls...", tabInc); 
		UpdateRSFromClockConfig();
		UpdateProgress(ref progress, tabPageClock.Text, "Updating {0} Controls...", tabInc); 
		UpdateClockFromClockConfig();
		UpdateProgress(ref progress, tabPageIonPump.Text, "Updating {0} Controls...", tabInc); 
		UpdateIonPumpFromClockConfig();
		UpdateProgress(ref progress, tabPageOven.Text, "Updating {0} Controls...", tabInc); 
		UpdateOvenFromClockConfig();
		UpdateProgress(ref progress, tabPageOcxo.Text, "Updating {0} Controls...", tabInc); 
		UpdateOCXOFromClockConfig();
		UpdateProgress(ref progress, tabPageDfbCommon.Text, "Updating {0} Controls...", tabInc); 
		UpdateDfbCommonFromClockConfig();
		UpdateProgress(ref progress, tabPagePdu.Text, "Updating {0} Controls...", tabInc); 
		UpdatePDUFromClockConfig();
		UpdateProgress(ref progress, tabPageDfbSpecifics.Text, "Updating {0} Controls...", tabInc); 
		UpdateDfbSpecificsFromClockConfig();
		UpdateProgress(ref progress, tabPageLockAlgorithm.Text, "Updating {0} Controls...", tabInc); 
		UpdateLockAlgorithmFromClockConfig();
		UpdateProgress(ref progress, tabPagePps.Text, "Updating {0} Controls...", tabInc); 
		UpdatePPSFromClockConfig();
		UpdateProgress(ref progress, tabPageMetu.Text, "Updating {0} Controls...", tabInc); 
		UpdateMETUFromClockConfig();
		UpdateProgress(ref progress, tabPageRfu.Text, "Updating {0} Controls...", tabInc); 
		UpdateRFUFromClockConfig();
		UpdateProgress(ref progress, tabPageSequences.Text, "Updating {0} Controls...", tabInc); 
		UpdateSequenceFromClockConfig();
		UpdateProgress(ref progress, tabPageZoneB.Text, "Updating {0} Controls...", tabInc); 
		UpdateZoneBFromClockConfig(); 
		UpdateProgress(ref progress, tabPageOpticalPower.Text, "Updating {0} Controls...", tabInc); 
		UpdateOptPwrFromClockConfig();
		UpdateProgress(ref progress, tabPageScanRFPower.Text, "Updating {0} Controls...", tabInc); 
		UpdateScanRFPowerFromClockConfig();
		UpdateProgress(ref progress, tabPageBattery.Text, "Updating {0} Controls...", tabInc); 
		UpdateBatteryFromClockConfig();
		UpdateProgress(ref progress, tabPageLaserLockMeas.Text, "Updating {0} Controls...", tabInc); 
		UpdateLaserLockMeasFromClockConfig();
		UpdateProgress(ref progress, tabPageFilters.Text, "Updating {0} Controls...", tabInc); 
		// The filters tab uses RefreshFiltersTab, which also passes the grid's current view back
		// to Filters before rebuilding the grid.
		RefreshFiltersTab();
	}

	private void UpdateInventoryFromClockConfig()
	{
		// When called from a worker thread, the method queues itself on the UI thread with
		// BeginInvoke and returns at once. The refresh then runs later and asynchronously.
		if (dataGridSysInventory.InvokeRequired)
		{
			BeginInvoke(new MethodInvoker(() =>  UpdateInventoryFromClockConfig()));
			return;
		}
		
		// The grid itself is made editable, so the per-column and per-row ReadOnly settings below
		// decide what can actually be edited.
		dataGridSysInventory.ReadOnly = false;

		var table = new DataTable("System");
		table.Columns.Add("Name", typeof(String));
		table.Columns.Add("Value", typeof(String));
		table.Columns["Name"].ReadOnly = true;
		table.Columns["Value"].ReadOnly = false;
		
		//Create a table with all System inventories. A datagrid can3t be filled with a Dictionary
		foreach (var item in mClockFactory.clockConfig.Inventories.System)
		{
			// Entries with a value are always listed. An empty entry is listed with "-" only if it
			// is writable, and empty read-only entries are left out of the table.
			if (!string.IsNullOrEmpty(item.Value))
			{
				table.Rows.Add(item.Key, item.Value);
			}
			else if (mClockFactory.clockConfig.Inventories.IsWritable(item.Key, eInventory.SYSTEM))
			{
				table.Rows.Add(item.Key, "-");
			}
		}
		
		var mDataView = new DataView(table);
		dataGridSysInventory.DataSource = mDataView;

		// The serial number is read from the same System inventory and is used only in the window
		// title.
		var sn = mClockFactory.clockConfig.Inventories.System["SerialNumber"];
		foreach (DataGridViewRow row in dataGridSysInventory.Rows)
		{
			// Rows are matched by the text in the Name cell, so only a row named exactly "ClockId"
			// is locked.
			if (row.Cells["Name"].Value.ToString().Equals("ClockId"))
			{
				//ClockID Inventory is read only. ApplyInventory writes "-" and not this readonly Inventory
				row.ReadOnly = true;
			}
		}
		Text = "Clock Config Settings for [" + mNeName + "] -SN " + sn;
	}
	
	
	private void UpdateFiltersFromClockConfig()
	{
		// Same UI-thread check as the inventory refresh: the call is re-queued with BeginInvoke
		// and this pass returns.
		if (dataGridFilter.InvokeRequired)
		{
			BeginInvoke(new MethodInvoker(() =>  UpdateFiltersFromClockConfig()));
			return;
		}
		var mDataView = new DataView(mClockFactory.clockConfig.Filters.GetFilters());
		dataGridFilter.DataSource = mDataView;
		foreach (DataGridViewColumn col in dataGridFilter.Columns)
		{
			var name = col.Name;
			switch (name)
			{
			// The Index column is given a fixed 40-pixel width and does not auto-size. All other
			// columns keep their default sizing.
			case "Index":
				col.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
				col.Width = 40;
				break;
			}
		}
		// Under 20 rows, the grid is sized to fit its rows plus the header plus 2. For example, 5
		// rows of 22 px with a 25 px header give a client height of 110 + 25 + 2 = 137. At 20 rows
		// or more, the height is capped at mFiltersTabMaxSize + 2.
		if (dataGridFilter.Rows.Count < 20)
		{
			var height = 0;
			foreach (DataGridViewRow row in dataGridFilter.Rows)
			{
				height += row.Height;
			}
			height += dataGridFilter.ColumnHeadersHeight;
			dataGridFilter.ClientSize = new Size(dataGridFilter.Width, height + 2);
		}
		else
		{
			dataGridFilter.ClientSize = new Size(dataGridFilter.Width, mFiltersTabMaxSize + 2);	
		}
	}
	
	private void dataGridFilter_SelectionChanged(object sender, EventArgs e)
	{
		// A change that leaves no row selected keeps the coefficient grid and label as they were.
		if (dataGridFilter.SelectedRows.Count == 0)
		{
			return;
		}
		
		// Only the first selected row is used, and its "Filter Name" cell chooses which
		// coefficients are loaded.
		var name = dataGridFilter.SelectedRows[0].Cells["Filter Name"].Value.ToString();
		labelFilterName.Text = string.Format("{0} filter coefficients:", name);
		
		var mDataView = new DataView(mClockFactory.clockConfig.Filters.GetCoeffiscients(name));
		dataGridFilterCoeff.DataSource = mDataView;
		
		foreach (DataGridViewColumn col in dataGridFilterCoeff.Columns)
		{
			var cname = col.Name;
			if (cname.Equals("Coeff Index"))
			{
				// The Coeff Index column is locked, because CellValueChanged relies on it to find
				// which coefficient was edited.
				col.ReadOnly = true;
			}
		}
		// Uses the same fit-or-cap sizing as the filter grid, with mFilterCoeffTabMaxSize as the
		// cap.
		if (dataGridFilterCoeff.Rows.Count < 20)
		{
			var height = 0;
			foreach (DataGridViewRow row in dataGridFilterCoeff.Rows)
			{
				height += row.Height;
			}
			height += dataGridFilterCoeff.ColumnHeadersHeight;
			dataGridFilterCoeff.ClientSize = new Size(dataGridFilterCoeff.Width, height + 2);
		}
		else
		{
			dataGridFilterCoeff.ClientSize = new Size(dataGridFilterCoeff.Width, mFilterCoeffTabMaxSize + 2);	
		}
	}
	private void dataGridFilterCoeff_CellValueChanged(object sender, DataGridViewCellEventArgs e)
	{
		var strValue = string.Empty;
		// Negative indices come from header cells, not from coefficient cells, so these events are
		// ignored.
		if (e.RowIndex < 0 )
		{
			return;
		}
		if (e.ColumnIndex < 0 )
		{
			return;
		}
		// Without a selected filter there is no name to pass to SetCoeffiscient, so the edit is
		// not applied.
		if (dataGridFilter.SelectedRows.Count == 0)
		{
			return;
		}
		var name = dataGridFilter.SelectedRows[0].Cells["Filter Name"].Value.ToString();
		// Coeff Index is 1-based. A row showing index 3 updates position 2, and values below 1 are
		// skipped. int.Parse throws if the cell does not hold an integer.
		var index = int.Parse(dataGridFilterCoeff.Rows[e.RowIndex].Cells["Coeff Index"].Value.ToString());
		if (index < 1)
		{
			return;
		}
		var coeff = dataGridFilterCoeff.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
		// On failure, strValue carries the error text, which is shown with the row number counted
		// from 1. The grid is left as edited and is not rebound.
		if (!mClockFactory.clockConfig.Filters.SetCoeffiscient(name, index - 1, coeff, out strValue))
		{
			MessageBox.Show(string.Format("Error coeff {0} : {1}", e.RowIndex + 1, strValue),
				Application.ProductName,
				MessageBoxButtons.OK, MessageBoxIcon.Error);
			return;
		}
		// After a successful set, the grid is rebound from Filters, so it shows the value as
		// Filters stored it rather than as it was typed.
		var mDataView = new DataView(mClockFactory.clockConfig.Filters.GetCoeffiscients(name));
		dataGridFilterCoeff.DataSource = mDataView;
	}
	
	private void OnDefaultFilters(object sender, EventArgs e)
	{
		// Delegates to the parameterless overload, so the button handler and any other caller
		// share one code path.
		OnDefaultFilters();
	}
	
	private void OnReadFilters(object sender, EventArgs e)
	{
		string connectionMsg =  string.Empty;
		if (!mInterfaceConnector.Connect(out connectionMsg))
		{
			MessageBox.Show(connectionMsg, Application.ProductName, MessageBoxButtons.OK);
			return;
		}
		
		if (!mClockFactory.ReadFilters())
		{
			MessageBox.Show("Read Filters failed !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		
		// The grids are refreshed even when the read failed.
		RefreshFiltersTab();
		
		mInterfaceConnector.Disconnect();
	}

	private void OnWriteFilters(object sender, EventArgs e)
	{
		if (!AccepteVersionMismatch())
		{
			return;
		}
		
		var errMsg = new List<String>();
		var strMsgFirst = "None";
		// A failed Connect gives "update failed." A false result from WriteFilters gives
		// "Partially updated.", with its messages collected in errMsg.
		var strMsg = (!mInterfaceConnector.Connect(out strMsgFirst))
			? tabPageFilters.Text + " update failed."
			: ((!mClockFactory.WriteFilters(ref errMsg) )? tabPageFilters.Text + " Partially updated." : tabPageFilters.Text + " successfully updated.");
		// The result shown depends on Connect's out text, not on strMsg. Any non-empty text,
		// whether Connect succeeded or not, is added to errMsg and logged, and "Write Filters
		// failed !" appears only if AddToLog returns true. strMsg is shown only when that text is
		// null or empty.
		if (!string.IsNullOrEmpty(strMsgFirst))
		{
			errMsg.Add(strMsgFirst);
			if (AddToLog(errMsg))
				MessageBox.Show("Write Filters failed !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		else
		{
			MessageBox.Show(strMsg, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.None);
		}
		mInterfaceConnector.Disconnect();
	}
	
	// refresh filter datagrids
	private void RefreshFiltersTab()
	{
		// The grid's current DataSource is cast back to the DataView it was bound to and passed to
		// Filters.SetFilterName before the filter grid is rebuilt from Filters.GetFilters.
		var mDataView = (DataView)dataGridFilter.DataSource;
		mClockFactory.clockConfig.Filters.SetFilterName(mDataView);
		UpdateFiltersFromClockConfig();
	}
}
}
