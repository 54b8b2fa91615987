/*
 * Plug-in entry point for the 5230, 5201 and 5125 families, for any variant. InstanciateMib builds
 * a Model5230 with an output count chosen by family, wraps it in a GPS5230Mib that uses the
 * client's communication and user mode, and copies session, user and supported-functionality data
 * from the client's mib. Open and GetProductionControl use whichever mib the last InstanciateMib
 * call created, and that field is null until then. Open picks the 5201 form for 5201 and 5125
 * devices and the 5230 form for the others.
 */
using CmdResult = CYMETRA.CmdResult;
using ICMClient = CYMETRA.ICMClient;
using eModuleFamily = CYMETRA.eModuleFamily;
using Utilities = CYMETRA.Utilities;
using ICMClientBase = CYMETRA.ICMClientBase;
using ProductionUserControl = CYMETRA.ProductionUserControl;
using ProductionControl = CYMETRA.ProductionControl;
using ICMCom = CYMETRA.ICMCom;
using ICommonMib = CYMETRA.ICommonMib;
using IDebugLog = CYMETRA.IDebugLog;
using CMPlugInBase = CYMETRA.CMPlugInBase;
using IO = System.IO;

using System;
using System.Reflection;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;



namespace Logical5230Family
{
	#region "5230 Plugin"

	public class Torvalix5230PlugIn : CMPlugInBase, IDisposable
	{
		Form      form;		// Form object
		bool      disposed;  // Already disposed
		IGPS5230Mib mib;

		//— Constructors

		public Torvalix5230PlugIn()
		{
			Init();
		}

		public Torvalix5230PlugIn(ICMClient IClientInterface)
			: base(IClientInterface)
		{
			Init();
		}

		~Torvalix5230PlugIn()
		{
			Dispose(false);
		}

		//— IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		private void Dispose(bool disposing)
		{
			if (!disposed)
			{
				if (disposing)
				{
					// Only the form is released here. The mib and its polling are not stopped on
					// dispose.
					if (form != null && !form.IsDisposed)
					{
						form.Dispose();
					}
				}
				disposed = true;
			}
		}

		//— CMPlugInBase abstract Members

		void Init()
		{
			NamePlugIn      = "Torvalix5230";
			Description     = "5230 Clocks Family";
			IsCommonPlugIn	= false;
		    Version version = Assembly.GetExecutingAssembly().GetName().Version;
		    // Minor is padded to two digits: assembly version 2.5 gives "2.05".
		    Version = Utilities.Format($"{version.Major}.{version.Minor.ToString("00", CultureInfo.InvariantCulture)}");

            SupportedFamily.Add(eModuleFamily.FAMILY_5230);
			SupportedFamily.Add(eModuleFamily.FAMILY_5201);
			SupportedFamily.Add(eModuleFamily.FAMILY_5125);
			SupportedVariant.Add("ALL");

			PlugInIconImage = CyneLix.Properties.Resources.logical;

			form = null;
			mib = null;
		}

		public override Form Open(ICMClientBase parent, params object[] list)
		{
		    // Returns null without creating a form if there is no client interface or no parent.
		    if (ClientInterface == null || parent == null)
                return null;

		    IDebugLog debugInfo = ClientInterface.DebugInfo;
		    
            string remoteLogin = string.Empty;
            // An optional first argument is cast to string and used as the remote login. Otherwise
            // the login is empty.
            if (list != null && list.Length > 0)
		        remoteLogin = (string)list[0];

            string family;
		    eModuleFamily mibFamily;
		    ClientInterface.Mib.GetMibFamily(out mibFamily, out family);
		    if (mibFamily == eModuleFamily.FAMILY_5201 || mibFamily == eModuleFamily.FAMILY_5125)
		        form = new Logical5201Form(parent, mib, debugInfo, remoteLogin);
		    else
		        form = new Logical5230Form(parent, mib, debugInfo, remoteLogin);

            form.Show();
		    return form;
		}

		public override ProductionUserControl GetProductionControl()
		{
			return new ProductionControl(mib);
		}

		public override bool BringToFront()
		{
			if (form != null && !form.IsDisposed)
			{
				form.BringToFront();
				return true;
			}
			else
				return false;
		}

		public override ICMCom InstantiateComStub(int HardwareVersion, eModuleFamily family)
		{
			return new CM5230ComStub();
		}

		public override ICommonMib InstanciateMib()
		{
            ClientInterface.Mib.GetMibFamily(out eModuleFamily family, out string variant);

		    IDebugLog debugInfo = ClientInterface.DebugInfo;
            
            // Stops polling on the previous mib before it is replaced, so two mibs are not polling
            // at once.
            if (mib != null)
				mib.StopPolling();

		    Model5230 model;
            // 5201 and 5125 devices get 10 outputs; every other family gets 8.
            if (family == eModuleFamily.FAMILY_5201 || family == eModuleFamily.FAMILY_5125)
                model = new Model5230(10, debugInfo);
            else
                model = new Model5230(8, debugInfo);
            
            mib = new GPS5230Mib(model, ClientInterface.Comm, ClientInterface.UserMode, debugInfo);
			mib.SetMibFamilyAndVariant(family, variant);
			mib.SessionId					= ClientInterface.Mib.SessionId;
            mib.LoggedUser					= ClientInterface.Mib.LoggedUser;
			mib.SetMibSupportedFunctionalities(ClientInterface.Mib.GetMibSupportedFunctionalities());

            // The mib is marked as detected as soon as it is created, before any polling runs.
            mib.IsEquipmentDetected = true;

			return mib;
		}

	}
	#endregion


}
