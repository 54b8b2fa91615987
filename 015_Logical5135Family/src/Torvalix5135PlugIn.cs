using System;
using System.Windows.Forms;
using System.Reflection;
using ZalvaLia.Properties;
using CYMETRA;

namespace Logical5135Family
{
	/// <summary>
	/// Torvalix5135 plugin for CM
	/// </summary>
    public class Torvalix5135PlugIn : CMPlugInBase, IDisposable
	{
        private Form form;
        private bool disposed;
        private IGPS5135Mib mib;

		/// <summary>
		/// Default Constructor
		/// </summary>
		public Torvalix5135PlugIn() : base()
		{
			Init();   
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="IClientInterface">Interface to CM</param>
		public Torvalix5135PlugIn(ICMClient IClientInterface) : base(IClientInterface)
		{
			Init();
		}

        /// <summary>
        /// Destructor
        /// </summary>
        ~Torvalix5135PlugIn()
        {
            this.Dispose(false);
        }
        #region IDisposable Members

        /// <summary>
        /// Dispose the object
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    // Only the form is released here; a form the user already closed is skipped so
                    // it is not disposed twice.
                    if ((form != null) && (!form.IsDisposed))
                        form.Dispose();
                }

                this.disposed = true;
            }
        }

        /// <summary>
        /// Fiels Iniitialization
        /// </summary>
        private void Init()
        {
            NamePlugIn = "Torvalix5135";
            Description = "5135 Clocks";
            IsCommonPlugIn = false;

            Version asbVersion = Assembly.GetExecutingAssembly().GetName().Version;
            // Renders the version as major and two-digit minor, e.g. assembly version 3.7 becomes
            // "3.07"; the invariant culture keeps the digits the same on every locale.
            Version = CYMETRA.Utilities.Format("{0}.{1}", asbVersion.Major, asbVersion.Minor.ToString("00", System.Globalization.CultureInfo.InvariantCulture));

            SupportedFamily.Add(eModuleFamily.LOGICAL_5135);
            SupportedVariant.Add("ALL");
            PlugInIconImage = Resources.logical;
            this.form = null;
            this.mib = null;
        }

		#region ICMPlugIn Members

		/// <summary>
		/// Open the plugin in CM
		/// </summary>
		/// <param name="parent">The CM main window</param>
		/// <param name="list">Parameters</param>
		/// <returns>plugin main win</returns>
        public override Form Open(ICMClientBase parent, params object[] list)
		{
			if ((ClientInterface != null) && (parent != null))
			{
				IDebugLog logInfo = ClientInterface.DebugInfo;
				string moduleKey = string.Empty;
				if ((list != null) && (list.Length != 0))
				{
					// The first parameter, when present, must be a string module key, otherwise
					// the cast throws; with no parameters the key stays empty.
					moduleKey = (string)list[0];
				}

				// The form receives the mib created by InstanciateMib; if Open runs first, the
				// form gets null.
				this.form = new Logical5135Form(parent, this.mib, logInfo, moduleKey);
				this.form.Show();
				return this.form;
			}

			// Without a client interface or a parent window, no form is created and callers
			// receive null.
			return null;
		}
        /// <summary>
        /// Get the production test control
        /// </summary>
        /// <returns>plugin production control</returns>
        public override ProductionUserControl GetProductionControl()
        {
            // Each call builds a new control over the current mib, which is null until
            // InstanciateMib has run.
            return new ProductionControl(this.mib);
        }

		/// <summary>
		/// Bring the plugin form to front
		/// </summary>
		/// <returns>success</returns>
		public override bool BringToFront()
		{
			// Returns false while no undisposed form is open, so callers can tell nothing was shown.
			if (this.form != null && !this.form.IsDisposed)
			{
				this.form.BringToFront();
				return true;
			}

			return false;
		}

		/// <summary>
		/// Instantiate the Plugin com stub
		/// </summary>
		/// <param name="family">LOGICAL5135</param>
        /// <param name="HardwareVersion">HW revision</param>
        /// <returns>the instantiated stub</returns>
        public override ICMCom InstantiateComStub(int HardwareVersion, CYMETRA.eModuleFamily family)
		{
			return new CM5135ComStub() ;
		}

		/// <summary>
		/// Instantiate the Plugin Mib
		/// </summary>
		/// <returns>the instantiated Mib</returns>
		public override ICommonMib InstanciateMib()
		{
			string MibVariant = null;
			CYMETRA.eModuleFamily ModuleFamily = CYMETRA.eModuleFamily.LOGICAL_5135;
			// Both values start as defaults and are overwritten by reference with the family and
			// variant the client mib reports.
			this.ClientInterface.Mib.GetMibFamily(out ModuleFamily, out MibVariant);

			IDebugLog logInfo = this.ClientInterface.DebugInfo;
			
			// Only one background poller should run per plug-in, so the previous mib's polling is
			// stopped before it is replaced.
			if (this.mib != null)
			{
				this.mib.StopPolling();
			}

			Model5135 Model = new Model5135(logInfo);
			this.mib = new GPS5135Mib(Model, this.ClientInterface.Comm, this.ClientInterface.UserMode, logInfo );
			
			this.mib.SetMibFamilyAndVariant(ModuleFamily, MibVariant);
            this.mib.SessionId = this.ClientInterface.Mib.SessionId;
            this.mib.LoggedUser = this.ClientInterface.Mib.LoggedUser;
            this.mib.SetMibSupportedFunctionalities(this.ClientInterface.Mib.GetMibSupportedFunctionalities());
			// The new mib is marked as detected before it is returned, so callers receive it in
			// the detected state.
			this.mib.IsEquipmentDetected = true;

			return this.mib;
		}

		#endregion

	};
}
