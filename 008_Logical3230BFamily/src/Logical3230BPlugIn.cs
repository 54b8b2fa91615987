using System;
using System.Reflection;
using System.Windows.Forms;
using System.Globalization;

using CYMETRA;

using Logical3230BFamily.Properties;

namespace Logical3230BFamily
{
    /// <summary>
    /// Plugin for Logical view of the cesium clocks 3030B, 3230B, 3235B and 5585
    /// </summary>
    public class Logical3230BPlugIn : CMPlugInBase, IDisposable
    {
        #region Attributes

        private Form form;
        private bool disposed;
        private ICesium3230BMib mib;

        #endregion Attributes

        #region Constructors, Destructor, Dispose functions

        /// <summary>
        /// Default constructor
        /// </summary>
        public Logical3230BPlugIn()
        {
            Init();
        }

        /// <summary>
        /// Constructors with CMClient interface as parameter
        /// </summary>
        /// <param name="IClientInterface">CMClient interface</param>
        public Logical3230BPlugIn(ICMClient IClientInterface)
            : base(IClientInterface)
        {
            Init();
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~Logical3230BPlugIn()
        {
            Dispose(false);
        }

        /// <summary>
        /// Public Dispose - Call the private Dispose function.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Clean up the form if exists
        /// </summary>
        /// <param name="disposing">Disposing flag</param>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    if ((form != null) && (!form.IsDisposed))
                        form.Dispose();
                }

                disposed = true;
            }
        }

        #endregion Constructors, Destructor, Dispose functions

        #region Functions

        /// <summary>
        /// Init the attributes of the plugin
        /// </summary>
        private void Init()
        {
            NamePlugIn = "Cesium3230B";
            Description = "3230B/3235B/3030B/5585 Cesium Clocks";
            IsCommonPlugIn = false;

            Version ver = Assembly.GetExecutingAssembly().GetName().Version;
            this.Version = Utilities.Format("{0}.{1}", ver.Major, ver.Minor.ToString("00", CultureInfo.InvariantCulture));

            // The families CM3230BComStub answers to TYPE;
            SupportedFamily.Add(eModuleFamily.Family3230B);
            SupportedFamily.Add(eModuleFamily.Family3235B);
            SupportedFamily.Add(eModuleFamily.Family3030B);
            SupportedFamily.Add(eModuleFamily.Family5585);
            SupportedVariant.Add("ALL");

            PlugInIconImage = Resources.logical;

            form = null;
            mib = null;
        }

        /// <summary>
        /// Open function: the 5585 gets its own view, the other families the 3230B view.
        /// </summary>
        /// <param name="parent">Refered calling Window</param>
        /// <param name="list">Optional slot name as first item</param>
        /// <returns>The opened form (can be null)</returns>
        public override Form Open(ICMClientBase parent, params object[] list)
        {
            if (ClientInterface != null && parent != null)
            {
                string variant = null;
                eModuleFamily family = default(eModuleFamily);
                ClientInterface.Mib.GetMibFamily(out family, out variant);
                IDebugLog debugLog = ClientInterface.DebugInfo;

                string slot = string.Empty;
                if (list != null && list.Length > 0)
                {
                    slot = (string)list[0];
                }

                if (family == eModuleFamily.Family5585)
                    form = new Logical5585Form(parent, mib as ICesium5585Mib, debugLog, slot);
                else
                    form = new Logical3230BForm(parent, mib, debugLog, slot);

                form.Show();
                return form;
            }

            return null;
        }

        /// <summary>
        /// Returns the production control
        /// </summary>
        /// <returns>Control containing production</returns>
        public override ProductionUserControl GetProductionControl()
        {
            return new ProductionControl(mib);
        }

        /// <summary>
        /// Bring the current opened Form to front
        /// </summary>
        /// <returns>Returns false if the form is not opened</returns>
        public override bool BringToFront()
        {
            if (form != null && !form.IsDisposed)
            {
                form.BringToFront();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Instantiate the ComStub
        /// </summary>
        /// <returns>The ComStub instance</returns>
        public override ICMCom InstantiateComStub(int HardwareVersion, eModuleFamily family)
        {
            return new CM3230BComStub(HardwareVersion, family);
        }

        /// <summary>
        /// Instanciate the mib: the 5585 gets Cesium5585Mib (which extends Cesium3230BMib with the
        /// OIU cards, the MAC buzzer and its own inventory), the other families Cesium3230BMib.
        /// </summary>
        /// <returns>Instance of the mib</returns>
        public override ICommonMib InstanciateMib()
        {
            string variant = null;
            eModuleFamily family = default(eModuleFamily);
            ClientInterface.Mib.GetMibFamily(out family, out variant);

            IDebugLog debugLog = ClientInterface.DebugInfo;

            // Only one poller per plug-in: the previous mib's polling stops first.
            if (mib != null)
            {
                mib.StopPolling();
            }

            Model3230B model = new Model3230B(ClientInterface.Comm, debugLog);
            if (family == eModuleFamily.Family5585)
                mib = new Cesium5585Mib(model, ClientInterface.Comm, ClientInterface.UserMode, debugLog);
            else
                mib = new Cesium3230BMib(model, ClientInterface.Comm, ClientInterface.UserMode, debugLog);
            mib.SetMibFamilyAndVariant(family, variant);
            mib.SessionId = ClientInterface.Mib.SessionId;
            mib.LoggedUser = ClientInterface.Mib.LoggedUser;
            mib.SetMibSupportedFunctionalities(ClientInterface.Mib.GetMibSupportedFunctionalities());
            mib.IsEquipmentDetected = true;

            return mib;
        }

        #endregion Functions
    }
}
