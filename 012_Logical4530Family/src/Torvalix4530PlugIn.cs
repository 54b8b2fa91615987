/*
 * Plugs a GPS clock module into the host framework. Init fills the plug-in's name, description,
 * version, TDM family and icon. InstanciateMib builds a Model4530 and GPS4530Mib from the client's
 * communication, user mode and mib data, then starts its polling. Open and GetProductionControl
 * hand that mib to a new form or production control. The stored mib is null until InstanciateMib
 * runs and is replaced on each later call after its polling is stopped.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using CYMETRA;


namespace Logical4530Family
{
    public class Torvalix4530PlugIn : CYMETRA.CMPlugInBase, IDisposable
    {
        //window and stuff
        private Form form;
        private bool disposed;
        /// <summary>
        /// Set only by InstanciateMib; Open and GetProductionControl pass whatever it holds, null
        /// included.
        /// </summary>
        private IGPS4530Mib mib;

        //init
        public
        Torvalix4530PlugIn()
        {
            // Both constructors run the same Init, with or without a client interface.
            Init();
        }

        public
        Torvalix4530PlugIn(CYMETRA.ICMClient IClientInterface)
            : base(IClientInterface)
        {
            Init();
        }

        ~Torvalix4530PlugIn()
        {
            Dispose(false);
        }

        public void
        Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void
        Dispose(bool disposing)
        {
            // Only the form is disposed on the explicit path; the flag stops a second call from
            // doing anything.
            if (!disposed)
            {
                if (disposing) //explicit disposed called by user
                {
                    if (form != null)
                    {
                        if (!form.IsDisposed)
                        {
                            form.Dispose();
                        }
                    }
                }

                disposed = true;
            }
        }

        /// <summary>
        /// Init
        /// </summary>
        private void
        Init()
        {
            NamePlugIn = "Torvalix4530";
            Description = "GPS Clock";
            IsCommonPlugIn = false;

            //version
            Version name = Assembly.GetExecutingAssembly().GetName().Version;
            // Minor is padded to two digits, so an assembly version of 2.5 gives "2.05" and 2.12
            // gives "2.12".
            Version = CYMETRA.Utilities.Format("{0}.{1}", name.Major, name.Minor.ToString("00"));

            //families
            SupportedFamily.Add(CYMETRA.eModuleFamily.FAMILY_TDM);
            SupportedVariant.Add("ALL");

            //image
            PlugInIconImage = FentaVia.Properties.Resources.logical;

            // Both start null; the form exists after Open and the mib after InstanciateMib.
            form = null;
            mib = null;
        }

        /// <summary>
        /// Open form
        /// </summary>
        public override Form
        Open(CYMETRA.ICMClientBase parent, params object[] list)
        {
            //open plugin
            if ((ClientInterface != null) && (parent != null))
            {
                // Reached only when both the client interface and the parent are present.
                CYMETRA.IDebugLog debugLog = ClientInterface.DebugInfo;
                string command = string.Empty;
                // The first list element, if any, is cast to string as the form's command; a
                // non-string element throws InvalidCastException.
                if ((list != null) && (list.Length > 0))
                {
                    command = (string)list[0];
                }

                // Every call builds a new form and overwrites the stored reference, so
                // BringToFront and Dispose act on the latest one only.
                form = new Logical4530Form(parent, mib, debugLog, command);
                form.Show();
                return form;
            }
            else
            {
                // Without a client interface or a parent, no form is made.
                return null;
            }
        }

        /// <summary>
        /// Production Unit
        /// </summary>
        public override CYMETRA.ProductionUserControl
        GetProductionControl()
        {
            // A new control on every call, built on the current mib.
            return new ProductionControl(mib);
        }

        /// <summary>
        /// BringToFront
        /// </summary>
        public override bool
        BringToFront()
        {
            // True only when an opened window is still alive; the reference is kept even after the
            // window is closed.
            if ((form != null) && !form.IsDisposed)
            {
                form.BringToFront();
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// plugin
        /// </summary>
        public override CYMETRA.ICMCom
        InstantiateComStub(int HardwareVersion, CYMETRA.eModuleFamily family)
        {
            return new CM4530ComStub();
        }

        /// <summary>
        /// Instanciate Mib
        /// </summary>
        public override CYMETRA.ICommonMib
        InstanciateMib()
        {
            //family
            string variant;
            CYMETRA.eModuleFamily family;
            // The family and variant are read from the client's current mib and copied onto the
            // new one below.
            ClientInterface.Mib.GetMibFamily(out family, out variant);

            //debug log
            CYMETRA.IDebugLog debugLog = ClientInterface.DebugInfo;

            //stop polling on mib
            if (mib != null)
            {
                // Polling on a previous mib is stopped before that mib is replaced.
                mib.StopPolling();
            }

            //new mib
            Model4530 model = new Model4530(debugLog);
            mib = new GPS4530Mib(model, ClientInterface.Comm, ClientInterface.UserMode, debugLog);
            mib.SetMibFamilyAndVariant(family, variant);
            // Session id, logged user and supported functionalities are copied from the client's
            // mib so the new mib carries the same session state.
            mib.SessionId = ClientInterface.Mib.SessionId;
            mib.LoggedUser = ClientInterface.Mib.LoggedUser;
            mib.SetMibSupportedFunctionalities(ClientInterface.Mib.GetMibSupportedFunctionalities());
            mib.IsEquipmentDetected = true;

            //start polling, Idle supported, done for all variant
            mib.StartPolling(false);

            // The returned mib is also kept in the field for later Open and GetProductionControl
            // calls.
            return mib;
        }
    }


    /// <summary>
    /// Model of 4530
    /// </summary>
    public class Model4530 : CYMETRA.Model, CYMETRA.IModel
    {
        public
        Model4530(CYMETRA.IDebugLog debugLog)
            : base(debugLog)
        {
            //alarm slogans
            string[] alarmSlogans = 
            {
                "START UP OR WARM UP",
                "HOLDOVER MODE",
                "TRACKED FAST MODE",
                "OUTPUT SIGNAL FAULT", 
                "OUTPUT SQUELCHED",
                "GPS TIMING ERROR",
                "GPS ANTENNA FAULT"
            };
            // Slogan order matches eAlarmKey4530 values 0 to 6, from start-up or warm-up to GPS
            // antenna fault.
            alarmEventSlogan = new CYMETRA.AlarmEventSlogan(alarmSlogans);

            //increments
            CYMETRA.ITimeIncrement timeIncrement = new CYMETRA.TimeIncrement(debugLog);

            //infos
            CYMETRA.IGpsInfos gpsInfos = new CYMETRA.GpsInfos(timeIncrement);
            // Every info object is new for each model, so models never share state; the time
            // increment alone is used both by the GPS infos and by SetAttributes.
            CYMETRA.IRetimingInfos retimingInfos = new CYMETRA.RetimingInfos(debugLog);
            CYMETRA.INetworkInfos networkInfos = new CYMETRA.NetworkInfos();
            CYMETRA.IAtdcInfos atdcInfos = new CYMETRA.AtdcInfos();
            CYMETRA.IOcxInfos ocxInfos = new CYMETRA.OcxInfos();
            CYMETRA.IInputOutputInfos ioInfos = new CYMETRA.InputOutputInfos(
                1, //output
                2, //input
                debugLog
            );

            // No expansion or NTP data exists on this unit, so both slots get null.
            SetAttributes(
                gpsInfos,
                retimingInfos,
                networkInfos,
                atdcInfos,
                ocxInfos,
                ioInfos,
                timeIncrement,
                null,
                null
            );

            //reset alarm states
            ResetAlarmDefaults();
        }
    }
}
