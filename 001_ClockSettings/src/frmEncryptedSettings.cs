/*
 * Shows a clock's system inventory and lets the user back up its settings to a .torvalix file, or
 * write settings from such a file back to the clock. On load the form connects, reads the
 * inventory, fills the grid and disconnects. Export connects and runs ReadAll on the shared
 * BackgroundWorker, which reads each settings group through the factory and saves the file. Import
 * loads a file into the same factory config and enables Configure only when the file's serial
 * number and XML version match; Configure then runs WriteAll on the worker. Each run wires its
 * handlers before starting, and its completion handler removes them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Connector33xx;

namespace ClockSettings
{
  public partial class frmEncryptedSettings : Form
  {
    /// <summary>
    /// The connector is opened on load and before an export or a configure, and closed again once each background
    /// read or write finishes.
    /// </summary>
    private DeviceConnector mInterfaceConnector;
    /// <summary>
    /// Built on the same connector and element name as the factory, and used only to read the
    /// inventory.
    /// </summary>
    private CommandInterface mCommandInterface;
    /// <summary>
    /// Holds the clock configuration that reads fill, that file import overwrites, and that writes
    /// send back to the clock.
    /// </summary>
    private Factory mClockFactory;
    /// <summary>
    /// Serial number read from the clock. While it is empty, Import can never enable Configure,
    /// because the match check at the import step requires a non-empty value.
    /// </summary>
    private string mSerialNumber = string.Empty;

    /// <summary>
    /// A single worker shared by Export and Configure. Both handlers return early while it is busy,
    /// so only one read or write job runs at a time.
    /// </summary>
    private readonly BackgroundWorker _bw = new BackgroundWorker();

    /// <summary>
    /// Both the command interface and the factory wrap the connector passed in here, so every
    /// device call in this form goes through the same connection.
    /// </summary>
    public frmEncryptedSettings(DeviceConnector connector, string elementName)
    {
      InitializeComponent();

      mInterfaceConnector = connector;
      mCommandInterface = new CommandInterface(mInterfaceConnector, elementName);

      // Only direct children of the form are recolored, which covers all buttons because each one
      // is added straight to Controls.
      BackColor = Color.FromArgb(0x9C, 0xBA, 0xCE);
      foreach (var item in Controls)
      {
        if (item is Button)
        {
          (item as Button).BackColor = Color.FromArgb(0x78, 0x9C, 0xB0);
          (item as Button).ForeColor = Color.White;
        }
      }
      // The factory pairs a parameter reader/writer on this connector with a ClockConfig keyed by
      // the element name.
      mClockFactory = new Factory(new ParamReadWrite(connector), new ClockConfig(elementName));
    }

    private void frmEncryptedSettings_Load(object sender, EventArgs e)
    {
      string error = string.Empty;
      // If the connection fails, the inventory is not read, mSerialNumber stays empty, and the
      // grid stays unbound.
      if (!mInterfaceConnector.Connect(out error))
      {
        MessageBox.Show(error, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return;
      }
      // Reading is done while connected, and the connection is then released so that the
      // background jobs can open it again.
      ReadInventory();
      mInterfaceConnector.Disconnect();

    }
    /// <summary>
    /// Called both from Load on the UI thread and from ReadAll on the worker thread. It refreshes
    /// mSerialNumber from the factory's system inventory before rebuilding the grid.
    /// </summary>
    private void ReadInventory()
    {
      mCommandInterface.ReadInventory(eInventory.IP54);

      mSerialNumber = mClockFactory.clockConfig.Inventories.System["SerialNumber"];

      //Update Datagrid for Sys Inventory
      UpdateInventoryFromClockConfig();
    }

    /// <summary>
    /// Rebuilds the grid from scratch each time, using a fresh two-column read-only table wrapped
    /// in a DataView.
    /// </summary>
    private void UpdateInventoryFromClockConfig()
    {
      // When called from ReadAll on the worker thread, the rebuild is posted to the UI thread and
      // this call returns at once, so the worker does not wait for the grid.
      if (dataGridSysInventory.InvokeRequired)
      {
        this.BeginInvoke( new MethodInvoker(() => UpdateInventoryFromClockConfig()));
        return;
      }

      var tableSys = new DataTable("System");
      tableSys.Columns.Add("Name", typeof(string));
      tableSys.Columns.Add("Value", typeof(string));

      tableSys.Columns["Name"].ReadOnly = true;
      tableSys.Columns["Value"].ReadOnly = true;

      foreach (var item in mClockFactory.clockConfig.Inventories.System)
      {
        // Entries with a value are shown as they are. An empty entry is shown as "-" only if it is
        // writable for IP54; otherwise it is left out of the grid.
        if (!string.IsNullOrEmpty(item.Value))
        {
          tableSys.Rows.Add(item.Key, item.Value);
        }
        else
        {
          if(mClockFactory.clockConfig.Inventories.IsWritable(item.Key, eInventory.IP54))
            tableSys.Rows.Add(item.Key,"-");
        }
      }

      DataView sysView = new DataView(tableSys);
      
      dataGridSysInventory.DataSource = (sysView);

    }

    private void btnLoad_Click(object sender, EventArgs e)
    {
      var fileName = string.Empty;
      // Configure is disabled before the dialog opens, so a cancelled or failed import leaves it
      // disabled until a file passes every check.
      btnConfigure.Enabled = false;
      using (var openFileDialog = new OpenFileDialog())
      {
        openFileDialog.CheckFileExists = true;
        openFileDialog.CheckPathExists = true;
        openFileDialog.DefaultExt = "torvalix";
        openFileDialog.Filter = "torvalix files (*.torvalix)|*.torvalix";
        openFileDialog.FilterIndex = 0;
        openFileDialog.FileName = "FlashClockConfig.torvalix";
        openFileDialog.Multiselect = false;

        if (openFileDialog.ShowDialog() != DialogResult.OK)
          return;

        fileName = openFileDialog.FileName;
      }
      var error = string.Empty;

      // The extension is upper-cased before the comparison, so "x.torvalix" and "x.TORVALIX" are
      // both accepted. Any other extension does nothing and shows no message.
      var ext = Path.GetExtension(fileName).ToUpper();
      if (ext == ".TORVALIX")
      {
        var file = new ClockFileManager(mClockFactory.clockConfig, fileName);

        // The file is read into the factory's config, so the serial number checked below comes
        // from the file, not from the clock.
        var dataLoaded = file.Read(true);
        if (dataLoaded)
        {
          string serialinFile = mClockFactory.clockConfig.Inventories.System["SerialNumber"];
          // The serial number captured from the clock must be non-empty and exactly equal to the
          // file's, because Equals here is case-sensitive.
          if ((mSerialNumber.Length > 0) && (mSerialNumber.Equals(serialinFile)))
          {

            // The version must equal XMLConstants.CurrentVersion exactly; a file that is older or
            // newer is rejected in the same way.
            if(mClockFactory.clockConfig.APPInfo.XMLVersion == XMLConstants.CurrentVersion)
            {
              btnConfigure.Enabled = true;
              MessageBox.Show("Settings file read successfully", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
              btnConfigure.Enabled = false;
              error = "Mismatch between the file version (" + mClockFactory.clockConfig.APPInfo.StrXMLVersion + ") and current CYMETRA compatible version (" + XMLConstants.CurrentVersion.ToString("0.00") + "). The CYMETRA have to be updated";
              MessageBox.Show(error, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
              return;
            }
          }
          else
          {
            btnConfigure.Enabled = false;
            frmDebugLog.Instance.AddLog(DateTime.Now, "Loading dat File " + error, Environment.StackTrace);
            error = "Identity mismatch. Please Check Serial numbers";
            MessageBox.Show(error, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
          }
        }
        else
        {
          btnConfigure.Enabled = false;
          error = Environment.NewLine + file.Error;
          frmDebugLog.Instance.AddLog(DateTime.Now, "Loading dat File " + error, Environment.StackTrace);
          error = "Error when loading data file !" + error;
          MessageBox.Show(error, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
      }
    }

    private void btnExport_Click(object sender, EventArgs e)
    {
      // This guard stops a second job from starting while a read or write is still running on the
      // shared worker.
      if (_bw.IsBusy)
        return;

      var fileName = string.Empty;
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

        fileName = saveFileDialog.FileName;
      }

      var error = string.Empty;
      // The connection is left open here. ReadAll disconnects after the reads finish.
      if (!mInterfaceConnector.Connect(out error, false))
      {
        MessageBox.Show(error, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        return;
      }
      btnConfigure.Enabled = false;

      // Handlers are attached for this run only. LoadFlashCompleted detaches them, so the next run
      // does not fire both the read and the write handlers.
      _bw.WorkerReportsProgress = true;
      //BACKUP PROCEDURE
      _bw.DoWork += new DoWorkEventHandler(ReadAll);
      _bw.ProgressChanged += new ProgressChangedEventHandler(OnWorkProgress);
      _bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(LoadFlashCompleted);
      // The chosen path is passed as the argument and read back in ReadAll from
      // doWorkEventArgs.Argument.
      _bw.RunWorkerAsync(fileName);

      progressBar1.Value = 0;
    }

    private void OnWorkProgress(object sender, ProgressChangedEventArgs e)
    {
      // ProgressBar.Value throws outside 0 to 100. Normal runs peak at 95: step 20 of 21 in
      // ReadAll and in WriteAll.
      if (e.ProgressPercentage <= 100)
        progressBar1.Value = e.ProgressPercentage;
    }

    /// <summary>
    /// Runs on the worker thread. Reads are chained with &amp;&amp;, so after the first group that
    /// fails, every later read is skipped. Progress is still reported at each step, and allRead
    /// ends up false.
    /// </summary>
    private void ReadAll(object sender, DoWorkEventArgs doWorkEventArgs)
    {
      doWorkEventArgs.Result = "OK";
      try
      {
        var numSteps = 21;
        var step = 0;
        ReadInventory();
        // Integer division maps step to a percentage. For example, step 1 gives 100/21 = 4, step
        // 10 gives 1000/21 = 47, and step 20 gives 2000/21 = 95.
        _bw.ReportProgress((step++ * 100) / numSteps);
        var readThroughTorvalix = mClockFactory.ReadTORVALIX();
        _bw.ReportProgress((step++ * 100) / numSteps);
        
        // ReadRS runs only if ReadTORVALIX returned true. Each later line follows the same
        // short-circuit rule.
        var readThroughRs= readThroughTorvalix && mClockFactory.ReadRS();
        _bw.ReportProgress((step++ * 100) / numSteps);
        
        var readThroughClock = readThroughRs && mClockFactory.ReadClock();
        _bw.ReportProgress((step++ * 100) / numSteps);
        
        var readThroughIonPump = readThroughClock && mClockFactory.ReadIonPump();
        _bw.ReportProgress((step++ * 100) / numSteps);
        
        var readThroughOven = readThroughIonPump && mClockFactory.ReadOven();
        _bw.ReportProgress((step++ * 100) / numSteps);
        
        var readThroughOcxo = readThroughOven && mClockFactory.ReadOCXO();
        _bw.ReportProgress((step++ * 100) / numSteps);
        
        var readThroughDfbCommon = readThroughOcxo && mClockFactory.ReadDfbCommon();
        _bw.ReportProgress((step++ * 100) / numSteps);
        
        var readThroughPdu = readThroughDfbCommon && mClockFactory.ReadPDU();
        _bw.ReportProgress((step++ * 100) / numSteps);
        
        var readThroughDfbSpecifics = readThroughPdu && mClockFactory.ReadDfbSpecifics();
        _bw.ReportProgress((step++ * 100) / numSteps);
        
        var readThroughLockAlgorithm = readThroughDfbSpecifics && mClockFactory.ReadLockAlgorithm();
        _bw.ReportProgress((step++ * 100) / numSteps);
        
        var readThroughPps = readThroughLockAlgorithm && mClockFactory.ReadPPS();
        _bw.ReportProgress((step++ * 100) / numSteps);

        var readThroughMetu = readThroughPps && mClockFactory.ReadMETU();
        _bw.ReportProgress((step++ * 100) / numSteps);

        var readThroughRfu = readThroughMetu && mClockFactory.ReadRFU();
        _bw.ReportProgress((step++ * 100) / numSteps);
        
        var readThroughSequence = readThroughRfu && mClockFactory.ReadSequence();
        _bw.ReportProgress((step++ * 100) / numSteps);
        
        var readThroughZoneB = readThroughSequence && mClockFactory.ReadZoneB();
        _bw.ReportProgress((step++ * 100) / numSteps);

        var readThroughOpticalPower = readThroughZoneB && mClockFactory.ReadOpticalPower();
        _bw.ReportProgress((step++ * 100) / numSteps);
        
        // Two reads share this one progress step. ReadBattery runs only if ReadScanRFPower
        // succeeded.
        var readThroughBattery = readThroughOpticalPower && mClockFactory.ReadScanRFPower() && mClockFactory.ReadBattery();
        _bw.ReportProgress((step++ * 100) / numSteps);
        
        var readThroughLaserLockMeasurement = readThroughBattery && mClockFactory.ReadLaserLockMeasurement();
        _bw.ReportProgress((step++ * 100) / numSteps);
        
        var allRead = readThroughLaserLockMeasurement && mClockFactory.ReadFilters();
        _bw.ReportProgress((step++ * 100) / numSteps);

        // The connection is released before the file is written, because saving the archive needs
        // only the config in memory.
        mInterfaceConnector.Disconnect();

        if (allRead)
        {
          //SAVE ARCHIVE FILE
          var filePath = doWorkEventArgs.Argument as string;
          var file = new ClockFileManager(mClockFactory.clockConfig, filePath);
          var fileWritten = file.Write(true);
          // This report is step 21, which gives 2100/21 = 100.
          _bw.ReportProgress((step++ * 100) / numSteps);
          if (fileWritten)
          {
            doWorkEventArgs.Result = "OK";
          }
          else
          {
            doWorkEventArgs.Result = "Failed to save clock settings file " + file.Error;
          }
        }
        else
        {
          doWorkEventArgs.Result = "Reading clock settings failed";
        }
      }
      catch (Exception e)
      {
        // Any exception ends the job with a message in Result and sets the bar to 100. A failure
        // before this point still leaves a non-"OK" string in Result.
        doWorkEventArgs.Result = "Reading clock settings: " + e.Message;
        _bw.ReportProgress(100);
      }
    }

    /// <summary>
    /// Runs on the UI thread. It first removes the three handlers that btnExport_Click attached, so
    /// the shared worker is clean for the next job.
    /// </summary>
    private void LoadFlashCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      //BACKUP PROCEDURE
      _bw.DoWork -= new DoWorkEventHandler(ReadAll);
      _bw.ProgressChanged -= new ProgressChangedEventHandler(OnWorkProgress);
      _bw.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(LoadFlashCompleted);

      // A null Result counts as success. Any other string shows the same generic message, without
      // the specific text stored in Result.
      if (((e.Result != null ? (string)e.Result : "OK") == "OK"))
        MessageBox.Show("Configuration settings succesfully archived");
      else
        MessageBox.Show("Cannot write data. Some pages are empty or data are not in expected format.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information); 
      
      progressBar1.Value = 0;
    }

    /// <summary>
    /// Asks for confirmation, then connects and starts WriteAll. The connection is left open for
    /// the worker to close.
    /// </summary>
    private void btnConfigure_Click(object sender, EventArgs e)
    {
      if (_bw.IsBusy)
        return;

      if (MessageBox.Show("You are about to modify the clock settings. This operation may affect the clock behavior and should be authorized by TORVALIX customer support!" + Environment.NewLine +
                        "Once started, the operation could not be aborted. " + Environment.NewLine +
                        "Continue?",
                        "              RISKY OPERATION ", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
      {
        var error = string.Empty;
        // The connection stays open for WriteAll, which closes it after the writes.
        if (!mInterfaceConnector.Connect(out error, false))
        {
          MessageBox.Show(error, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
          return;
        }
        // These handlers are attached as method groups and removed in WriteFlashCompleted with new
        // delegates. That works because delegates on the same target and method compare equal.
        _bw.WorkerReportsProgress = true;
        _bw.DoWork += WriteAll;
        _bw.ProgressChanged += OnWorkProgress;
        _bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(WriteFlashCompleted);
        _bw.RunWorkerAsync();

        progressBar1.Value = 0;
      }
    }

    /// <summary>
    /// Unlike ReadAll, every write is tried whatever earlier writes returned. Each failure adds a
    /// message to msgs, and the result is "OK" only if no message was collected.
    /// </summary>
    private void WriteAll(object sender, DoWorkEventArgs doWorkEventArgs)
    {
      doWorkEventArgs.Result = "OK";
      try
      {
          var numSteps = 21;
          var step = 0;
          // This list is passed by ref to WriteFilters, which can add its own entries besides the
          // one added here on failure.
          var msgs = new List<string>();
          var sfail = " Failed";
          
          // Progress is reported before each write, so the 21 reports cover steps 0 to 20.
          _bw.ReportProgress((step++ * 100) / numSteps);
          if (!mClockFactory.WriteTORVALIX())
          {
            msgs.Add("Write TORVALIX" + sfail);
          }
          _bw.ReportProgress((step++ * 100) / numSteps);
          
          if (!mClockFactory.WriteRS())
          {
            msgs.Add("Write RS" + sfail);
          }
          _bw.ReportProgress((step++ * 100) / numSteps);
          
          if (!mClockFactory.WriteClock())
          {
            msgs.Add("Write CLOCK" + sfail);
          }
          _bw.ReportProgress((step++ * 100) / numSteps);
          
          if (!mClockFactory.WriteIonPump())
          {
            msgs.Add("Write Ion pump" + sfail);
          }
          _bw.ReportProgress((step++ * 100) / numSteps);
          if (!mClockFactory.WriteOven())
          {
            msgs.Add("Write Oven" + sfail);
          }
          _bw.ReportProgress((step++ * 100) / numSteps);
          if (!mClockFactory.WriteOCXO())
          {
            msgs.Add("Write OCXO" + sfail);
          }
          _bw.ReportProgress((step++ * 100) / numSteps);
          if (!mClockFactory.WriteDfbCommon())
          {
            msgs.Add("Write DBF" + sfail);
          }
          _bw.ReportProgress((step++ * 100) / numSteps);

          if (!mClockFactory.WritePDU())
          {
            msgs.Add("Write PDU" + sfail);
          }
          _bw.ReportProgress((step++ * 100) / numSteps);
          if (!mClockFactory.WriteDfbSpecifics())
          {
            msgs.Add("Write DFB" + sfail);
          }
          _bw.ReportProgress((step++ * 100) / numSteps);

          if (!mClockFactory.WriteLockAlgorithm())
          {
            msgs.Add("Write Algorithm" + sfail);
          }
          _bw.ReportProgress((step++ * 100) / numSteps);
          
          if (!mClockFactory.WritePPS())
          {
            msgs.Add("Write PPS" + sfail);
          }
          _bw.ReportProgress((step++ * 100) / numSteps);

          if (!mClockFactory.WriteMETU())
          {
            msgs.Add("Write METU" + sfail);
          }
          _bw.ReportProgress((step++ * 100) / numSteps);
          
          if (!mClockFactory.WriteRFU())
          {
            msgs.Add("Write RFU" + sfail);
          }

          _bw.ReportProgress((step++ * 100) / numSteps);
          
          if (!mClockFactory.WriteSequence())
          {
            msgs.Add("Write Sequence" + sfail);
          }
          _bw.ReportProgress((step++ * 100) / numSteps);
          if (!mClockFactory.WriteZoneB())
          {
            msgs.Add("Write ZoneB" + sfail);
          }
          _bw.ReportProgress((step++ * 100) / numSteps);
          if (!mClockFactory.WriteOpticalPower())
          {
            msgs.Add("Write OPtical Power" + sfail);
          }
          _bw.ReportProgress((step++ * 100) / numSteps);
          if (!mClockFactory.WriteScanRFPower())
          {
            msgs.Add("Write RF Power" + sfail);
          }
          _bw.ReportProgress((step++ * 100) / numSteps);
          if (!mClockFactory.WriteBattery())
          {
            msgs.Add("Write Battery" + sfail);
          }
          _bw.ReportProgress((step++ * 100) / numSteps);
          if (!mClockFactory.WriteLaserLockMeasurement())
          {
            msgs.Add("Write Laser Lock" + sfail);
          }
          _bw.ReportProgress((step++ * 100) / numSteps);
          if (!mClockFactory.WriteFilters(ref msgs))
          {
            msgs.Add("Write Filéter" + sfail);
          }
          _bw.ReportProgress((step++ * 100) / numSteps);

        mInterfaceConnector.Disconnect();


        // If two writes failed, for example RS and PDU, the result becomes "Write RS Failed" +
        // NewLine + "- Write PDU Failed".
        if (msgs.Count == 0)
        {
          doWorkEventArgs.Result = "OK";
        }
        else
        {
          doWorkEventArgs.Result = string.Join(Environment.NewLine + "- ", msgs.ToArray());
        }
      }
      catch (Exception e)
      {
        doWorkEventArgs.Result = "Writing clock settings: " + e.Message;
        _bw.ReportProgress(100);
      }
    }

    /// <summary>
    /// Runs on the UI thread. It detaches the write handlers attached in btnConfigure_Click before
    /// reporting the outcome.
    /// </summary>
    private void WriteFlashCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      //BACKUP PROCEDURE
      _bw.DoWork -= new DoWorkEventHandler(WriteAll);
      _bw.ProgressChanged -= new ProgressChangedEventHandler(OnWorkProgress);
      _bw.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(WriteFlashCompleted);

      // As with export, a null Result counts as success, and the collected failure list is not
      // shown to the user.
      if (((e.Result != null ? (string)e.Result : "OK") == "OK"))
        MessageBox.Show("Configuration settings succesfully updated");
      else
        MessageBox.Show("There are some value not updated", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);

      progressBar1.Value = 0;
    }
  }
}
