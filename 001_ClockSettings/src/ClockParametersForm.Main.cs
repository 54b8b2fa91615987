using System;
using System.Threading;
using System.Windows.Forms;

using Connector33xx;

namespace ClockSettings
{
    /// <summary>
    /// The expert clock parameter editor: one tab per parameter page of the clock, each read,
    /// written and reset to default through Factory on the connector it is given.
    /// </summary>
    public partial class ClockParametersForm : Form
    {
        private DeviceConnector mInterfaceConnector;
        private CommandInterface mCommandInterface;
        private Factory mClockFactory;
        private string mNeName;
        /// <summary>
        /// Opened from CYMETRA: the inventory is written to the device.
        /// </summary>
        private bool mIsInCYMETRA = true;
        private EditStagingForm frmStaging;
        private Thread readFlashThread;
        /// <summary>
        /// Client height, in pixels, the filter and coefficient grids grow to at most.
        /// </summary>
        private int mFiltersTabMaxSize = 400;
        private int mFilterCoeffTabMaxSize = 400;

        public ClockParametersForm(DeviceConnector connector, string elementName)
        {
            InitializeComponent();

            mInterfaceConnector = connector;
            mNeName = elementName;
            mCommandInterface = new CommandInterface(mInterfaceConnector, elementName);
            mClockFactory = new Factory(new ParamReadWrite(connector), new ClockConfig(elementName));
        }

        private void ClockParametersForm_Load(object sender, EventArgs e)
        {
            string error = string.Empty;
            if (!mInterfaceConnector.Connect(out error))
            {
                MessageBox.Show(error, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            ReadInventory();
            UpdateInventoryFromClockConfig();
            mInterfaceConnector.Disconnect();
        }

        private void OnReadTORVALIX(object sender, EventArgs e)
        {
            string errMsg;
            if (!mInterfaceConnector.Connect(out errMsg))
            {
                MessageBox.Show(errMsg, Application.ProductName, MessageBoxButtons.OK);
                return;
            }

            if (!mClockFactory.ReadTORVALIX())
            {
                MessageBox.Show("Read TORVALIX failed !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            UpdateTORVALIXFromClockConfig(false);

            mInterfaceConnector.Disconnect();
        }

        private void OnReadDfbCommon(object sender, EventArgs e)
        {
            string lMessage;
            if (!mInterfaceConnector.Connect(out lMessage)) { MessageBox.Show(lMessage, Application.ProductName, MessageBoxButtons.OK); return; }

            if (!mClockFactory.ReadDfbCommon()) { MessageBox.Show("Read DFB Common failed !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error); }

            UpdateDfbCommonFromClockConfig();

            mInterfaceConnector.Disconnect();
        }

        private void OnWriteDfbCommon(object sender, EventArgs e)
        {
            if (!AccepteVersionMismatch()) { return; }

            string lMessage = "None";
            HelperControls.DisplayMsgBox(
                (!UpdateClockConfigFromDfbCommonControls()) ? string.Empty :
                !mInterfaceConnector.Connect(out lMessage) ? lMessage :
                (!mClockFactory.WriteDfbCommon()) ? tabPageDfbCommon.Text + " update failed." :
                tabPageDfbCommon.Text + " successfully updated.", MessageBoxIcon.None);

            mInterfaceConnector.Disconnect();
        }

        /// <summary>
        /// Copies every page's controls into the configuration; false when any page has a field
        /// that does not convert (each page logs its own errors).
        /// </summary>
        private bool UpdateClockConfigFromAllControls()
        {
            bool ok = true;
            ok &= UpdateClockConfigFromTORVALIXControls();
            ok &= UpdateClockConfigFromRSControls();
            ok &= UpdateClockConfigFromClockControls();
            ok &= UpdateClockConfigFromIonPumpControls();
            ok &= UpdateClockConfigFromOvenControls();
            ok &= UpdateClockConfigFromOCXOControls();
            ok &= UpdateClockConfigFromDfbCommonControls();
            ok &= UpdateClockConfigFromPDUControls();
            ok &= UpdateClockConfigFromDfbSpecificsControls();
            ok &= UpdateClockConfigFromLockAlgorithmControls();
            ok &= UpdateClockConfigFromPPSControls();
            ok &= UpdateClockConfigFromMETUControls();
            ok &= UpdateClockConfigFromRFUControls();
            ok &= UpdateClockConfigFromSequenceControls();
            ok &= UpdateClockConfigFromZoneBControls();
            ok &= UpdateClockConfigFromOptPwrControls();
            ok &= UpdateClockConfigFromScanRFPowerControls();
            ok &= UpdateClockConfigFromBatteryControls();
            ok &= UpdateClockConfigFromLaserLockMeasControls();
            return ok;
        }

        /// <summary>
        /// Advances the progress bar by increment and shows format with the page name.
        /// </summary>
        private void UpdateProgress(ref int progress, string pageName, string format, int increment)
        {
            progress += increment;
            UpdateProgress(progress, string.Format(format, pageName));
        }

        /// <summary>
        /// Sets the progress bar and the status text; callable from any thread.
        /// </summary>
        private void UpdateProgress(int progress, string message)
        {
            if (statusStripMain.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => UpdateProgress(progress, message)));
                return;
            }
            toolStripProgressBar.Value = Math.Max(toolStripProgressBar.Minimum, Math.Min(progress, toolStripProgressBar.Maximum));
            toolStripStatusLabel.Text = message;
        }
    }
}
