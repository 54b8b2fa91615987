/*
 * Dialog that writes a firmware file into connected equipment through a processor-specific
 * ICMDownload, which it registers with the equipment's communication object. One constructor
 * serves interactive use, where the user picks a file and presses the button. The other runs
 * unattended: it starts the download from a timer after load, reports the result through
 * Environment.ExitCode and closes the form. OnDownload starts OnDownloadThread as a worker and
 * blocks until the worker has read its parameters; the worker activates download mode and runs the
 * downloader, which reports back through UpdateDownloadStatus. Every UI change from the worker,
 * timer or callback goes through a BeginInvoke delegate, and EndDownload leaves download mode, may
 * restart polling and re-enables the controls.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CYMETRA;

namespace Download
{
  public class DownloadForm : AdvForm
  {
    /// <summary>
    /// Thread-pool timer created per download in OnDownloadThread; it refreshes
    /// percentOfFirmwareDownload every second and is disposed when StartDownload returns or when
    /// the form is disposed.
    /// </summary>
    private System.Threading.Timer timerDwnldSpeed ;

    private System.ComponentModel.IContainer components;
    private ICMClientBase parent = null;
    /// <summary>
    /// Reset by OnDownload before each run and set by the worker once it has copied its parameters;
    /// the UI thread waits on it.
    /// </summary>
    private AutoResetEvent downloadStarted = new AutoResetEvent(false);
    /// <summary>
    /// Reset at each start and set at the end of EndDownload.
    /// </summary>
    private AutoResetEvent downloadStopped = new AutoResetEvent(false);
    private AutoResetEvent stopDownload = new AutoResetEvent(false);
    private Button buttonSelectFile;
    private Label labelFilePath;
    private ProgressBar progressBar;
    private Button buttonDownload;
    private Label labelStatus;
    private Label labelPercent;

    private ICommonMib mib;
    private ICMDownload download = null;

    /// <summary>
    /// Zero means no forced rate, in which case OnDownload falls back to 9600 bauds.
    /// </summary>
    private eBaudRate forcedBaudRate;

    private Thread downloadThread = null;
    private bool isDownloading;
    /// <summary>
    /// The delegate fields below let UpdateStatus, EnableDownload, UpdateProgressBar, QuitIfNeeded
    /// and DisplayMessage re-post themselves to the UI thread when called from another thread.
    /// </summary>
    delegate void DelUpdateStatus(string state);
    DelUpdateStatus dState;
    delegate void DelEnableDownload(bool enable);
    DelEnableDownload dEnableDownload;
    delegate void DelUpdateProgressBar(int percent);
    DelUpdateProgressBar dUpdateProgress;

    delegate void DelQuitIfNeeded(eExitCode exitCode);
    DelQuitIfNeeded dQuitIfNeeded;
    DelDisplayMessage dDisplayMessage;
    
    
    private string fileToDownload;
    /// <summary>
    /// True only in unattended mode: QuitIfNeeded then closes the form, and EndDownload does not
    /// restart polling.
    /// </summary>
    private bool MustQuitAfterDownload;
    private System.Windows.Forms.Timer timerAutoStart;
    private NGGroup ngGroup1;
    /// <summary>
    /// Set by the unattended constructor and cleared there if the file cannot be loaded; OnLoad
    /// reads it to arm timerAutoStart.
    /// </summary>
    private bool NeedStartDownload;
    /// <summary>
    /// Written from the timer thread and from the download callback; it holds a whole percent of
    /// firmware bytes sent, appended to status messages.
    /// </summary>
    private int percentOfFirmwareDownload;
    private StatusStrip statusStrip;
    /// <summary>
    /// Last step reported by the downloader, so that a step change triggers one immediate percent
    /// refresh.
    /// </summary>
    private eDownloadStep  lastDownloadStep;
    private CheckBox checkDontChangeBaudRate;

    /// <summary>
    /// Interactive constructor: no file is chosen yet, so the download button stays disabled until
    /// OnSelectFile opens a file.
    /// </summary>
    public DownloadForm(ICMClientBase parent, ICommonMib actualMib)
      : base(DebugLog.Instance[parent.EquipmentName])
    {
      InitializeComponent();
      mib = actualMib;
      dDisplayMessage = null;

      lastDownloadStep = eDownloadStep.eNone;
      isDownloading = false;
      forcedBaudRate = 0;
      labelFilePath.Text = "-";
      MustQuitAfterDownload = false;
      NeedStartDownload = false;
      dQuitIfNeeded = new DelQuitIfNeeded(QuitIfNeeded);
      statusStrip.Items.Add("Ready");
      statusStrip.BackColor = Color.FromArgb(180, 197, 207);

      // UpdateWithProcessorType runs after Init and assigns Text outright, so its title replaces
      // the one Init appended.
      Init(parent);
      UpdateWithProcessorType(mib);

    }

    /// <summary>
    /// Prepares the download ccommunication and UI from the actual processor type
    /// </summary>
    /// <param name="mib"></param>
    public void UpdateWithProcessorType(ICommonMib mib)
    {
      // Picks the downloader from the processor type, registers it with the comm object and shows
      // the fixed-baud checkbox only for H8_2368; unknown types fall to the default case and get
      // DownloadH8.
      this.mib = mib;
      switch (mib.ProcessorType)
      {
        case eProcessorType.STAR256:
          download = new DownloadSTAR(debugLog);
          mib.GetComm().SetDownload(download);
          checkDontChangeBaudRate.Visible = false;
          checkDontChangeBaudRate.Checked = false;
          break;
        case eProcessorType.H8_2368:
          download = new DownloadH8_2368(mib, debugLog);
          mib.GetComm().SetDownload(download);
          checkDontChangeBaudRate.Visible = true;
          checkDontChangeBaudRate.Checked = false;
          break;
        case eProcessorType.H8:
        default:
          download = new DownloadH8(debugLog);
          mib.GetComm().SetDownload(download);
          checkDontChangeBaudRate.Visible = false;
          checkDontChangeBaudRate.Checked = false;
          break;
        case eProcessorType._32323XB:
          download = new Download323XB(mib, debugLog);
          mib.GetComm().SetDownload(download);
          checkDontChangeBaudRate.Visible = false;
          checkDontChangeBaudRate.Checked = false;
          break;
      }

      // With an empty family string the title is plain "Download"; otherwise the family string is
      // added.
      string supportedFamilyString = mib.GetSupportedFamilyString();
      if (string.IsNullOrEmpty(supportedFamilyString))
      {
        Text = "Download";
      }
      else
      {
        Text = Utilities.Format("Download for {0} ", supportedFamilyString);
      }
    }

    /// <summary>
    /// Use this construcor to load the dialogbox if you want to download a file without user interaction.
    /// You need to provide the file path, the forced proceessos and the forced baudrate
    /// If the file cannot be loaded, the program will shutdown and its ExitCode will give the reason.
    /// After the download, the program is closed.
    /// </summary>
    public DownloadForm(ICMClientBase parent, ICommonMib actualMib, string filePath, eProcessorType processor, eBaudRate baudrate)
    {
      InitializeComponent();
      // This constructor does not pass the log to the base class, so debugLog is assigned here
      // before Init and the downloader constructors use it.
      debugLog = DebugLog.Instance[parent.EquipmentName];
      fileToDownload = filePath;
      mib = actualMib;
      lastDownloadStep = eDownloadStep.eNone;
      forcedBaudRate = baudrate;
      MustQuitAfterDownload = true;
      // Together these make OnLoad arm the auto-start timer and make QuitIfNeeded close the form
      // after the run.
      NeedStartDownload = true;
      dQuitIfNeeded = new DelQuitIfNeeded(QuitIfNeeded);
      statusStrip.Items.Add("Ready");
      statusStrip.BackColor = Color.FromArgb(180, 197, 207);

      Init(parent);
      // The processor comes from the argument, not from mib, and each downloader receives the file
      // path at construction, so OnSelectFile is never needed.
      switch (processor)
      {
        case eProcessorType.H8_2368:
          download = new DownloadH8_2368(mib, filePath, debugLog);
          mib.GetComm().SetDownload(download);
          checkDontChangeBaudRate.Visible = true;
          checkDontChangeBaudRate.Checked = false;
          break;
        case eProcessorType.STAR256:
          download = new DownloadSTAR(filePath, debugLog);
          mib.GetComm().SetDownload(download);
          checkDontChangeBaudRate.Visible = false;
          checkDontChangeBaudRate.Checked = false;
          break;
        case eProcessorType.H8:
        default:
          download = new DownloadH8(filePath, debugLog);
          mib.GetComm().SetDownload(download);
          checkDontChangeBaudRate.Visible = false;
          checkDontChangeBaudRate.Checked = false;
          break;
        case eProcessorType._32323XB:
          download = new Download323XB(filePath, mib, debugLog);
          mib.GetComm().SetDownload(download);
          checkDontChangeBaudRate.Visible = false;
          checkDontChangeBaudRate.Checked = false;
          break;
      }

      // In unattended mode the file cannot be changed, so the selection button is disabled and
      // hidden.
      buttonSelectFile.Enabled = false;
      buttonSelectFile.Hide();

      // check download file is acceptable
      if (download.CanLoadFile)
      {
        // CanLoadFile is read from the downloader built above with the given path.
        labelFilePath.Text = filePath;
      }
      else
      {
        // The form stays constructed after this. Auto start is cancelled and the form closes on load,
        // so FileNotFound stays as the exit code.
        System.Environment.ExitCode = eExitCode.FileNotFound.GetHashCode();
        // Without this, OnLoad would arm the auto-start timer; with it cleared, OnLoad closes the
        // form instead.
        NeedStartDownload = false;
      }
    }

    /// <summary>
    /// Initialize the form attributes and apply the control format
    /// </summary>
    /// <param name="parent">The client parent</param>
    private void Init(ICMClientBase parent)
    {
      this.parent = parent;
      if (!string.IsNullOrEmpty(parent.EquipmentName))
      {
        // The equipment name is appended to whatever Text the constructor has set so far.
        Text += Utilities.Format("Download [{0}] ", parent.EquipmentName);
      }
      downloadThread = null;
      // Both constructors call Init, so the marshalling delegates exist before any worker thread
      // can call back.
      dState = new DelUpdateStatus(UpdateStatus);
      dEnableDownload = new DelEnableDownload(EnableDownload);
      dUpdateProgress = new DelUpdateProgressBar(UpdateProgressBar);
      dDisplayMessage = new DelDisplayMessage(DisplayMessage);

      ApplySelmevoControlFormat(this);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Only managed resources are released here, and only when disposing is true.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }

        // The speed timer may never have been created if no download was started.
        if(timerDwnldSpeed != null)
          timerDwnldSpeed.Dispose();
      }
        base.Dispose(disposing);
    }


    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.buttonSelectFile = new System.Windows.Forms.Button();
      this.labelFilePath = new System.Windows.Forms.Label();
      this.progressBar = new System.Windows.Forms.ProgressBar();
      this.buttonDownload = new System.Windows.Forms.Button();
      this.labelStatus = new System.Windows.Forms.Label();
      this.labelPercent = new System.Windows.Forms.Label();
      this.timerAutoStart = new System.Windows.Forms.Timer(this.components);
      this.ngGroup1 = new CYMETRA.NGGroup();
      this.statusStrip = new System.Windows.Forms.StatusStrip();
      this.checkDontChangeBaudRate = new System.Windows.Forms.CheckBox();
      this.SuspendLayout();
      // 
      // buttonSelectFile
      // 
      this.buttonSelectFile.Location = new System.Drawing.Point(479, 41);
      this.buttonSelectFile.Name = "buttonSelectFile";
      this.buttonSelectFile.Size = new System.Drawing.Size(75, 23);
      this.buttonSelectFile.TabIndex = 0;
      this.buttonSelectFile.Text = "Select File";
      this.buttonSelectFile.UseVisualStyleBackColor = true;
      this.buttonSelectFile.Click += new System.EventHandler(this.OnSelectFile);
      // 
      // labelFilePath
      // 
      this.labelFilePath.Location = new System.Drawing.Point(26, 46);
      this.labelFilePath.Name = "labelFilePath";
      this.labelFilePath.Size = new System.Drawing.Size(447, 13);
      this.labelFilePath.TabIndex = 1;
      this.labelFilePath.Text = "-";
      // 
      // progressBar
      // 
      this.progressBar.Location = new System.Drawing.Point(29, 121);
      this.progressBar.Name = "progressBar";
      this.progressBar.Size = new System.Drawing.Size(400, 23);
      this.progressBar.TabIndex = 2;
      // 
      // buttonDownload
      // 
      this.buttonDownload.Location = new System.Drawing.Point(479, 121);
      this.buttonDownload.Name = "buttonDownload";
      this.buttonDownload.Size = new System.Drawing.Size(75, 23);
      this.buttonDownload.TabIndex = 3;
      this.buttonDownload.Text = "Downloader";
      this.buttonDownload.UseVisualStyleBackColor = true;
      this.buttonDownload.Click += new System.EventHandler(this.OnDownload);
      // 
      // labelStatus
      // 
      this.labelStatus.AutoSize = true;
      this.labelStatus.Location = new System.Drawing.Point(26, 102);
      this.labelStatus.Name = "labelStatus";
      this.labelStatus.Size = new System.Drawing.Size(38, 13);
      this.labelStatus.TabIndex = 4;
      this.labelStatus.Text = "Ready";
      // 
      // labelPercent
      // 
      this.labelPercent.AutoSize = true;
      this.labelPercent.Location = new System.Drawing.Point(435, 126);
      this.labelPercent.Name = "labelPercent";
      this.labelPercent.Size = new System.Drawing.Size(24, 13);
      this.labelPercent.TabIndex = 5;
      this.labelPercent.Text = "0 %";
      // 
      // timerAutoStart
      // 
      this.timerAutoStart.Interval = 1000;
      this.timerAutoStart.Tick += new System.EventHandler(this.OnTimerAutoStart);
      // 
      // ngGroup1
      // 
      this.ngGroup1.Highlight = false;
      this.ngGroup1.Location = new System.Drawing.Point(12, 12);
      this.ngGroup1.Name = "ngGroup1";
      this.ngGroup1.Size = new System.Drawing.Size(552, 145);
      this.ngGroup1.Small = false;
      this.ngGroup1.State = CYMETRA.CtrlState.Normal;
      this.ngGroup1.TabIndex = 9;
      this.ngGroup1.Text = "Download";
      // 
      // statusStrip
      // 
      this.statusStrip.Location = new System.Drawing.Point(0, 169);
      this.statusStrip.Name = "statusStrip";
      this.statusStrip.Size = new System.Drawing.Size(576, 22);
      this.statusStrip.TabIndex = 10;
      this.statusStrip.Text = "statusStrip1";
      // 
      // checkDontChangeBaudRate
      // 
      this.checkDontChangeBaudRate.AutoSize = true;
      this.checkDontChangeBaudRate.Location = new System.Drawing.Point(29, 72);
      this.checkDontChangeBaudRate.Name = "checkDontChangeBaudRate";
      this.checkDontChangeBaudRate.Size = new System.Drawing.Size(176, 17);
      this.checkDontChangeBaudRate.TabIndex = 11;
      this.checkDontChangeBaudRate.Text = "Fixed Baud Rate at 9600 bauds";
      this.checkDontChangeBaudRate.UseVisualStyleBackColor = true;
      this.checkDontChangeBaudRate.Visible = false;
      // 
      // DownloadForm
      // 
      this.ClientSize = new System.Drawing.Size(576, 191);
      this.Controls.Add(this.checkDontChangeBaudRate);
      this.Controls.Add(this.statusStrip);
      this.Controls.Add(this.labelPercent);
      this.Controls.Add(this.labelStatus);
      this.Controls.Add(this.buttonDownload);
      this.Controls.Add(this.progressBar);
      this.Controls.Add(this.labelFilePath);
      this.Controls.Add(this.buttonSelectFile);
      this.Controls.Add(this.ngGroup1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "DownloadForm";
      this.Text = "Downloader";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnClosed);
      this.Load += new System.EventHandler(this.OnLoad);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    ///////////////////////////////////////////////////////////////////////////////
    /// <sumary>
    /// Update the status label
    /// </sumary>
    /// <param name="state">Information to display</param>
    ///////////////////////////////////////////////////////////////////////////////
    protected void UpdateStatus(string state)
    {
      // BeginInvoke queues the update and returns at once, so a worker thread never waits for the
      // UI.
      if (labelStatus.InvokeRequired)
      {
        this.BeginInvoke(this.dState, new object[] { state });
        return;
      }

      labelStatus.Text = state;
    }

    ///////////////////////////////////////////////////////////////////////////////
    /// <sumary>
    /// Enable / disable some buttons and inputs
    /// </sumary>
    /// <param name="enable">true for enabling and false for disabling</param>
    ///////////////////////////////////////////////////////////////////////////////
    protected void EnableDownload(bool enable)
    {
      // One flag drives the button, the file selection and the checkbox together, so none can be
      // changed while a download runs.
      if (buttonDownload.InvokeRequired)
      {
        this.BeginInvoke(this.dEnableDownload, new object[] { enable });
        return;
      }

      buttonDownload.Enabled = enable;
      buttonSelectFile.Enabled = enable;
      checkDontChangeBaudRate.Enabled = enable;
    }

    ///////////////////////////////////////////////////////////////////////////////
    /// <sumary>
    /// Update the progress bar and the progression label
    /// </sumary>
    /// <param name="percent">Percentage of the total progress</param>
    ///////////////////////////////////////////////////////////////////////////////
    protected void UpdateProgressBar(int percent)
    {
      // ProgressBar.Value throws ArgumentOutOfRangeException outside Minimum to Maximum (0 to 100
      // by default), so callers pass values in that range; UpdateDownloadStatus filters out -1
      // before calling.
      if (progressBar.InvokeRequired)
      {
        this.BeginInvoke(this.dUpdateProgress, new object[] { percent });
        return;
      }
      progressBar.Value = percent;
      labelPercent.Text = Utilities.Format("{0} %", percent);
    }

    ///////////////////////////////////////////////////////////////////////////////
    /// <sumary>
    /// Indicate to the software that the form has been closed.
    /// By Calling this function, the parent software will be able to protect against forms opened several times or acces to a close form
    /// </sumary>
    ///////////////////////////////////////////////////////////////////////////////
    private void OnClosed(object sender, FormClosedEventArgs e)
    {
      // Tells the host application that this plugin window is gone.
      if (parent != null)
      {
        parent.PluginClosed(this);
      }
    }


    ///////////////////////////////////////////////////////////////////////////////
    /// <sumary>
    /// Button has been pressed to select a file & prepare a ICMDownload instance
    /// </sumary>
    ///////////////////////////////////////////////////////////////////////////////
    private void OnSelectFile(object sender, System.EventArgs e)
    {
      // When the equipment is detected, the filter shows only that processor's extension;
      // otherwise all known extensions plus an "All files" entry are offered.
      using (OpenFileDialog fileDialog = new OpenFileDialog())
      {
        if (mib.IsEquipmentDetected)
        {
          switch (mib.ProcessorType)
          {
            case eProcessorType.STAR256:
              fileDialog.DefaultExt = "srec";
              fileDialog.Filter = "srec files (*.srec)|*.srec";
              fileDialog.FilterIndex = 1;
              break;
            case eProcessorType.H8_2368:
              fileDialog.DefaultExt = "cde";
              fileDialog.Filter = "cde files (*.cde)|*.cde";
              fileDialog.FilterIndex = 1;
              break;
            case eProcessorType.H8:
            default:
              fileDialog.DefaultExt = "a20";
              fileDialog.Filter = "a20 files (*.a20)|*.a20";
              fileDialog.FilterIndex = 1;
              break;
            case eProcessorType._32323XB:
              fileDialog.DefaultExt = "frw";
              fileDialog.Filter = "Download files (*.frw;*.s3)|*.frw;*.s3";
              fileDialog.FilterIndex = 1;
              break;
          }
        }
        else
        {
          fileDialog.DefaultExt = "a20";
          fileDialog.Filter = "Download files (*.a20;*.cde;*.srec;*.frw)|*.a20;*.cde;*.srec;*.frw|All files (*.*)|*.*";
          fileDialog.FilterIndex = 1;
        }

        fileDialog.AddExtension = true;
        fileDialog.CheckFileExists = true;
        fileDialog.Multiselect = false;

        DialogResult result = fileDialog.ShowDialog();

        if (result == DialogResult.OK)
        {
          // the processor was not known. Getting its type from the file extension
          if (!mib.IsEquipmentDetected)
          {
            // Equipment not detected: the downloader and processor type follow the chosen
            // extension, compared case-insensitively; an unlisted extension keeps the downloader
            // made at construction.
            string extension = Path.GetExtension(fileDialog.FileName);
            if (extension.ToUpper(CultureInfo.InvariantCulture) == ".A20")
            {
              download = new DownloadH8(debugLog);
              mib.GetComm().SetDownload(download);
              mib.ProcessorType = eProcessorType.H8;
            }
            else if (extension.ToUpper(CultureInfo.InvariantCulture) == ".SREC")
            {
              download = new DownloadSTAR(debugLog);
              mib.GetComm().SetDownload(download);
              mib.ProcessorType = eProcessorType.STAR256;
            }
            else if (extension.ToUpper(CultureInfo.InvariantCulture) == ".CDE")
            {
              download = new DownloadH8_2368(mib, debugLog);
              mib.GetComm().SetDownload(download);
              mib.ProcessorType = eProcessorType.H8_2368;
            }
            else if (extension.ToUpper(CultureInfo.InvariantCulture) == ".FRW"
                    || extension.ToUpper(CultureInfo.InvariantCulture) == ".S3")
            {
              download = new Download323XB(mib, debugLog);
              mib.GetComm().SetDownload(download);
              mib.ProcessorType = eProcessorType._32323XB;
            }
          }

          string errorMsg = null;
          // OpenFile checks and loads the file; only on success does the form remember the path
          // and enable the download button.
          if (download.OpenFile(fileDialog.FileName, out errorMsg) == true)
          {
            labelFilePath.Text = fileDialog.FileName;
            buttonDownload.Enabled = true;
            fileToDownload = fileDialog.FileName;

            // the processor was not known. Now we know it from the file extension
            if (!mib.IsEquipmentDetected)
            {
              // Rebuilds this form's mib around a default model and the existing comm object. .CDE
              // and any other extension fall into the last branch and become H8_2368, e.g. "fw.s3"
              // gives a _32323XB mib.
              string extension = Path.GetExtension(fileToDownload);
              Model model = new Model(debugLog);
              ITimeIncrement timeIncrement = new TimeIncrement(debugLog);
              IGpsInfos gpsinfos = new GpsInfos(timeIncrement);
              IRetimingInfos retimingInfos = new RetimingInfos(debugLog);
              INetworkInfos networkInfos = new NetworkInfos();
              IAtdcInfos atdcInfos = new AtdcInfos();
              IOcxInfos ocxInfos = new OcxInfos();
              IInputOutputInfos inputOutputInfos = new InputOutputInfos(0, 0, debugLog);
              IExpansionInfos expansionsInfos = new ExpansionInfos();
              model.SetAttributes(gpsinfos, retimingInfos, networkInfos, atdcInfos, ocxInfos, inputOutputInfos, timeIncrement, expansionsInfos, null);

              if (extension.ToUpper(CultureInfo.InvariantCulture) == ".A20")
              {
                mib = new CommonMib(eProcessorType.H8, model, mib.GetComm(), mib.UserMode, null);
              }
              else if (extension.ToUpper(CultureInfo.InvariantCulture) == ".SREC")
              {
                mib = new CommonMibV2(eProcessorType.STAR256, model, mib.GetComm(), mib.UserMode, null, null);
              }
              else if (extension.ToUpper(CultureInfo.InvariantCulture) == ".FRW"
                      || extension.ToUpper(CultureInfo.InvariantCulture) == ".S3")
              {
                mib = new CommonMibV2(eProcessorType._32323XB, model, mib.GetComm(), mib.UserMode, null, null);
              }
              else
              {
                mib = new CommonMibV2(eProcessorType.H8_2368, model, mib.GetComm(), mib.UserMode, null, null);
              }
            }
            return;
          }
          else if (!string.IsNullOrEmpty(errorMsg))
          {
            // An open failure with an empty message returns silently, and the previous file choice
            // is kept.
            MessageBox.Show(errorMsg, StrMsg.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
          }
        }
      }
    }

    ///////////////////////////////////////////////////////////////////////////////
    /// <sumary>
    /// Button has been pressed to start the download
    /// </sumary>
    ///////////////////////////////////////////////////////////////////////////////
    protected void OnDownload(object sender, EventArgs e)
    {
      // Runs on the UI thread, from the button or from OnTimerAutoStart, so these updates apply
      // directly.
      UpdateStatus("Loading firmware file...");
      isDownloading = true;
      statusStrip.Items[0].Text = "Download is in progress, do not disconnect module !";
      UpdateProgressBar(0);

      // Example: with forcedBaudRate 0 the worker gets Baud_9600; with a forced rate from the
      // unattended constructor that rate is used.
      eBaudRate chosenBaudRate = eBaudRate.Baud_9600;
      if (forcedBaudRate != 0)
      {
        chosenBaudRate = forcedBaudRate;
      }

      // Polling is stopped before the worker takes over the serial line.
      if (mib != null)
        mib.StopPolling();
      
      // Order matters: OnDownloadThread reads index 0 as the path, 1 as the baud rate and 2 as the
      // checkbox state. The checkbox is read here because only the UI thread may touch it.
      ArrayList parameters = new ArrayList();
      parameters.Add(fileToDownload);
      parameters.Add(chosenBaudRate);
      parameters.Add(checkDontChangeBaudRate.Checked);

      // All three events are cleared so a signal left over from a previous run cannot release this
      // one.
      stopDownload.Reset();
      downloadStarted.Reset();
      downloadStopped.Reset();

      downloadThread = new Thread(new ParameterizedThreadStart(OnDownloadThread));
      downloadThread.Name = "DownloadThread";
      downloadThread.Start(parameters);

      // Blocks the UI thread until the worker has read its parameters.
      downloadStarted.WaitOne(-1, false);

      // Controls are disabled only after the worker has started, and are re-enabled by
      // EndDownload.
      EnableDownload(false);
    }
    /// <summary>
    /// Timer callback on a thread-pool thread. Example: 30000 of 120000 bytes gives 0.25, stored as
    /// 25; a firmware size of 0 stores 0 rather than dividing by zero.
    /// </summary>
    void OnComputeDwnldSpeed(object stateInfo)
    {
      ICMDownload downloader = mib.GetComm().Download;

      if (downloader == null)
      {
        this.percentOfFirmwareDownload = 0;
      }
      else
      {
        double percent = 0;

        int totallBytesToDownload = downloader.SizeOfFirmware;
        if (totallBytesToDownload > 0)
        {
          percent = (double)downloader.CurrentSizeDownloaded / totallBytesToDownload;
        }
        int intPercents = (int)(percent * 100);
        this.percentOfFirmwareDownload = intPercents;
      }
     
    }
    ///////////////////////////////////////////////////////////////////////////////
    /// <sumary>
    /// Thread function for starting the download
    /// </sumary>
    ///////////////////////////////////////////////////////////////////////////////
    private void OnDownloadThread(object obj)
    {
      // Copies all parameters before setting downloadStarted, since that signal releases the
      // waiting UI thread.
      ArrayList parameters = obj as ArrayList;

      string pathFile = parameters[0] as string;
      eBaudRate baudrate = (eBaudRate)parameters[1];
      bool dontChangeBaudRate = (bool)parameters[2];
      this.downloadStarted.Set();

      // An open port only needs polling stopped; a closed one is opened here, and failure ends the
      // run with CannotOpenComPort.
      if (mib.GetComm().IsPortOpen())
      {
        UpdateStatus("Stopping Polling...");
        mib.StopPolling();
      }
      else
      {
        // open the connection
        if (!mib.GetComm().OpenConnection())
        {
          UpdateStatus("Cannot open com port !");
          EndDownload(false);
          QuitIfNeeded(eExitCode.CannotOpenComPort);
          return;
        }
      }

      UpdateProgressBar(5);

      UpdateStatus("Activate Download...");
      // Download mode is switched off first, then on; only the result of switching it on is
      // checked.
      mib.SendDownload(false, eDownloadType.eEntreTout);
      if (mib.SendDownload(true, eDownloadType.eEntreTout).HasError())
      {
        UpdateStatus("Activate Download failed...");
        EndDownload(false);
        QuitIfNeeded(eExitCode.ActivateDownloadFailed);
        return;
      }

      UpdateProgressBar(10);

      ICMDownload downloader = mib.GetComm().Download;
      if (downloader != null)
      {
        TimerCallback cb = new TimerCallback(OnComputeDwnldSpeed);
        // Due time 0 and period 1000 ms: the first percent refresh is immediate, then one per
        // second.
        this.timerDwnldSpeed = new System.Threading.Timer(cb, null, 0, 1000);
        DelUpdateDownloadStatus del = new DelUpdateDownloadStatus(UpdateDownloadStatus);

        // The downloader reports progress through del and shows messages through dDisplayMessage;
        // a false return means it could not start, and the run ends with DownloadFailed.
        if (!downloader.StartDownload(pathFile, baudrate, dontChangeBaudRate, del, this.dDisplayMessage))
        {
          timerDwnldSpeed.Dispose();
          UpdateStatus("Failed to start download...");
          EndDownload(false);
          QuitIfNeeded(eExitCode.DownloadFailed);
          return;
        }
        // Clearing isDownloading before QuitIfNeeded matters: in unattended mode QuitIfNeeded
        // calls Close, which OnClosing cancels while the flag is set.
        timerDwnldSpeed.Dispose();
        isDownloading = false;
        QuitIfNeeded(eExitCode.NoError);
      }
      else
      {
        // No downloader attached (offline stubs): the download fails as when it cannot start.
        UpdateStatus("Failed to start download...");
        EndDownload(false);
        QuitIfNeeded(eExitCode.DownloadFailed);
      }
    }

    /// <summary>
    /// Re-posts itself to the UI thread, resets the status strip, and in unattended mode closes the
    /// connection, sets the process exit code from the enum's hash code (its numeric value for an
    /// int-backed enum) and closes the form.
    /// </summary>
    private void QuitIfNeeded(eExitCode exitCode)
    {
      if (progressBar.InvokeRequired)
      {
        this.BeginInvoke(this.dQuitIfNeeded, new object[] { exitCode });
        return;
      }

      if (statusStrip.Items.Count > 0)
      {
        statusStrip.Items[0].Text = "Ready";
      }

      if (MustQuitAfterDownload)
      {
        mib.GetComm().CloseConnection();
        System.Environment.ExitCode = exitCode.GetHashCode();
        Close();
      }

    }

    ///////////////////////////////////////////////////////////////////////////////
    /// <sumary>
    /// Thread safe message displayer
    /// </sumary>
    ///////////////////////////////////////////////////////////////////////////////
    public void DisplayMessage(string msg)
    {
      // Uses the same BeginInvoke re-posting as the other updaters, so the worker never blocks on
      // the message box.
      if (buttonDownload.InvokeRequired)
      {
        this.BeginInvoke(this.dDisplayMessage, new object[] { msg });
        return;
      }

      MessageBox.Show(msg, StrMsg.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    ///////////////////////////////////////////////////////////////////////////////
    /// <sumary>
    /// Thread safe download status updater for GUI
    /// </sumary>
    ///////////////////////////////////////////////////////////////////////////////
    public void UpdateDownloadStatus(eDownloadStep currentStep, string msg, int percent, bool isInProgress, bool displayError)
    {
      // Download callback. A step change forces one percent refresh. For the program, init and
      // baud-change steps the current percent is added to the message, e.g. "Programming" with
      // 50000 of 200000 bytes shows "Programming (25 %)". A percent of -1 leaves the bar
      // unchanged, and isInProgress false ends the download.
      if(currentStep != lastDownloadStep)
      {
        lastDownloadStep = currentStep;
        //firstly, update standard dwnld
        OnComputeDwnldSpeed(null);
      }

      if (!string.IsNullOrEmpty(msg))
      {
        if (   currentStep == eDownloadStep.eProgramTarget
            || currentStep == eDownloadStep.eInitDownload
            || currentStep == eDownloadStep.eChangeBaudRate)
        {
          // Same byte-ratio computation as OnComputeDwnldSpeed, done here so the message shows the
          // latest value instead of the last timer tick.
          ICMDownload downloader = mib.GetComm().Download;

          if (downloader == null)
          {
            this.percentOfFirmwareDownload = 0;
          }
          else
          {
            double percent2 = 0;

            int totallBytesToDownload = downloader.SizeOfFirmware;
            if (totallBytesToDownload > 0)
            {
              percent2 = (double)downloader.CurrentSizeDownloaded / totallBytesToDownload;
            }
              
            this.percentOfFirmwareDownload = (int)(percent2 * 100);
          }

          msg += Utilities.Format(" ({0} %)", percentOfFirmwareDownload);
        }

        UpdateStatus(msg);
      }

      if (percent != -1) UpdateProgressBar(percent);

      if (!isInProgress)
      {
        EndDownload(displayError);
      }
    }

    ///////////////////////////////////////////////////////////////////////////////
    /// <sumary>
    /// stop the download and inform the user of its status
    /// </sumary>
    ///////////////////////////////////////////////////////////////////////////////
    protected void EndDownload(bool withError)
    {
      // Always sends the download-mode exit, but reports its failure only when withError is true.
      if (mib != null)
      {
        if (mib.SendDownload(false, eDownloadType.eEntreTout).HasError() && withError)
        {
          UpdateStatus("End Download failed !");
        }
        // restart polling only when the form stays open after download
        if (!MustQuitAfterDownload)
        {

          // Compares family and variant before and after re-reading the module's type and
          // functions; if either changed, polling is not restarted and the user is asked to
          // reconnect.
          eModuleFamily familyBeforeDownload;
          string variantBeforeDownload;
          mib.GetMibFamily(out familyBeforeDownload, out variantBeforeDownload);
          mib.RetrieveModuleTypeAndFamily();
          mib.RetrieveSupportedFuntionalities();
          mib.GetMibSupportedFunctionalities();

          eModuleFamily newFamily;
          string newVariant;
          mib.GetMibFamily(out newFamily, out newVariant);

          if (familyBeforeDownload != newFamily || variantBeforeDownload != newVariant)
          {
            Console.WriteLine("Need to update the mib for new family and/or variant !");
            UpdateStatus("The equipment family or variant was changed. Please close the current connection to reconnect later");
          }
          else
          {
            mib.StartPolling(true, "");
          }
        }
      }

      // isDownloading is cleared last, which lets OnClosing allow the form to close again.
      downloadStopped.Set();
      EnableDownload(true);
      isDownloading = false;
    }


    ///////////////////////////////////////////////////////////////////////////////
    /// <sumary>
    /// Automatically start download without user interaction
    /// </sumary>
    ///////////////////////////////////////////////////////////////////////////////
    private void OnLoad(object sender, EventArgs e)
    {
      // The button stays disabled until a file is opened; in unattended mode it is not needed
      // because the timer calls OnDownload directly.
      buttonDownload.Enabled = false;
      DisplaySerialNumber(parent, mib);
      if (NeedStartDownload)
      {
        // With an interval of 1000 ms, the unattended download starts about one second after load.
        this.timerAutoStart.Enabled = true;
      }
      else
      {
        this.timerAutoStart.Enabled = false;
        if (MustQuitAfterDownload)
        {
          // Closing is deferred through BeginInvoke until the Load handler has returned; ExitCode
          // already holds FileNotFound from the constructor.
          this.BeginInvoke(new MethodInvoker(Close));
        }
      }
    }


    /// <summary>
    /// Lets the host check whether a download is running; OnClosing uses it to block closing.
    /// </summary>
    public bool IsDownloading()
    {
      return isDownloading;
    }

    ///////////////////////////////////////////////////////////////////////////////
    /// <sumary>
    /// Start the download automatically
    /// </sumary>
    ///////////////////////////////////////////////////////////////////////////////
    private void OnTimerAutoStart(object sender, EventArgs e)
    {
      // Disabled before calling OnDownload so the timer fires only once.
      timerAutoStart.Enabled = false;
      OnDownload(null, EventArgs.Empty);
    }

    ///////////////////////////////////////////////////////////////////////////////
    /// <sumary>
    /// Prevent closing the form while a download is in progress
    /// </sumary>
    ///////////////////////////////////////////////////////////////////////////////
    private void OnClosing(object sender, FormClosingEventArgs e)
    {
      // Cancels every close request, including the one from QuitIfNeeded, while isDownloading is
      // true.
      if (IsDownloading())
      {
        e.Cancel = true;
      }
    }


  }
}
