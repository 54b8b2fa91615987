/*
 * Registers a plug-in for cesium-family modules: Init sets its name, version, icon and an "EUDICS"
 * menu whose single item opens a configuration form. Open builds and shows the main cesium form
 * bound to the client's MIB, and BringToFront restores that form later. Both forms are kept in
 * fields so they can be reused, closed when equipment is detected, and disposed together with the
 * plug-in.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using CYMETRA;

namespace LogicalCesiumFamily
{
    public class MelvirelPlugIn : CMPlugInBase, IDisposable
    {
        public MelvirelPlugIn()
        {
            Init();
        }

        public MelvirelPlugIn(ICMClient IClientInterface)
            : base(IClientInterface)
        {
            Init();
        }

        private Form formLogical;
        private Form formEudics;
        private bool disposed;

        ~MelvirelPlugIn()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// disposing is true when called from Dispose() and false from the finalizer, and the forms
        /// are only disposed in the first case.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    // The IsDisposed check skips forms that were already closed and disposed.
                    if (formLogical != null && !formLogical.IsDisposed)
                        formLogical.Dispose();

                    if (formEudics != null && !formEudics.IsDisposed)
                        formEudics.Dispose();
                }
            }
            disposed = true;
        }

        private void Init()
        {
            NamePlugIn = "TORVALIX_EUDICS";
            Description = "EUDICS Cesium Clocks";
            IsCommonPlugIn = false;
            HasMainMenu = true;
            menu = new ToolStripMenuItem
            {
                Text = "EUDICS",
                Visible = true,
            };
            menu.DropDownItems.Add("Configuration...");
            // Index 0 is the item just added; EquipmentDetected toggles the same item by this
            // index.
            menu.DropDownItems[0].Click += OnOpenEudicsConfiguration;
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            // Minor is padded to two digits with the invariant culture, so assembly version 1.5
            // gives "05" as its second part.
            Version = Utilities.Format("{0}.{1}", version.Major, version.Minor.ToString("00", CultureInfo.InvariantCulture));
            SupportedFamily.Add(eModuleFamily.CESIUM);
            SupportedVariant.Add("ALL");
            PlugInIconImage = RenteRix.Properties.Resources.logical;

            formLogical = null;
            formEudics = null;
        }

        public override Form Open(ICMClientBase parent, params object[] list)
        {
            if (ClientInterface != null && parent != null)
            {
                IDebugLog debugLog = ClientInterface.DebugInfo;
                ClientInterface.Mib.GetMibFamily(out eModuleFamily family, out string mibFileName);

                // Stays empty when no argument is passed; a first argument that is not a string
                // makes the cast throw.
                string UsbSerialPort = string.Empty;
                if (list != null && list.Length > 0)
                {
                    UsbSerialPort = (string)list[0];
                }

                // The "as" cast gives null if the client's MIB is not a cesium MIB.
                formLogical = new LogicalCesiumForm(parent, ClientInterface.Mib as ICesiumMib, debugLog, UsbSerialPort);
                formLogical.Show();
                return formLogical;
            }
            // Null means no form was opened because the client interface or parent is missing.
            return null;
        }

        public override bool BringToFront()
        {
            if (formLogical != null && !formLogical.IsDisposed)
            {
                // Restoring from minimized first makes BringToFront visible to the user.
                formLogical.WindowState = FormWindowState.Normal;
                formLogical.BringToFront();
                return true;
            }
            return false;
        }

        public override ICMCom InstantiateComStub(int HardwareVersion, eModuleFamily family)
        {
            return new CM3030ComStub();
        }

        public override ICommonMib InstanciateMib()
        {
            return new CesiumMib(new ModelCesium(ClientInterface.DebugInfo), ClientInterface.Comm, ClientInterface.UserMode, ClientInterface.DebugInfo, ClientInterface);
        }

        private void OnOpenEudicsConfiguration(object sender, EventArgs e)
        {
            // Only one configuration form exists at a time; a live one is raised instead of
            // creating another.
            if (formEudics != null && !formEudics.IsDisposed)
            {
                formEudics.BringToFront();
                return;
            }
            ICMCom cm = ClientInterface.Comm;
            IPreferences prefs = ClientInterface.Preferences;
            IDebugLog log = ClientInterface.DebugInfo;
            formEudics = new EUDICSConfigDetails(cm, prefs, log);
            formEudics.Show();
        }

        public override void EquipmentDetected(object sender, DetectEventArgs e)
        {
            // A closed form keeps its reference here, so later checks rely on IsDisposed rather
            // than null.
            if (e.Detected && formEudics != null)
            {
                formEudics.Close();
            }

            Console.WriteLine("EquipmentDetected {0}", e.Detected.ToString());
            // The configuration item is hidden while equipment is detected and shown again once it
            // is lost.
            menu.DropDownItems[0].Visible = !e.Detected;
        }
    }
}
