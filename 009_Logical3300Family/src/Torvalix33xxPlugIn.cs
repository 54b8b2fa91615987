/*
 * Registers a plug-in for four optical clock families and opens its windows: a main logical view,
 * an inventory view and a downloader. The three forms are kept in fields and reused while they are
 * still open. Download excludes the others: opening it closes the other two, and while it is open
 * inventory is refused and the main view is not shown. The plug-in also creates the com stub and
 * the MIB, building a fresh Model33xx for each MIB.
 */
using System;
using CYMETRA;
using System.Windows.Forms;
using System.Reflection;
using System.Globalization;
using Connector33xx;

namespace Logical3300Family
{
    /// <summary>
    /// Each form field is null or may point to a disposed form, so every use checks both before
    /// reusing it.
    /// </summary>
    public class Torvalix33xxPlugIn : CMPlugInBase
    {
        private Form formLogical;
        private Form formInventory;
        private Form formDownload;

        public Torvalix33xxPlugIn() : base()
        {
            Init();
        }

        public Torvalix33xxPlugIn(ICMClient IClientInterface)
            : base(IClientInterface)
        {
            Init();
        }

        /// <summary>
        /// Both constructors run this after the base constructor, so the metadata and the supported
        /// family list are set whichever one is used.
        /// </summary>
        private void Init()
        {
            NamePlugIn = "TORVALIX_OPTICALS";
            Description = "Optical Cesium Clocks Family";
            IsCommonPlugIn = false;
            HasMainMenu = false;
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            // Minor is padded to two digits, so assembly version 3.7 becomes "3.07".
            Version = Utilities.Format("{0}.{1}", version.Major, version.Minor.ToString("00", CultureInfo.InvariantCulture));
            SupportedFamily.Add(eModuleFamily.TORVALIX3300);
            SupportedFamily.Add(eModuleFamily.TORVALIX3350);
            SupportedFamily.Add(eModuleFamily.TORVALIX3200);
            SupportedFamily.Add(eModuleFamily.TORVALIX3250);

            SupportedVariant.Add("ALL");

            PlugInIconImage = RalbeTia.Properties.Resources.logical;

            formLogical = null;
            formInventory = null;
            formDownload = null;
        }

        /// <summary>
        /// Returns null unless both ClientInterface and parent exist; list[1] picks "Inventory" or
        /// "Downloader", and any other value, or none, opens the main logical form, which also
        /// returns null while a download form is open.
        /// </summary>
        public override Form Open(ICMClientBase parent, params object[] list)
        {
            string strdesc;
            eModuleFamily family;

            if (ClientInterface != null && parent != null)
            {
                ClientInterface.Mib.GetMibFamily(out family, out strdesc);

                string strCmd = string.Empty;

                // The casts throw InvalidCastException if an argument is not a string.
                if (list != null && list.Length > 0)
                    strCmd = (string)list[0];
                string strFunc = string.Empty;

                if (list != null && list.Length > 1)
                    strFunc = (string)list[1];

                // Inventory is refused with a message while a download window is open; otherwise
                // an existing inventory form is restored and brought forward instead of creating a
                // second one.
                if (strFunc == "Inventory")
                {
                    if (formDownload != null && !formDownload.IsDisposed)
                    {
                        MessageBox.Show("Download is opened, please close download before accessing any other functionality !", StrMsg.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, 0);
                        return null;
                    }
                    //Inventory Tab
                    if (formInventory == null || formInventory.IsDisposed)
                    {
                        formInventory = new InventoryDetails(parent, ClientInterface.Mib as ITorvalix33xxMib);
                        formInventory.Show();
                        return (Form)formInventory;
                    }
                    // Just bring it to front
                    if (formInventory.IsDisposed)
                        formInventory = new InventoryDetails(parent, ClientInterface.Mib as ITorvalix33xxMib);

                    if (formInventory.WindowState == FormWindowState.Minimized)
                        formInventory.WindowState = FormWindowState.Normal;
                    formInventory.BringToFront();
                    formInventory.Show();
                    return formInventory;
                }
                else if (strFunc == "Downloader")
                {
                    // Download cannot start while monitoring is enabled, and before it opens it
                    // closes the logical and inventory forms and clears their fields.
                    Model33xx model = ClientInterface.Mib.Model as Model33xx;
                    if (model.Monitoring.Enabled)
                    {
                        MessageBox.Show("The monitoring is enabled, please disable it before lauching the Download.", Application.ProductName, MessageBoxButtons.OK);
                        return null;
                    }
                    if ((formLogical != null) && (!formLogical.IsDisposed))
                    {
                        formLogical.Close();
                        formLogical = null;
                    }
                    if ((formInventory != null) && (!formInventory.IsDisposed))
                    {
                        formInventory.Close();
                        formInventory = null;
                    }
                    //Download Tab
                    if (formDownload == null || formDownload.IsDisposed)
                    {
                        formDownload = new DownloadForm(ClientInterface.Mib as ITorvalix33xxMib, parent);
                        formDownload.Show();
                        return formDownload;
                    }
                    // Just bring it to front
                    if (formDownload.WindowState == FormWindowState.Minimized)
                        formDownload.WindowState = FormWindowState.Normal;
                    formDownload.BringToFront();
                    formDownload.Show();
                    return formDownload;
                }
                // Logical Tab
                if (formDownload != null && !formDownload.IsDisposed)
                    return null;
                // A new main window is created only when none is open; an open one is reused
                // and brought to front.
                if (formLogical == null || formLogical.IsDisposed)
                    formLogical = new Logical3300Form(parent, ClientInterface.Mib as ITorvalix33xxMib);
                formLogical.Show();
                formLogical.BringToFront();
                return formLogical;
            }
            else
                return null;
        }



        public override ProductionUserControl GetProductionControl()
        {
            return null;
        }

        /// <summary>
        /// Acts only on the logical form and always sets it to Normal, so a maximized window is
        /// restored too; returns false when that form is not open.
        /// </summary>
        public override bool BringToFront()
        {
            if (formLogical != null && !formLogical.IsDisposed)
            {
                formLogical.WindowState = FormWindowState.Normal;
                formLogical.BringToFront();
                return true;
            }
            return false;
        }

        public override bool IsDownloadOpened()
        {
            if (formDownload != null && !formDownload.IsDisposed)
                return true;
            return false;
        }

        public override ICMCom InstantiateComStub(int HardwareVersion, eModuleFamily family)
        {
            return new Torvalix33xxComStub(family);
        }

        /// <summary>
        /// Each call builds a new Model33xx, so every MIB gets its own cached device state.
        /// </summary>
        public override ICommonMib InstanciateMib()
        {
            return new Torvalix33xxMib(new Model33xx(ClientInterface.Comm, ClientInterface.DebugInfo),
                ClientInterface.Comm, ClientInterface.UserMode, ClientInterface.DebugInfo, ClientInterface);
        }

        public override void EquipmentDetected(object sender, DetectEventArgs e)
        {

        }

        /// <summary>
        /// Quitting is blocked only while an open download form reports that it is still
        /// downloading.
        /// </summary>
        public override bool CanQuitApplication()
        {
            if (IsDownloadOpened())
            {
                DownloadForm form = formDownload as DownloadForm;

                return !form.IsDownloading();
            }
            return true;
        }
    }
}
