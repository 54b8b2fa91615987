/*
 * Exposes 5242 clock modules to a host application as a plugin, builds the data model those
 * modules use, and runs the background thread that polls them. The plugin registers the family and
 * creates the window, production control, communication stub and mib on request. It keeps the last
 * mib it built and hands that same object to later windows and production controls. Polling runs a
 * start-up sequence once, then loops over alarms, status, per-reference state and bypass until it
 * is asked to stop. Start and Stop coordinate with that thread through three wait handles and a
 * shared started flag.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using CYMETRA;


namespace Logical5242Family
{

    /// <summary>
    /// This class is the plugin interface class of the 5242
    /// </summary>
    public class Torvalix5242PlugIn : CMPlugInBase, IDisposable
    {


        #region Private Members

            /// <summary>
            /// Last window returned by Open; kept so BringToFront and Dispose can reach it.
            /// </summary>
            private Form form;
            private Boolean disposed;
            /// <summary>
            /// Stays null until InstanciateMib runs, so windows and production controls created
            /// before that receive a null mib.
            /// </summary>
            private IRTC5242Mib mib;

        #endregion

        #region Constructor & Destructor

            /// <summary>
            /// Default constructor of the plugin
            /// </summary>
            /// -----------------------------------------------------------------------------
            public Torvalix5242PlugIn()
            {
                // Both constructors share Init so the name, family, variant and icon are set the
                // same way whichever one the host uses.
                Init();
            }

            public Torvalix5242PlugIn(ICMClient IClientInterface) : base(IClientInterface)
            {
                Init();
            }

            ~Torvalix5242PlugIn()
            {
                // The finalizer passes false, so it never touches the form, which may already have
                // been finalized by then.
                Dispose(false);
            }

        #endregion

        /// -----------------------------------------------------------------------------
        /// <summary>
        /// Dispose plugin
        /// </summary>
        /// -----------------------------------------------------------------------------
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// -----------------------------------------------------------------------------
        /// <summary>
        /// Dispose plugin
        /// </summary>
        /// -----------------------------------------------------------------------------
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    // Only the managed form is released here, and only on an explicit Dispose; an
                    // already closed form is skipped so it is not disposed twice.
                    if (form != null) { if (!form.IsDisposed) { this.form.Dispose(); } }
                }
                // Setting the flag makes later calls, including the finalizer's, do nothing.
                this.disposed = true;
            }
        }


        /// -----------------------------------------------------------------------------
        /// <summary>
        /// Set parameters of the plugin
        /// </summary>
        /// -----------------------------------------------------------------------------
        private void Init()
        {
            NamePlugIn = "Torvalix5242";
            Description = "5242 Clocks";
            this.IsCommonPlugIn = false;

            // The plugin version comes from this assembly's own version, not from a constant.
            Version vers = Assembly.GetExecutingAssembly().GetName().Version;
            // Only major and minor are used, and the minor part is padded to two digits: major 3
            // and minor 7 give "3.07", minor 12 gives "3.12".
            Version = Utilities.Format("{0}.{1}", vers.Major, vers.Minor.ToString("00",CultureInfo.InvariantCulture));

            SupportedFamily.Add(eModuleFamily.FAMILY_5242);
            // The single "ALL" entry is the only variant this plugin adds.
            SupportedVariant.Add("ALL");

            this.PlugInIconImage = AlsaRix.Properties.Resources.logical;
            form = null;
            mib = null;
        }

        /// -----------------------------------------------------------------------------
        /// <summary>
        /// Open screens of the plugin
        /// </summary>
        /// <param name="parent">CM-TL1 form</param>
        /// <param name="list">additional list of parameters</param>
        /// <returns>handle of the plugin (the plugin's form)</returns>
        /// -----------------------------------------------------------------------------
        public override Form Open(ICMClientBase parent, params object[] list)
        {
            // Without a client interface or a parent there is nothing to show, and null is
            // returned instead of a form.
            if (ClientInterface != null && parent != null)
            {
                IDebugLog debugLog = ClientInterface.DebugInfo;
                string msgId = string.Empty;
                // The first extra argument, when present, is taken as a message id; a non-string
                // value there makes the cast throw, and a null element leaves the id null.
                if (list != null && list.Length > 0) { msgId = (string)list[0]; }

                // The window receives the mib held at this moment, which is null unless
                // InstanciateMib has already run.
                form = new Logical5242Form(parent, mib, debugLog, msgId);
                form.Show();
                return form;        // return form handle
            }
            return null;
        }

        /// -----------------------------------------------------------------------------
        /// <summary>
        /// Set the user control for production mode
        /// </summary>
        /// -----------------------------------------------------------------------------
        public override CYMETRA.ProductionUserControl GetProductionControl()
        {
            // A new production control is built on every call, each one sharing the current mib.
            return new ProductionControl(mib);
        }

        /// -----------------------------------------------------------------------------
        /// <summary>
        /// Bring the plugin in front of the CM-TL1
        /// </summary>
        /// -----------------------------------------------------------------------------
        public override bool BringToFront()
        {
            // Returns false when no window was opened or the user has closed it, so the caller can
            // tell the plugin has nothing on screen.
            if (form != null && !form.IsDisposed) 
            { 
                form.BringToFront();
                return true;
            }
            return false;
        }

        /// -----------------------------------------------------------------------------
        /// <summary>
        /// Instantiate the communication stub specific to the module and the plugin
        /// </summary>
        /// -----------------------------------------------------------------------------
        public override ICMCom InstantiateComStub(int HardwareVersion, eModuleFamily family)
        {
            // Neither the hardware version nor the family changes the result; every module gets
            // the same stub type.
            return new CM5242ComStub();
        }

        /// -----------------------------------------------------------------------------
        /// <summary>
        /// Instanciate mib object corresponding to specific module and plugin
        /// </summary>
        /// -----------------------------------------------------------------------------
        public override ICommonMib InstanciateMib()
        {
            eModuleFamily eFamily = default(eModuleFamily); string sCardVariant = null;
            // Family and variant are read from the client's current mib so the new mib reports the
            // same identity.
            ClientInterface.Mib.GetMibFamily(out eFamily, out sCardVariant);
            IDebugLog dbg = ClientInterface.DebugInfo;
            // The previous mib's polling is stopped before the field is replaced, so its loop does
            // not keep running against the connection alongside the new one.
            if (mib != null) { mib.StopPolling(); }
            // Each call builds a fresh model and mib on the client's communication channel, user
            // mode and debug log.
            mib = new RTC5242Mib(new Model5242(dbg), ClientInterface.Comm, ClientInterface.UserMode, dbg);
            mib.SetMibFamilyAndVariant(eFamily, sCardVariant);
            // Session, logged user and supported functionalities are copied from the client's mib
            // so the new one continues the existing session.
            mib.SessionId = ClientInterface.Mib.SessionId;
            mib.LoggedUser = ClientInterface.Mib.LoggedUser;
            mib.SetMibSupportedFunctionalities(ClientInterface.Mib.GetMibSupportedFunctionalities());
            // The equipment is marked detected directly, without asking the module.
            mib.IsEquipmentDetected = true;
            return mib;
        }
    }

    /// -----------------------------------------------------------------------------
    /// <summary>
    /// Class for Model5242
    /// </summary>
    /// -----------------------------------------------------------------------------
	public class Model5242 : CYMETRA.Model, CYMETRA.IModel
{
    /// -----------------------------------------------------------------------------
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="debugLog">debug interface instance</param>
    /// -----------------------------------------------------------------------------
    public Model5242(CYMETRA.IDebugLog debugLog) : base(debugLog)
        {
            // These alarm texts are handed to AlarmEventSlogan in this order, so their positions
            // are what it receives.
            string[] AlarmsSlogan =
            {
                "NO REFERENCE SIGNAL",
                "OUTPUT SIGNAL FAILURE",
                "BYPASS ACTIVE",
                "SLIP OVERFLOW",
                "SLIP ERROR RATE EXCEEDED",
                "INPUT SIGNAL FAILURE",
                "TILE SET FAILURE",
            };

            this.alarmEventSlogan = new AlarmEventSlogan(AlarmsSlogan);

            // Called only after alarmEventSlogan is assigned, so the reset runs with the 5242
            // texts in place.
            ResetAlarmDefaults();

            // One time-increment object is created and shared: GPS infos is built on it, and it is
            // also passed to SetAttributes.
            ITimeIncrement iTimeIncrement = new TimeIncrement(debugLog);

            IGpsInfos iGpsInfos = new GpsInfos(iTimeIncrement);

            IRetimingInfos iRetimingInfos = new RetimingInfos(debugLog);

            INetworkInfos iNetworkInfos = new NetworkInfos();

            IAtdcInfos iAtdc = new AtdcInfos();

            IOcxInfos iOcxInfos = new OcxInfos();

            IInputOutputInfos inputOutputInfos = new InputOutputInfos(1, 1, debugLog);

            // The last two attributes are passed as null; each info object above is created once
            // per model.
            SetAttributes(iGpsInfos,
                          iRetimingInfos,
                          iNetworkInfos,
                          iAtdc,
                          iOcxInfos,
                          inputOutputInfos,
                          iTimeIncrement,
                          null,
                          null);
            

        }
    }

    /// <summary>
    /// Runs the mib polling on a dedicated background thread; the pair Start and Stop is its only
    /// control surface.
    /// </summary>
    public class Polling : CMObject, IPolling, IDisposable
    {
#region Variables

        // Attributes
        private ICommonMib mib; 
        /// <summary>
        /// Set by the polling thread itself, before it signals pollingStarted, and cleared on exit
        /// or by Stop after an abort.
        /// </summary>
        private Boolean IsPollingStarted;
        private System.Threading.Thread pollingThread;
        private System.Threading.AutoResetEvent pollingStarted;
        /// <summary>
        /// Manual-reset so that, once set, every check in the loop keeps seeing the stop request
        /// until Start resets it.
        /// </summary>
        private System.Threading.ManualResetEvent eventStopPolling;
        /// <summary>
        /// Signalled by the thread as its last step; it starts signalled, matching the state before
        /// any thread exists.
        /// </summary>
        private System.Threading.AutoResetEvent pollingStopped;

#endregion Variables

        #region I M P L E M E N T A T I O N   O F   I D I S P O S E   I N T E R F A C E
        private Boolean disposed;


#endregion I M P L E M E N T A T I O N   O F   I D I S P O S E   I N T E R F A C E

#region Constructor

        /// -----------------------------------------------------------------------------
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mib"></param>
        /// <param name="debugLog"></param>
        /// -----------------------------------------------------------------------------
        public Polling(ICommonMib mib, IDebugLog debugLog) : base(debugLog)
        {
            this.mib = mib;

            // Assembly name used by the base object, presumably to label its debug log entries.
            AsmName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
            pollingStarted = new System.Threading.AutoResetEvent(false);
            eventStopPolling = new System.Threading.ManualResetEvent(false);
            pollingStopped = new System.Threading.AutoResetEvent(true);
        }

#endregion Constructor
#region Destructor

        ~Polling()
        {
            Dispose(false);
        }

        #region I M P L E M E N T A T I O N   O F   I D I S P O S E   I N T E R F A C E
        /// -----------------------------------------------------------------------------
        /// <summary>
        /// Dispose plugin
        /// </summary>
        /// -----------------------------------------------------------------------------
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// -----------------------------------------------------------------------------
        /// <summary>
        /// Dispose plugin
        /// </summary>
        /// -----------------------------------------------------------------------------
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    // The wait handles are closed only on an explicit Dispose, once the polling
                    // thread has been stopped.
                    Stop();
                    pollingStarted.Close();
                    eventStopPolling.Close();
                    pollingStopped.Close();
                }
                disposed = true;
            }
        }

        #endregion I M P L E M E N T A T I O N   O F   I D I S P O S E   I N T E R F A C E

#endregion Destructor

#region Public Functions

        /// -----------------------------------------------------------------------------
        /// <summary>
        /// Start the polling
        /// </summary>
        /// <param name="detectFunc"></param>
        /// <param name="NeName"></param>
        /// -----------------------------------------------------------------------------
        public bool Start(bool detectFunc, string NeName = "")
        {
            // A second Start while the thread runs returns true without creating another thread.
            if (IsPollingStarted) { return true; }

            Console.WriteLine("Thread Polling 5242 Starting...");

            // All three handles are reset before the new thread starts, so a stop request or
            // signal left from an earlier run cannot end or release this one early.
            this.eventStopPolling.Reset();
            this.pollingStarted.Reset();
            this.pollingStopped.Reset();

            System.Collections.ArrayList arg = new System.Collections.ArrayList();
            // The detect flag travels to the thread inside a list because the thread start method
            // takes a single object.
            arg.Add(detectFunc);

            pollingThread = new System.Threading.Thread(OnPollingThread);
            pollingThread.Name = "PollingThread5242";
            pollingThread.Start(arg);
            // Blocks with no timeout until the thread has set IsPollingStarted, so when Start
            // returns the flag is already true.
            this.pollingStarted.WaitOne(System.Threading.Timeout.Infinite, false);   // Wait for the thread to be well started

            return true;
        }

        /// -----------------------------------------------------------------------------
        /// <summary>
        /// Stop the polling
        /// </summary>
        /// -----------------------------------------------------------------------------
        public bool Stop()
        {
            // When polling was never started, or has already ended, Stop does nothing and still
            // returns true.
            if (IsPollingStarted)
            {
                this.eventStopPolling.Set();
                // Waits up to 2000 ms for the thread to finish its current step and leave the
                // loop.
                if (!this.pollingStopped.WaitOne(2000, false))
                {
                    AddDebugLog("Timeout when trying to stop Polling thread (aborting...)", System.Environment.StackTrace);
                    pollingThread.Abort();
                    // After an abort the thread never reaches its own cleanup, so the flag is
                    // cleared here to allow a later Start.
                    IsPollingStarted = false;
                }
            }

            return true;
        }



        #endregion Public Functions
        #region Private Functions

        /// -----------------------------------------------------------------------------
        /// <summary>
        /// Main loop for the polling thread for 5242 families
        /// </summary>
        /// <param name="param"></param>
        /// -----------------------------------------------------------------------------
        private void OnPollingThread(Object param)
        {
            mib.UpdatePollingProgress(0);
            // The first entry of the argument list is the detect flag that Start put there.
            Boolean DetectedFunc = (Boolean)(param as System.Collections.ArrayList)[0];

            IsPollingStarted = true;
            Console.WriteLine("Thread Polling Started...");
            // Released only after the flag is set, which is what lets Start return knowing polling
            // is running.
            pollingStarted.Set();               // Send polling started event

            mib.IsPolling = true;
            // The start-up sequence runs once per Start, before any stop request is checked;
            // errors are logged and the sequence goes on.
            CmdResult cmdRes = mib.RetrieveInventory();
            if (cmdRes.HasError()) { AddDebugLog(cmdRes.Message, System.Environment.StackTrace); }

            mib.UpdatePollingProgress(6);
            // Supported functionalities are only read from the module when Start was called with
            // the detect flag.
            if(DetectedFunc)
                {
                mib.IsPolling = true;
                cmdRes = mib.RetrieveSupportedFuntionalities();
                if (cmdRes.HasError()) { AddDebugLog(cmdRes.Message, System.Environment.StackTrace); }
                }     

            mib.UpdatePollingProgress(12);
            mib.IsPolling = true;
            cmdRes = mib.RetrieveInputConfig(1);
            if (cmdRes.HasError()) { AddDebugLog(cmdRes.Message, System.Environment.StackTrace); }


            mib.UpdatePollingProgress(15);
            // References are numbered 1 to 4 on the module; progress after each one is 18, 24, 30
            // and 36.
            for (int Nref = 0; Nref < 4; Nref++)
                { 
                mib.IsPolling = true;
                cmdRes = mib.RetrieveRTUAdmState(Nref + 1);
                if (cmdRes.HasError()) { AddDebugLog(cmdRes.Message, System.Environment.StackTrace); }

                mib.UpdatePollingProgress(18 + (Nref * 6));
                }

            // No delay separates cycles: a new cycle starts as soon as the previous one ends,
            // until a stop is requested.
            while (!eventStopPolling.WaitOne(0, false))
                {
                try{
                mib.IsPolling = true;
                cmdRes = mib.RetrieveAlarms();
                if (cmdRes.HasError()) { AddDebugLog(cmdRes.Message, System.Environment.StackTrace); }
                // Stop is checked after each retrieval so that a request takes effect after at
                // most one more call.
                if (eventStopPolling.WaitOne(0, false)) { break; }

                mib.UpdatePollingProgress(42);
                mib.IsPolling = true;
                cmdRes = mib.RetrieveStatus();
                if (cmdRes.HasError()) { AddDebugLog(cmdRes.Message, System.Environment.StackTrace); }
                if (eventStopPolling.WaitOne(0, false)) { break; }

                mib.UpdatePollingProgress(48);
                // Each reference adds two steps of 6: reference 1 reports 54 and 60, reference 2
                // 66 and 72, up to 90 and 96 for reference 4.
                int Progress = 54;
                for (int Nref = 0; Nref < 4; Nref++)
                    {
                    mib.IsPolling = true;
                    cmdRes = mib.RetrieveRTUState(Nref + 1);
                    if (cmdRes.HasError()) { AddDebugLog(cmdRes.Message, System.Environment.StackTrace); }
                    // These breaks only leave the per-reference loop; the bypass is still
                    // retrieved before the next check ends the cycle.
                    if (eventStopPolling.WaitOne(0, false)) { break; }

                    mib.UpdatePollingProgress(Progress);
                    Progress = Progress + 6;
                    mib.IsPolling = true;
                    cmdRes = mib.RetrieveSlipState(Nref + 1);
                    if (cmdRes.HasError()) { AddDebugLog(cmdRes.Message, System.Environment.StackTrace); }
                    if (eventStopPolling.WaitOne(0, false)) { break; }
                    
                    mib.UpdatePollingProgress(Progress);
                    Progress = Progress + 6;
                    }

                mib.IsPolling = true;
                cmdRes = mib.RetrieveBypass(1);
                if (cmdRes.HasError()) { AddDebugLog(cmdRes.Message, System.Environment.StackTrace); }
                if (eventStopPolling.WaitOne(0, false)) { break; }

                mib.UpdatePollingProgress(100);
                // Reached only when a full cycle completes without a stop request, so init is
                // reported finished after the first complete pass.
                mib.SetInitFinished();
                }
                catch (Exception e) { AddDebugLog(Utilities.Format("Polling Exception ({0})", e.Message), System.Environment.StackTrace); }

                }

            // Clearing this handle leaves it unsignalled for the next Start, which waits on it
            // again.
            pollingStarted.Reset();
            Console.WriteLine("Thread Polling Stopped...");
            // The flag is cleared before pollingStopped is signalled, so a Start that follows a
            // returned Stop starts a new thread.
            IsPollingStarted = false;
            // Releases the Stop call waiting on this handle; it stays signalled until the next
            // Start resets it.
            pollingStopped.Set();
        }

        #endregion Private Functions
    }

}
