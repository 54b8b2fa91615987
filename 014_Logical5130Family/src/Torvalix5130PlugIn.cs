using System;
using System.Reflection;
using System.Globalization;
using System.Windows.Forms;
using CYMETRA;

namespace Logical5130Family
{
	#region Plugin implementation
	/// <summary>
	/// Plug-In class of the Torvalix 5130 Family PlugIn.
	/// </summary>
	public class Torvalix5130PlugIn : CMPlugInBase, IDisposable
	{
		#region Constructor

		/// <summary>
		/// Constructor of the class
		/// </summary>
		public Torvalix5130PlugIn()
		{
			// Call Init method to set class attributes
			Init() ;
		}


		/// <summary>
		/// Constructor of the class
		/// </summary>
		/// <param name="IClientInterface">software interface of SMView or
		///                                SMLite</param>
		public Torvalix5130PlugIn(ICMClient IClientInterface) : base(IClientInterface)
		{
			// Call Init method to set class attributes
			Init() ;
		}


		/// <summary>
		/// Destructor
		/// </summary>
		~Torvalix5130PlugIn()
		{
			// Calls the dispose function
			Dispose (false) ;
		}


		/// <summary>
		/// Calls the dispose function
		/// </summary>
		public void Dispose()
		{
			// Dispose(true) releases the form, and the finalizer is then suppressed because
			// nothing is left for it to do. A second call does nothing because the disposed flag
			// is already set.
			Dispose(true) ;
			// This is called only after a successful Dispose(true), so an exception thrown by
			// form.Dispose leaves the finalizer registered.
			GC.SuppressFinalize(this) ;
		}


		/// <summary>
		/// Dispose function.
		/// </summary>
		/// <param name="disposing">indicates that dispose function should
		///                         release unmanaged resources.</param>
		private void Dispose(bool disposing)
		{
			// Check if this is the first time that the Dispose method has been
			// called
			if (!disposed)
			{
				// disposing indicates that all managed and unmanaged
				// resources shall be released
				if (disposing)
				{
					// If form is not disposed
					if ((form != null) && (!form.IsDisposed))
					{
						// Dispose form.
						form.Dispose() ;
					}
				}

				// Set disposed to true
				disposed = true ;
			}
		}
		#endregion


		#region Initialization of the class

		/// <summary>Initializes the attributes. </summary>
		private void Init()
		{
			// Init plug-in class attributes
			NamePlugIn = "Torvalix5130";
			// These name and description values are what the host shows for the plug-in.
			// IsCommonPlugIn = false marks it as specific to one device family rather than shared.
			Description = "5130 Clocks";
			IsCommonPlugIn = false ;
			// The plug-in version is taken from the assembly version, so bumping the assembly
			// version changes what the host displays.
			Version version = System.Reflection.Assembly.GetExecutingAssembly()
					.GetName().Version;
			// The minor number is padded to two digits with the invariant culture, so version 3.5
			// is shown as "3.05" whatever the locale.
			Version = Utilities.Format("{0}.{1}", version.Major, 
							version.Minor.ToString("00", CultureInfo.InvariantCulture)) ;

			// Init the supported Modules
			SupportedFamily.Add(eModuleFamily.DEFAULTFAMILY) ;
			// "ALL" is added as the single supported variant, so this plug-in accepts any variant
			// within DEFAULTFAMILY.
			SupportedVariant.Add("ALL") ;

			// Init picture resource
			PlugInIconImage = ElviDor.Properties.Resources.logical ;

			// Set form to null
			form = null;

			// Set mib to null
			mib = null ;
		}
		#endregion


		#region Public Methods

