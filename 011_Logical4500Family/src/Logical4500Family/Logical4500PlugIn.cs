using System;
using System.Windows.Forms;
using CYMETRA;
using System.Reflection;
using BraneVex.Properties;

namespace Logical4500Family
{
    /// <summary>
    /// Plug-in for the 4500 clock family: picks the GPS or no-GPS form, model and mib from the
    /// "AUX_INPUT" GPS type reported by the client's mib.
    /// </summary>
    public class Logical4500PlugIn : CMPlugInBase, IDisposable
    {
        /// <summary>
        /// Last form opened; reused by BringToFront and disposed with the plug-in.
        /// </summary>
        Form form;
        /// <summary>
        /// Set only by InstanciateMib; Open and GetProductionControl pass it on as-is, so it is
        /// null until InstanciateMib has run.
        /// </summary>
        ICommonMib mib;

        public Logical4500PlugIn()
            : base()
        {
            Init();
        }
        public Logical4500PlugIn(ICMClient IClientInterface)
            : base(IClientInterface)
        {
            Init();
        }

        /// <summary>
        /// Finalizer path passes false, so the form is not touched from the finalizer thread.
        /// </summary>
        ~Logical4500PlugIn()
        {
            Dispose(false);
        }

        #region IDisposable Members

        // Implement IDisposable.
        // Do not make this method virtual.
        // A derived class should not be able to override this method.
        public void Dispose()
        {
            Dispose(true);
            // This object will be cleaned up by the Dispose method.
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue 
            // and prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        private bool disposed = false;
        // Dispose(bool disposing) executes in two distinct scenarios.
        // If disposing equals true, the method has been called directly
        // or indirectly by a user's code. Managed and unmanaged resources
        // can be disposed.
        // If disposing equals false, the method has been called by the
        // runtime from inside the finalizer and you should not reference
        // other objects. Only unmanaged resources can be disposed.
        private void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this.disposed)
            {
                // If disposing equals true, dispose all managed
                // and unmanaged resources.
                if (disposing)
                {
                    // Dispose managed resources.
                    if (form != null && !form.IsDisposed)
                    {
                        form.Dispose();
                    }
                }

                // Note disposing has been done.
                disposed = true;
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Shared by both constructors so the plug-in registers the same identity, families and
        /// icon whichever host constructor is used.
        /// </summary>
        private void Init()
        {
            NamePlugIn = "Torvalix4500";
            Description = "4500 Clocks Family";
            IsCommonPlugIn = false;

            // Version shows major and two-digit minor from the assembly, e.g. 3.7 becomes "3.07".
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            Version = Utilities.Format("{0}.{1}", version.Major, version.Minor.ToString("00"));

            // Families this plug-in answers for; a family not listed here is not routed to it.
            SupportedFamily.Add(eModuleFamily.BraneVex);
            SupportedFamily.Add(eModuleFamily.Torvalix4500CESM);
            SupportedFamily.Add(eModuleFamily.Torvalix4518Family);
            SupportedFamily.Add(eModuleFamily.Torvalix4518CESM);
            SupportedFamily.Add(eModuleFamily.Torvalix4517Family);
            SupportedFamily.Add(eModuleFamily.Torvalix4517CESM);
            SupportedFamily.Add(eModuleFamily.Torvalix4516Family);
            SupportedFamily.Add(eModuleFamily.Torvalix4516CESM);
            SupportedFamily.Add(eModuleFamily.Torvalix4500XLFamily);
            // "ALL" accepts every variant of the listed families.
            SupportedVariant.Add("ALL");
            PlugInIconImage = Resources.logical;
            
            form = null;
            mib = null;
        }
        #endregion

        #region Abstract Methods
        /// <summary>
        /// Returns null without creating a form when there is no client interface or no parent.
        /// </summary>
        public override Form Open(ICMClientBase parent, params object[] list)
        {
            // ClientInterface can be null in case of Unit test
            if (ClientInterface != null && parent != null)
            {
                string sGpsType;
                eModuleFamily family;
                ClientInterface.Mib.GetMibFamily(out family, out sGpsType);

                IDebugLog debugLog = ClientInterface.DebugInfo;
                // "AUX_INPUT" selects the no-GPS form; every other GPS type gets the GPS form.
                if (sGpsType == "AUX_INPUT")
                {
                    // The mib is cast with "as", so a mib of another type reaches the form as
                    // null.
                    form = new Logical4500NoGPSForm(parent, mib as IGPS4500Mib, debugLog);
                }
                else
                {
                    form = new Logical4500Form(parent, mib as IGPS4500Mib, debugLog);
                }
                // Drops the first three characters of the family name for the title; a name
                // shorter than 3 characters gives "Na". E.g. "Torvalix4518Family" gives
                // "menex4518Family".
                string name = (family.ToString().Length < 3 ? "Na" : family.ToString().Substring(3, family.ToString().Length - 3));

                    string sName = String.Empty;
                    // The first optional argument, if any, must be a string; it is shown in
                    // brackets in the title.
                    if (list != null && list.Length > 0)
                        sName = (string)list[0];
                    if (String.IsNullOrEmpty(sName))
                        form.Text = Utilities.Format("Logical View of GPS {0} Family", name);
                    else
                        form.Text = Utilities.Format("Logical View of GPS {0} Family [{1}]", name, sName);

                    form.Show();

                return form;
            }
            return null;
        }

        /// <summary>
        /// Built on the current mib, which is null until InstanciateMib has run.
        /// </summary>
        public override ProductionUserControl GetProductionControl()
        {
            return new ProductionControl(mib);
        }

        /// <summary>
        /// Returns false when no form has been opened yet.
        /// </summary>
        public override bool BringToFront()
        {
            if (form != null && !form.IsDisposed)
            {
                form.BringToFront();
                return true;
            }
            return false;
        }

        public override ICMCom InstantiateComStub(int HardwareVersion, eModuleFamily family)
        {
            return new CM4500ComStub();
        }

        /// <summary>
        /// Builds a fresh model and mib for the family and GPS type reported by the client;
        /// requires ClientInterface to be set.
        /// </summary>
        public override ICommonMib InstanciateMib()
        {
            string sGpsType;
            eModuleFamily family;
            ClientInterface.Mib.GetMibFamily(out family, out sGpsType);

            IDebugLog debugLog = ClientInterface.DebugInfo;

            eProcessorType processorType;
            // 4516, 4517 and 4518 families, with or without CESM, use the new processor type;
            // every other family, XL included, uses the old one.
            switch (family)
            {
                case eModuleFamily.Torvalix4516Family:
                case eModuleFamily.Torvalix4516CESM:
                case eModuleFamily.Torvalix4517Family:
                case eModuleFamily.Torvalix4517CESM:
                case eModuleFamily.Torvalix4518Family:
                case eModuleFamily.Torvalix4518CESM:
                    processorType = eProcessorType.eProcessorTypeNEW;
                    break;
                default:
                    processorType = eProcessorType.eProcessorTypeOLD;
                    break;
            }

            IModel model;

            // Stops polling on the previous mib before it is replaced, so two mibs never poll the
            // same device.
            if (mib != null)
                mib.StopPolling();

            // Same "AUX_INPUT" test as Open, so the form and mib chosen for one device match.
            if (sGpsType == "AUX_INPUT")
            {
                model = new Model4500NoGPS(debugLog);
                mib = new GPS4500NoGPSMib(processorType, model, ClientInterface.Comm, ClientInterface.UserMode, debugLog);
            }
            else
            {
                model = new Model4500(debugLog);
                mib = new GPS4500Mib(processorType, model, ClientInterface.Comm, ClientInterface.UserMode, debugLog);
            }

            // Session, user and functionalities are copied from the client mib so the new mib
            // starts in the same session state.
            mib.SetMibFamilyAndVariant(family, sGpsType);
            mib.SessionId = ClientInterface.Mib.SessionId;
            mib.LoggedUser = ClientInterface.Mib.LoggedUser;
            mib.SetMibSupportedFunctionalities(ClientInterface.Mib.GetMibSupportedFunctionalities());
            // Marked as detected because it is built only for equipment the client already
            // reports.
            mib.IsEquipmentDetected = true;

            return mib;
        }
        #endregion
    }
}
