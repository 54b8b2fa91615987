/*
 * Handles the clock form's inventory, default-filter, settings-file and window menu actions.
 * Device actions follow one pattern: open mInterfaceConnector, call mClockFactory or
 * mCommandInterface, report through message boxes or AddToLog, then disconnect. Import reads a
 * file into mClockFactory.clockConfig and pushes it into the controls. Export does the reverse,
 * pulling the controls into clockConfig before writing. Both then compare the config's XMLVersion
 * with XMLConstants.CurrentVersion.
 */
using ClockSettings.Filters;
using Connector33xx;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace ClockSettings
{
    public partial class ClockParametersForm : Form
    {
        /// <summary>
        /// Applies default filters on the device after the user confirms. On success the filters
        /// are read back from the device before the tab is redrawn, so the grid shows what the
        /// device now holds. A failed connection returns before Disconnect is reached.
        /// </summary>
        void OnDefaultFilters()
        {
            if (MessageBox.Show("Are you sure to use default settings for all Filters ?",
                                Application.ProductName,
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            string lError;

            if (!mInterfaceConnector.Connect(out lError))
            {
                MessageBox.Show(lError, Application.ProductName, MessageBoxButtons.OK);
                return;
            }

            if (mClockFactory.DefaultFilters())
            {
                mClockFactory.ReadFilters();
                RefreshFiltersTab();
                MessageBox.Show("Default Filters successfully updated !" , Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                MessageBox.Show("Default Filters update failed !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);

            mInterfaceConnector.Disconnect();

            // Runs after disconnecting on both the success and the failure path, so the tab is
            // redrawn even when the update failed.
            RefreshFiltersTab();
        }

        /// <summary>
        /// Reads the system inventory from the device and then copies it into the form. The form is
        /// updated whether or not ReadInventory reports failures, and the result is never shown to
        /// the user.
        /// </summary>
        private void OnReadInventory(object sender, EventArgs e)
        {
            //Eqpt List Should be already fillup
            string lError = string.Empty;
            if (!mInterfaceConnector.Connect(out lError))
            {
                MessageBox.Show(lError, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            ReadInventory();
            UpdateInventoryFromClockConfig();

            mInterfaceConnector.Disconnect();
        }

        private bool ReadInventory()
        {
            bool lSomethingFailed = false;

            List<string> lErrorList = mCommandInterface.ReadInventory(eInventory.System);
            // AddToLog's result is treated as "something failed", so any logged error makes the
            // method return false.
            lSomethingFailed = AddToLog(lErrorList);

            return !lSomethingFailed;
        }

        /// <summary>
        /// Returns at once if the user rejects the version mismatch prompt. The wait cursor is set
        /// before connecting and reset only at the very end.
        /// </summary>
        private void OnWriteInventory(object sender, EventArgs e)
        {
            if (!AccepteVersionMismatch())
                return;

            List<string> lErrorList = new List<string>();

            this.Cursor = Cursors.WaitCursor;

            // Connect must assign this out value, so the initial text is always replaced before it
            // is read.
            string lError = "None";
            string lSucessMessage;

            if (!mInterfaceConnector.Connect(out lError))
                lSucessMessage = tabPageInventory.Text + " update failed.";
            else if (!WriteInventory(ref lErrorList))
                lSucessMessage = tabPageInventory.Text + " update failed.";
            else
                lSucessMessage = tabPageInventory.Text+ " successfully updated.";


            // The branch depends only on the text Connect left in lError. Any text sends the
            // collected write errors plus that text to the log, and the failure box appears only
            // when AddToLog reports a failure. Empty text shows lSucessMessage, which can still be
            // the failure text chosen above.
            if (!string.IsNullOrEmpty(lError))
            {
                lErrorList.Add(lError);
                if (AddToLog(lErrorList))
                    MessageBox.Show("Write Invetory failed !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show(lSucessMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.None);
            }

            // Runs on every path, including when Connect failed.
            mInterfaceConnector.Disconnect();

            this.Cursor = Cursors.Default;
        }

        private bool WriteInventory(ref List<string> rErrorList)
        {
            // Outside CYMETRA mode nothing is written and the write counts as successful.
            if (!mIsInCYMETRA)
                return true;

            bool lSomethingFailed = false;

            // The device call adds its messages to the caller's list through the ref parameter, so
            // OnWriteInventory can log them together with the connection message.
            if (!mCommandInterface.WriteInventory(eInventory.System, ref rErrorList))
                lSomethingFailed = true;

            return !lSomethingFailed;
        }

        /// <summary>
        /// Fires after a grid cell edit. The row's Name cell gives the inventory key and the edited
        /// cell gives the new value, which is stored in the Inventory33xxDataBase entry for
        /// mNeName. Both cells must be non-null or ToString throws. Any returned messages are shown
        /// in a single box.
        /// </summary>
        void dataGridSysInventory_ValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            int lNameIndex = dataGridSysInventory.Columns["Name"].Index;
            string lValue = dataGridSysInventory.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
            string lName = dataGridSysInventory.Rows[e.RowIndex].Cells[lNameIndex].Value.ToString();

            List<string> lErrorList = new List<string>();
            Inventory33xxDataBase.Instance[mNeName].SetInventory(lName, lValue, eInventory.System, ref lErrorList);
            HelperControls.DisplayMsgBox(lErrorList, System.Windows.Forms.MessageBoxIcon.Information);
        }

        /// <summary>
        /// Removes the "NA" entry when the list is opened, so it cannot be picked. The Contains
        /// check keeps later openings harmless once it is gone.
        /// </summary>
        void comboBoxEquipmentType_DropDown(object sender, EventArgs e)
        {
            if (comboBoxEquipmentType.Items.Contains("NA"))
                comboBoxEquipmentType.Items.Remove("NA");
        }

        /// <summary>
        /// Shows the shared debug log window and raises it above other windows.
        /// </summary>
        void showLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmDebugLog.Instance.Show();
            frmDebugLog.Instance.BringToFront();
        }

        private void importStripMenuItem_Click(object sender, EventArgs e)
        {
            string lFileName = string.Empty;

            // The dialog only picks a path and is disposed before the file is read.
            using (OpenFileDialog lOpenFileDialog = new OpenFileDialog())
            {
                lOpenFileDialog.CheckFileExists = true;
                lOpenFileDialog.CheckPathExists = true;
                lOpenFileDialog.DefaultExt = "torvalix";
                lOpenFileDialog.Filter = "torvalix files (*.torvalix)|*.torvalix";
                lOpenFileDialog.FilterIndex = 0;
                lOpenFileDialog.FileName = "FlashClockConfig.torvalix";
                lOpenFileDialog.Multiselect = false;

                if (lOpenFileDialog.ShowDialog() != DialogResult.OK)
                    return;

                lFileName = lOpenFileDialog.FileName;
            }

            string lErrorMessage = string.Empty;

            // Only .torvalix files are handled; any other extension returns without a message.
            if (Path.GetExtension(lFileName).ToUpper() == ".TORVALIX")
            {
                ClockFileManager lClockFileManager = new ClockFileManager(mClockFactory.clockConfig, lFileName);

                if (lClockFileManager.Read(true))
                {
                    // The controls are refreshed from clockConfig before the version comparison,
                    // so a file with another version still appears in the form. Only the message
                    // that follows differs.
                    UpdateAllControlsFromClockConfig(true);
                    if(mClockFactory.clockConfig.APPInfo.XMLVersion == XMLConstants.CurrentVersion)
                    {
                        MessageBox.Show("Settings file successfully read", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        UpdateProgress(0,
                        String.Format("Clock Settings read from file {0} !", Path.GetFileName(lFileName)));
                    }
                    else
                    {
                        lErrorMessage = "Version mismatch. You are using  CYMETRA " + XMLConstants.CurrentVersion.ToString("0.00") + " to read a file writen with " + mClockFactory.clockConfig.APPInfo.StrXMLVersion + " version. Please choose the corresponding CYMETRA";
                        MessageBox.Show(lErrorMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    
                }
                else
                {
                    // On failure the manager's Error text goes to the debug log with the current
                    // stack trace, then to the user, and the progress line records the failed file
                    // name.
                    lErrorMessage = Environment.NewLine + lClockFileManager.Error;
                    frmDebugLog.Instance.AddLog(DateTime.Now,"Loading dat File " + lErrorMessage , Environment.StackTrace);
                    lErrorMessage = "Error when loading data file !" + lErrorMessage;
                    MessageBox.Show(lErrorMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    UpdateProgress(0,
                    String.Format("Clock Settings from file {0} failed !", Path.GetFileName(lFileName)));                   
                }
            }
        }

        /// <summary>
        /// Exports the form's settings to a file chosen by the user.
        /// </summary>
        private void exportStripMenuItem_Click(object sender, EventArgs e)
        {
            string lErrorMessage = string.Empty;

            try
            {
                // The controls must convert cleanly into clockConfig before any dialog opens, so
                // invalid pages stop the export without asking for a path.
                if (UpdateClockConfigFromAllControls())
                {
                    string lFileName = string.Empty;

                    using (var saveFileDialog = new SaveFileDialog())
                    {
                        saveFileDialog.AddExtension = true;
                        saveFileDialog.DefaultExt = "torvalix";
                        saveFileDialog.FileName = "FlashClockConfig.torvalix";
                        saveFileDialog.Filter = "Torvalix files (*.torvalix)|*.torvalix";
                        saveFileDialog.FilterIndex = 0;
                        saveFileDialog.OverwritePrompt = true;
                        saveFileDialog.RestoreDirectory = true;

                        if (saveFileDialog.ShowDialog() != DialogResult.OK)
                            return;

                        lFileName = saveFileDialog.FileName;
                    }

                    var lClockFileManager = new ClockFileManager(mClockFactory.clockConfig, lFileName);

                    // A version mismatch is reported only after a successful write and does not
                    // undo it. The success box follows the mismatch warning either way.
                    if (lClockFileManager.Write(true))
                    {
                        if (mClockFactory.clockConfig.APPInfo.XMLVersion != XMLConstants.CurrentVersion)
                        {
                            lErrorMessage = "Version mismatch. You are using  CYMETRA version " + XMLConstants.CurrentVersion.ToString("0.00") +
                                " to write a file compatible with the version " + mClockFactory.clockConfig.APPInfo.StrXMLVersion + ". The customer will not be able to import this file unless CYMETRA is updated.";

                            MessageBox.Show(lErrorMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        MessageBox.Show(" Clock settings succesfully archived");
                    }
                    else
                    {
                        MessageBox.Show("Saving torvalix File: " + lClockFileManager.Error, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                    MessageBox.Show("Cannot write data. Some pages are empty or data are not in expected format." +
                        " For more details, see Debug  Log", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Exceptions from the control update, the dialog or the write all end in this one
                // error box.
                MessageBox.Show("Saving TORVALIX File: " + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void customTabControlSettings_Selected(object sender, TabControlEventArgs e)
        {
            //Force refresh because tab page is not displayed from updating control from controller;
            customTabControlSettings.SelectedTab.Refresh();
        }

        /// <summary>
        /// A new staging form is built from the system inventory's "ClockId" value only when none
        /// exists or the previous one has been disposed. Otherwise the existing window is brought
        /// back to normal size and raised.
        /// </summary>
        void StagingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (frmStaging == null || frmStaging.IsDisposed)
            {
                string lNEName = mClockFactory.clockConfig.Inventories.System["ClockId"];
                frmStaging = new EditStagingForm(mCommandInterface, lNEName);
            }

            frmStaging.WindowState = FormWindowState.Normal;
            frmStaging.BringToFront(); //Bring the window to front as it was already opened
            frmStaging.Show();
        }

        /// <summary>
        /// Disposes the component container only on explicit disposal, then lets the base Form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