		/// <summary>
		/// Opens the plug-in. This method creates the plug-in's window.
		/// </summary>
		/// <param name="parent">reference to the main window or a window
		///                      containing controls</param>
		/// <param name="list">optional list of parameters</param>
		/// <returns>reference to the created window (can be null is something
		///          goes wrong)</returns>
		public override System.Windows.Forms.Form Open(ICMClientBase parent, params object[] list)
		{
			// Check if client interface and parent are not null
			if ((ClientInterface != null) && (parent != null))
			{
				// Get debug interface
				IDebugLog debugInfo = ClientInterface.DebugInfo ;

				// Init TL1 text
				string selectedTl1Group = string.Empty ;

				// Check if parameter list contains elements
				if ((list != null) && (list.Length > 0))
				{
					// Get TL1 text
					selectedTl1Group = (string)list[0] ;
				}

				// Create Form
				form = new Logical5130Form(parent, mib, debugInfo,
					                        selectedTl1Group) ;

				// Show form
				form.Show();

				// Returns the Form
				return form;
			}

			// Returns null
			return null;
		}

		/// <summary>
		/// Gives the production control of the plug-in
		/// </summary>
		/// <returns>object of ProductionUserControl</returns>
		public override ProductionUserControl GetProductionControl()
		{
			// Returns a new ProductionControl object
			return new ProductionControl(mib);
		}

		/// <summary>
		/// This method allows to bring to font the form existing.
		/// </summary>
		/// <returns>True is the form has been brought to font.
		///          False if form is null</returns>
		public override bool BringToFront()
		{
			// Checkf form is not null
			if (form != null && !form.IsDisposed)
			{
				// Bring to font the form
				form.BringToFront();

				// Returns true
				return true;
			}

			// Returns false (the form wasn't brought to font)
			return false;
		}

		/// <summary>
		/// Instantiate the ComStub object, the communication levelof the plug-in
		/// </summary>
		/// <param name="HardwareVersion">hardware version</param>
		/// <param name="family">module family</param>
		/// <returns>ComStub object</returns>
		public override ICMCom InstantiateComStub(int HardwareVersion, eModuleFamily family)
		{
			// Returns a new CM5130ComStub object
			return new CM5130ComStub() ;
		}


		/// <summary>
		/// Instanciate the MIB object (equivalent to old MibStub)
		/// </summary>
		/// <returns>reference to the MIB created</returns>
		public override ICommonMib InstanciateMib()
		{
			// Get family and variant of the module
			string variant = string.Empty ;
			// This value is only a default: GetMibFamily overwrites both family and variant by
			// ref.
			eModuleFamily family = eModuleFamily.DEFAULTFAMILY ;
			// This reads ClientInterface without a null check, unlike Open, so calling it before a
			// client interface is set throws NullReferenceException.
			ClientInterface.Mib.GetMibFamily(out family, out variant) ;

			// Get debug interface
			IDebugLog debugInfo = ClientInterface.DebugInfo ;

			// Check if mib object is not null
			if (mib != null)
			{
				// Stop polling thread if needed
				mib.StopPolling();
			}

			// The previous MIB's poller is stopped before it is replaced, so two pollers never run
			// against the same communication channel. Forms and production controls created
			// earlier still hold the old MIB reference.
			Model5130 model = new Model5130(debugInfo) ;

			// Create new GPS5130Mib object
			mib = new GPS5130Mib(model, ClientInterface.Comm,
			        ClientInterface.UserMode, debugInfo) ;

			// Set module family and variant
			mib.SetMibFamilyAndVariant(family, variant) ;

			// Set session Id
			mib.SessionId = ClientInterface.Mib.SessionId ;

			// Set the logged user id
			mib.LoggedUser = ClientInterface.Mib.LoggedUser ;

			// Set the supported feature
			mib.SetMibSupportedFunctionalities(
				ClientInterface.Mib.GetMibSupportedFunctionalities()) ;

			// Set that equipment is detected
			mib.IsEquipmentDetected = true ;

			// Return interface
			return mib ;
		}
		#endregion


		#region Private members
		/// <summary>Reference on the form </summary>
		private Form form ;

		/// <summary>Flag that indicates if Dispose method has been called. </summary>
		private bool disposed ;
		/// <summary>Reference on the MIB object. </summary>
		private IGPS5130Mib mib ;
		#endregion
	}
	#endregion
}
