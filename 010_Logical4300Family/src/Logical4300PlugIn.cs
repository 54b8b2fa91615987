using System;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;

using CYMETRA;

using CalvaLor.Properties;

namespace Logical4300Family
{
    /// <summary>
    /// Plugin for Logical view of 4300 family cards
    /// </summary>
    public class Logical4300PlugIn : CMPlugInBase, IDisposable
    {
        #region Attributes

        private Form form;
        private bool disposed;
        private ICommonMib mib;

        #endregion Attributes

        #region Constructors, Destructor, Dispose functions

        /// <summary>
        /// Default constructor
        /// </summary>
        public Logical4300PlugIn()
        {
            // Both constructors share Init so the name, supported families and version are set the
            // same way whether or not a client interface is given.
            Init();
        }

        /// <summary>
        /// Constructors with CMClient interface as parameter
        /// </summary>
        /// <param name="IClientInterface">CMClient interface</param>
        public Logical4300PlugIn(ICMClient IClientInterface)
            : base(IClientInterface)
        {
            Init();
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~Logical4300PlugIn()
        {
            // Called from the finalizer with false, so only the disposed flag is set; the form is
            // a managed object and is not touched from the finalizer thread.
            Dispose(false);
        }

        /// <summary>
        /// Public Dispose - Shouldn't be redefined - Call the protected Dispose function.
        /// </summary>
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) below.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Clean up the form if exists, and dispose the application
        /// </summary>
        /// <param name="disposing">Disposing flag</param>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    // Clean up the form
                    if (form != null)
                    {
                        // dispose form
                        if (!form.IsDisposed)
                        {
                            form.Dispose();
                        }
                    }
                }

                disposed = true;
            }
        }

        #endregion Constructors, Destructor, Dispose fucntions

        #region Functions

        /// <summary>
        /// Init the attributes of the plugin & mib
        /// </summary>
        private void Init()
        {
            // Plugin attributes
            NamePlugIn = "Torvalix4300";
            Description = "4300 Clocks Family";
            IsCommonPlugIn = false;

            // Read version from assembly infos
            Version ver = Assembly.GetExecutingAssembly().GetName().Version;
            // Minor version is padded to two digits with the invariant culture, so version 1.5
            // shows as "1.05" on every locale.
            this.Version = Utilities.Format("{0}.{1}", ver.Major, ver.Minor.ToString("00", CultureInfo.InvariantCulture));


            // Supported family/variant
            SupportedFamily.Add(eModuleFamily.TORVALIX4300);
            SupportedFamily.Add(eModuleFamily.TORVALIX4300B);
            SupportedFamily.Add(eModuleFamily.TORVALIX4300E);
            SupportedFamily.Add(eModuleFamily.TORVALIX4300H);
            // "ALL" accepts every variant of the listed families.
            SupportedVariant.Add("ALL");

            // Icon
            PlugInIconImage = Resources.logical;

            // Other attributes
            form = null;
            mib = null;
        }

        /// <summary>
        /// Open function, allows to display a form.
        /// </summary>
        /// <param name="parent">Refered calling Window</param>
        /// <param name="list">Optional slot name as first item</param>
        /// <returns>The opened form (can be null)</returns>
        public override System.Windows.Forms.Form Open(ICMClientBase parent, params object[] list)
        {            
            if (ClientInterface != null && parent != null)
            {
                // Get mib info
                string variant = null;
                eModuleFamily family = default(eModuleFamily);
                ClientInterface.Mib.GetMibFamily(out family, out variant);
                IDebugLog debugLog = ClientInterface.DebugInfo;
                
                // Create Logical4300 form
                this.form = new Logical4300Form(parent, mib as IHoldover4300Mib, debugLog);
                
                // title of window displays the family name
                string familyName;
                // Names shorter than three characters cannot lose the three-character prefix, so
                // "Na" is shown instead.
                if (family.ToString().Length < 8)
                {
                    familyName = "Na";
                }
                else
                {
                    // Drops the first three characters of the enum name, so TORVALIX4300B becomes
                    // "4300B".
                    familyName = family.ToString().Substring(8, family.ToString().Length-8);
                }

                string slot = string.Empty;
                if (list != null && list.Length > 0)
                {
                    // The first optional argument must be a string; any other type throws an
                    // InvalidCastException here.
                    slot = (string)list[0];
                }

                if (string.IsNullOrEmpty(slot))
                {
                    form.Text = Utilities.Format("Logical View of {0} Family", familyName);
                }
                else
                {
                    form.Text = Utilities.Format("Logical View of {0} Family [{1}]", familyName, slot);
                }

                form.Show();

                // Return the opened form
                return form;
            }

            // With no client interface or no parent window, no form is created.
            return null;
        }

        /// <summary>
        /// Returns the production control
        /// </summary>
        /// <returns>Control containing production</returns>
        public override ProductionUserControl GetProductionControl()
        {
            // Gets the current mib field, which is null until InstanciateMib has run.
            return new ProductionControl(mib);
        }

        /// <summary>
        /// Bring the current opened Form to front
        /// </summary>
        /// <returns>Returns false if the form is not opened</returns>
        public override bool BringToFront()
        {
            // A form already closed and disposed gives false, so the host opens a new one.
            if (form != null && !form.IsDisposed)
            {
                // Bring to front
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
            return new CM4300ComStub();
        }

        /// <summary>
        /// Instanciate the mib
        /// </summary>
        /// <returns>Instance of the mib</returns>
        public override ICommonMib InstanciateMib()
        {
            // Instanciate the model
            string variant = null;
            eModuleFamily family = default(eModuleFamily);
            // Family and variant come from the client's generic mib and are copied to the new
            // family-specific mib below.
            ClientInterface.Mib.GetMibFamily(out family, out variant);

            IDebugLog debugLog = ClientInterface.DebugInfo;

            // A previous mib may still be polling on its own thread; it is stopped first so two
            // pollers never share the same comm link.
            if (mib != null)
            {
				// Stop Polling before creating a new mib.
				mib.StopPolling();
			}

            IModel model = new Model4300(ClientInterface.Comm, debugLog);
            mib = new Holdover4300Mib(model, ClientInterface.Comm, ClientInterface.UserMode, debugLog);
            mib.SetMibFamilyAndVariant(family, variant);
            mib.SessionId = ClientInterface.Mib.SessionId;
            mib.LoggedUser = ClientInterface.Mib.LoggedUser;
            mib.SetMibSupportedFunctionalities(ClientInterface.Mib.GetMibSupportedFunctionalities());
            // Detection is set directly to true without querying the equipment.
            mib.IsEquipmentDetected = true;

            return mib;
        }

        #endregion Functions
    }
}
