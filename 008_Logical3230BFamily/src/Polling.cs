/*
 * Runs a background thread that reads a device's state through the mib interface and reports
 * progress from 0 to 100. The thread first runs a one-time setup sequence: inventory, admin
 * states, output frequency, PSU states, output squelch, PPS polarity and flash settings. It then
 * repeats a status cycle until the stop event is set. Start launches the thread and blocks until
 * the thread signals pollingStarted. Stop sets eventStopPolling and waits up to 2 s on
 * pollingStopped before aborting the thread. When a command fails in the loop, CheckLossOfComm may
 * reopen the serial port and renegotiate the baud rate.
 */
using System;
using System.Collections;
using System.Reflection;
using System.IO.Ports;
using System.Threading;

using CYMETRA;

namespace Logical3230BFamily
{
    public class Polling : CMObject, IPolling, IDisposable
    {
        #region Private Fields
        private ICesium3230BMib mib;

        private bool disposed = false;

        /// <summary>
        /// Set by the polling thread once setup has begun and cleared when it exits. Stop also
        /// clears it after aborting the thread. While it is true, Start returns at once and does
        /// not create a second thread.
        /// </summary>
        private bool IsPollingStarted;
        private Thread pollingThread;

        /// <summary>
        /// Auto-reset event that the thread sets after IsPollingStarted is true; Start blocks on it
        /// so callers only return once the thread is running.
        /// </summary>
        private AutoResetEvent pollingStarted;
        /// <summary>
        /// Manual-reset, so once Stop sets it, it stays signaled for every later WaitOne in the
        /// loop and in CheckResult until Start resets it.
        /// </summary>
        private ManualResetEvent eventStopPolling;
        /// <summary>
        /// Set by the thread as its very last step; Stop waits on it to know the loop has ended.
        /// </summary>
        private AutoResetEvent pollingStopped;
        #endregion // Private Fields

        #region Constructors
        // Constructor
        public Polling(ICesium3230BMib mib, IDebugLog debugLog)
            : base(debugLog)
        {
            this.mib = mib;
            // AsmName is a member of the CMObject base and is filled with the running assembly's
            // name.
            this.AsmName = Assembly.GetExecutingAssembly().GetName().Name;

            this.pollingStarted = new AutoResetEvent(false);

            this.eventStopPolling = new ManualResetEvent(false);
            // Created signaled so the object reads as stopped before any run; Start resets it for
            // each new thread.
            this.pollingStopped = new AutoResetEvent(true);
        }
        #endregion // Constructors

        #region Destructors
        // Destructor
        ~Polling()
        {
            // Finalizer path passes false, so Stop is not called and the events are not closed
            // from the finalizer thread.
            this.Dispose(false);
        }

        #endregion // Destructors

        #region Public Functions

        #region IDisposable
        /// <summary>
        /// Performs application-defined tasks associated with freeing, 
        /// releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // After an explicit Dispose the finalizer has nothing left to do, so it is suppressed.
            GC.SuppressFinalize(this);
        }
        #endregion // IDisposable
        #endregion // Public Functions

        #region Private Functions

        #region IDisposable
        /// <summary>
        /// Performs application-defined tasks associated with freeing, 
        /// releasing, or resetting unmanaged resources.
        /// </summary>
        private void Dispose(bool disposing)
        {
            // Makes repeated Dispose calls harmless; the events are closed only once.
            if (!this.disposed)
            {
                // Only an explicit Dispose stops the thread and closes the wait handles. Closing
                // them while the thread still waits on them would make those waits throw.
                if (disposing)
                {
                    // Stop the polling thread before its events are closed
                    this.Stop();
                    // Dispose managed resources
                    this.pollingStarted.Close();

                    this.eventStopPolling.Close();
                    this.pollingStopped.Close();
                }

                this.disposed = true;
            }
        }
        #endregion // IDisposable
        #endregion // Private Functions

        #region IPolling Members
        #region Public Functions
        /// <summary>
        /// Returns true both when polling is already running and after the new thread has signalled
        /// it started.
        /// </summary>
        public bool Start(bool detectFunc, string NeName = "")
        {
            if (IsPollingStarted)
            {
                return true;
            }
            // Clears signals left by a previous run. If eventStopPolling stayed set, the new loop
            // would exit on its first check. Resetting pollingStopped makes Stop wait for this run
            // rather than the last one.
            this.eventStopPolling.Reset();
            this.pollingStarted.Reset();
            this.pollingStopped.Reset();

            // Create the polling thread
            ArrayList parameters = new ArrayList();
            parameters.Add(detectFunc);
            this.pollingThread = new Thread(this.OnPollingThread);
            this.pollingThread.Name = "PollingThreadCesium3230B";
            // The thread receives the ArrayList as its object parameter.
            this.pollingThread.Start(parameters);

            // Wait for Polling started Event
            pollingStarted.WaitOne(Timeout.Infinite, false);

            return true;
        }

        /// <summary>
        /// Always returns true. It does nothing when polling is not running, and on timeout it
        /// returns only after Abort has been requested.
        /// </summary>
        public bool Stop()
        {
            if (IsPollingStarted)
            {
                this.eventStopPolling.Set();
                // Waits up to 2 s for the thread to reach the end of its loop. After that the
                // thread is aborted and IsPollingStarted is cleared here, while the stopped event
                // may be left as it was.
                if (!this.pollingStopped.WaitOne(2000, false))
                {
                    string debugLogText = "Timeout when trying to stop Polling thread (aborting...)";
                    this.AddDebugLog(debugLogText, Environment.StackTrace);
                    // Abort skips the thread's exit code, so pollingStopped is not set on this
                    // path.
                    this.pollingThread.Abort();
                    this.IsPollingStarted = false;
                }
            }
            return true;
        }
        #endregion // Public Functions

        #region Private Functions

        // Polling function
        private void OnPollingThread(object param)
        {
            // Get General Model
            Model3230B ModelCesium = this.mib.Model as Model3230B;

            // Get Module Family
            eModuleFamily mibFamily = default(eModuleFamily);
            string name = null;

            double firmVersion;

            // Slot Detection
            this.mib.UpdatePollingProgress(0);

            // Modification du timeout de dialogue avec la platine
            this.mib.GetComm().SetCmdTimeout(4000);

            // Set before pollingStarted is signalled, so Start's caller sees the flag already
            // true.
            this.IsPollingStarted = true;
            Console.WriteLine("Thread Polling Cesium Started...");
            this.pollingStarted.Set();

            CmdResult result;
            eUserMode userMode;

            // Read once per run; the same value decides both the setup enable command and the
            // per-cycle state machine read.
            userMode = this.mib.UserMode;
            if (userMode != eUserMode.Basic)
            {
                // Cesium Polling
                this.mib.IsPolling = true;
                // Sent only in non-Basic modes, before any retrieval.
                result = this.mib.SendEnableTORVALIXCommands(true);
                // In setup, every error is only logged and the sequence goes on, so a failed read
                // leaves the model as it was.
                if (result.HasError())
                {
                    this.AddDebugLog(result.Message, Environment.StackTrace);
                }
                this.mib.UpdatePollingProgress(2);
            }
            
            // Cesium Polling
            this.mib.IsPolling = true;
            // Must run before the lookups below, which read the inventory lists this call fills.
            result = this.mib.RetrieveInventory();
            if (result.HasError())
            {
                this.AddDebugLog(result.Message, Environment.StackTrace);
            }
            this.mib.UpdatePollingProgress(4);

            // Mise a jour des valeurs de config
            this.mib.Model.Inventory.GetListOfInfo();

            // Get Firmware Version
            firmVersion = 1;
            // The entry's position is found by its name. The out argument always overwrites the
            // initial 1, so later checks use whatever ConvertToDouble assigns.
            int index = this.mib.Model.Inventory.GetListOfInfoName().IndexOf("Firmware Version");
            MibConvert.ConvertToDouble(this.mib.Model.Inventory.GetListOfInfo()[index], out firmVersion);

            // Check if Expansion FPGA is present
            bool ExpInventoryPolling = false;
            index = this.mib.Model.Inventory.GetListOfInfoName().IndexOf("FPGA Expansion Version");
            // When the entry is missing (IndexOf gives -1) or sits at position 0,
            // ExpInventoryPolling stays false and the loop never re-reads the inventory.
            if (index > 0)
            {
                if (this.mib.Model.Inventory.GetListOfInfo()[index] == "-")
                {
                    // A "-" value makes the loop re-read the inventory each cycle while an
                    // expansion is present, until a real version appears.
                    ExpInventoryPolling = true;
                }
                else
                {
                    ExpInventoryPolling = false;
                }
            }

            // Cesium Polling
            this.mib.IsPolling = true;
            // Admin state is read for index 1 here and index 2 below, with progress 6 and 8.
            result = this.mib.RetrieveAdmState(1);
            if (result.HasError())
            {
                this.AddDebugLog(result.Message, Environment.StackTrace);
            }
            this.mib.UpdatePollingProgress(6);

            // Cesium Polling
            this.mib.IsPolling = true;
            result = this.mib.RetrieveAdmState(2);
            if (result.HasError())
            {
                this.AddDebugLog(result.Message, Environment.StackTrace);
            }
            this.mib.UpdatePollingProgress(8);

            // Cesium Polling
            this.mib.IsPolling = true;
            result = this.mib.RetrieveOutputFrequency();
            if (result.HasError())
            {
                this.AddDebugLog(result.Message, Environment.StackTrace);
            }
            this.mib.UpdatePollingProgress(10);

            // PSU not supported in version 1.03
            if (firmVersion >= 1.09)
            {
                // Cesium Polling
                this.mib.IsPolling = true;
                // Only when the version is at least 1.09, e.g. 1.09 or 1.10; 1.08 skips both PSU
                // reads, and progress then jumps from 10 to the squelch step.
                result = this.mib.RetrievePSUAdmState(1);
                if (result.HasError())
                {
                    this.AddDebugLog(result.Message, Environment.StackTrace);
                }
                this.mib.UpdatePollingProgress(11);
                this.mib.IsPolling = true;
                result = this.mib.RetrievePSUAdmState(2);
                if (result.HasError())
                {
                    this.AddDebugLog(result.Message, Environment.StackTrace);
                }
                this.mib.UpdatePollingProgress(12);
            }

            // Get Output Squelch Enabling Configuration
            for (int n = 0; n < 6; n++)
            {
                // Cesium Polling
                this.mib.IsPolling = true;
                // Reads squelch for outputs 1 to 6 with a first argument of 0. Progress is 12 +
                // 2n: n=0 gives 12 and n=5 gives 22.
                result = this.mib.RetrieveOutputSquelch(0, n + 1);
                if (result.HasError())
                {
                    this.AddDebugLog(result.Message, Environment.StackTrace);
                }
                this.mib.UpdatePollingProgress(12 + (n * 2));    // (from 12 to 22)
            }

            // PPS Input Polarity
            this.mib.IsPolling = true;
            result = this.mib.RetrievePPSInputPolarity();
            if (result.HasError())
            {
                this.AddDebugLog(result.Message, Environment.StackTrace);
            }
            this.mib.UpdatePollingProgress(24);

            // Internal Flash
            this.mib.IsPolling = true;
            byte[] status;
            // The first argument is 1280 * 1024 = 1310720.
            result = this.mib.ReadFlash(1280 * 1024, out status);
            if (result.HasError())
            {
                this.AddDebugLog(result.Message, Environment.StackTrace);
            }
            else
            {
                // The monitoring converter is updated only when the flash read succeeded; on
                // error, the settings stay as they were.
                ModelCesium.Monitoring.Converter.UpdateSettingsFromFlash(status);
            }
            this.mib.UpdatePollingProgress(26);

            // Get Module Family
            this.mib.GetMibFamily(out mibFamily, out name);
            // The OM5585 family casts the mib to ICesium5585Mib. A failure here is logged and may
            // trigger a communication recovery.
            if (mibFamily == eModuleFamily.OM5585)
            {
                this.mib.IsPolling = true;
                result = (this.mib as ICesium5585Mib).RetrieveMacFirmwareVersion();
                if (result.HasError())
                {
                    this.AddDebugLog(result.Message, Environment.StackTrace);
                    this.CheckLossOfComm();
                }
            }
            this.mib.UpdatePollingProgress(28);

            // Starts at 0, so the first cycle runs at once. Each cycle then picks the wait before
            // the next one: 3000 ms with monitoring enabled, 1000 ms otherwise.
            int timeout = 0;
            // WaitOne returns true as soon as Stop sets the event, ending the loop even in the
            // middle of a wait.
            while (!this.eventStopPolling.WaitOne(timeout, false))
            {
                try
                {
                    if (ModelCesium.Monitoring.Enabled)
                    {
                        timeout = 3000;
                    }
                    else
                    {
                        timeout = 1000;
                    }
                    // Cesium Polling
                    this.mib.IsPolling = true;
                    result = this.mib.RetrieveStatus();
                    // CheckResult returns false only when the stop event is set within its 100 ms
                    // wait. A failed command by itself does not end the loop; only a stop request
                    // does. Each call adds up to 100 ms to the cycle.
                    if (!CheckResult(result, true)) // Restart polling if an error occured
                        break;
                    this.mib.UpdatePollingProgress(30);
                    // Cesium Polling
                    this.mib.IsPolling = true;
                    result =
                                     this.mib.RetrieveAlarms();
                    if (!CheckResult(result, true)) // Restart polling if an error occured
                        break;
                    this.mib.UpdatePollingProgress(35);
                    // Cesium Polling
                    this.mib.IsPolling = true;
                    result = this.mib.RetrieveOutputState();
                    if (!CheckResult(result, true)) // Restart polling if an error occured
                        break;
                    this.mib.UpdatePollingProgress(40);

                    // PSU not supported in version 1.03
                    if (firmVersion >= 1.09)
                    {
                        // Cesium Polling
                        this.mib.IsPolling = true;
                        result = this.mib.RetrievePSUState();
                        // PSU state errors are only logged, without a stop check or communication
                        // recovery.
                        if (result.HasError())
                        {
                            this.AddDebugLog(result.Message, Environment.StackTrace);
                        }
                        this.mib.UpdatePollingProgress(42);
                    }

                    // Cesium Polling
                    this.mib.IsPolling = true;
                    result = this.mib.RetrieveExpansionStatus();
                    if (!CheckResult(result, true)) // Restart polling if an error occured
                        break;
                    this.mib.UpdatePollingProgress(45);

                    // Checks expansion slot 1. When it is absent, the model's SSM mode is forced
                    // to Disable instead of being read.
                    if (ModelCesium.Expansion.IsExpansionAvailable(1))
                    {
                        // Cesium Polling
                        this.mib.IsPolling = true;
                        result = this.mib.RetrieveSSMMode();
                        if (!CheckResult(result, true)) // Restart polling if an error occured
                            break;
                        this.mib.UpdatePollingProgress(50);
                    }
                    else
                    {
                        ModelCesium.Expansion.SetSSMMode(eSSMMode.Disable);
                        this.mib.UpdatePollingProgress(50);
                    }

                    // Battery status and info are read only when the model reports a battery state
                    // other than NotAvailable.
                    if (ModelCesium.GetBatteryState() != eBatteryState.NotAvailable)
                    {
                        // Cesium Polling
                        this.mib.IsPolling = true;
                        result = this.mib.RetrieveBatteryStatus();
                        if (!CheckResult(result, true)) // Restart polling if an error occured
                            break;
                        this.mib.UpdatePollingProgress(55);
                        // Control GPS?
                        if (MibConvert.ConvertToDouble(this.mib.Model.Inventory.GetListOfInfo()[5], out firmVersion))
                        {
                            // Control GPS available for version 1.02 or higher
                            if (firmVersion >= 1.02)
                            {
                                // Set true when inventory entry 5 parses to 1.02 or more, e.g.
                                // 1.05. It is false when the value is below 1.02 or does not
                                // parse.
                                ModelCesium.ControlVoltageAvailable = true;
                                // Cesium Polling
                                this.mib.IsPolling = true;
                                result = this.mib.RetrieveBatteryInfo();
                                if (!CheckResult(result, true)) // Restart polling if an error occured
                                    break;
                            }
                            else
                            {
                                ModelCesium.ControlVoltageAvailable = false;
                            }
                        }
                        else
                        {
                            ModelCesium.ControlVoltageAvailable = false;
                        }
                        this.mib.UpdatePollingProgress(60);
                    }
                    else
                    {
                        this.mib.UpdatePollingProgress(60);
                    }

                    // Check if Expansion available
                    if (ExpInventoryPolling &&
                        this.mib.Model.Expansion.IsExpansionAvailable(1))
                    {
                        // Re-reads the inventory only while the FPGA expansion entry was "-" and
                        // slot 1 has an expansion. Once a real value appears, the flag clears and
                        // these reads stop.
                        this.mib.IsPolling = true;
                        result = this.mib.RetrieveInventory();
                        if (!CheckResult(result, true)) // Restart polling if an error occured
                            break;

                        // Get FPGA Expansion Version
                        index = this.mib.Model.Inventory.GetListOfInfoName().IndexOf("FPGA Expansion Version");
                        if (this.mib.Model.Inventory.GetListOfInfo()[index] == "-")
                        {
                            ExpInventoryPolling = true;
                        }
                        else
                        {
                            // Inventory polled
                            ExpInventoryPolling = false;
                        }
                    }

                    if (mibFamily == eModuleFamily.OM5585)
                    {
                        ICesium5585Mib specMib = this.mib as ICesium5585Mib;
                        // Cesium Polling
                        this.mib.IsPolling = true;
                        result = specMib.RetrieveGeneralStatus();
                        // Passing false means errors from the OM5585-specific reads are neither
                        // logged nor followed by CheckLossOfComm.
                        if (!CheckResult(result, false)) // Restart polling if an error occured
                            break;
                        this.mib.UpdatePollingProgress(65);
                        // Cesium Polling
                        this.mib.IsPolling = true;
                        result =
                                              specMib.RetrieveMACAlarms();
                        if (!CheckResult(result, false)) // Restart polling if an error occured
                            break;
                        this.mib.UpdatePollingProgress(70);

                        // Visits OIU 1 to 4 and skips any whose NeedDetect is false. A break here
                        // only leaves this for loop; the while condition then sees the stop event
                        // and ends polling.
                        for (int oiu = 0; oiu < 4; oiu++)
                        {
                            // Cesium Polling
                            if( specMib.GetOIU(oiu+1).NeedDetect )
                            {
                                this.mib.IsPolling = true;
                                result = specMib.RetrieveArticleNumber(oiu + 1);
                                if (!CheckResult(result, false)) // Restart polling if an error occured
                                    break;
                                // When the article number is not supported, the serial and
                                // firmware reads are skipped and "-" placeholders are stored
                                // instead.
                                if (result.ErrorCode != eResult.AttributeNotSupported)
                                {
                                    this.mib.IsPolling = true;
                                    result = specMib.RetrieveSerialNumber(oiu + 1);
                                    if (!CheckResult(result, false)) // Restart polling if an error occured
                                        break;
                                    this.mib.IsPolling = true;
                                    result = specMib.RetrieveFirmwareVersion(oiu + 1);
                                    if (!CheckResult(result, false)) // Restart polling if an error occured
                                        break;
                                }
                                else
                                {
                                    // Inventory slots are 13 + 3*oiu and 14 + 3*oiu: OIU 1 uses 13
                                    // and 14, and OIU 4 uses 22 and 23.
                                    specMib.Model.Inventory.SetInfo(13 + (oiu * 3), String.Format("OIU {0} Serial Number", oiu + 1), "-");
                                    specMib.Model.Inventory.SetInfo(14 + (oiu * 3), String.Format("OIU {0} Firmware Version", oiu + 1), "-");
                                }
                            }
                        }
                    }

                    if (userMode != eUserMode.Basic)
                    {
                        // Cesium Polling
                        this.mib.IsPolling = true;
                        result = this.mib.RetrieveStateMachine();
                        if (!CheckResult(result, true)) // Restart polling if an error occured
                            break;
                    }
                    this.mib.UpdatePollingProgress(95);
                    this.mib.UpdatePollingProgress(100);
                    // Called at the end of every completed cycle, not only the first.
                    this.mib.SetInitFinished();
                }
                catch (Exception exception)
                {
                    // An exception only ends the current cycle. The loop then waits with the
                    // timeout already chosen and starts again.
                    this.AddDebugLog(Utilities.Format("Polling Exception ({0})", exception.Message), Environment.StackTrace);
                }
            }

            // Clears the flag before Stop is signalled. Start resets pollingStarted, so clearing it
            // here has no effect on the next run.
            this.pollingStarted.Reset();
            Console.WriteLine("Thread Polling Cesium 3230B Stopped...");
            // Cleared before pollingStopped is set, so a Stop or Start that wakes on that signal
            // sees polling as not started.
            this.IsPollingStarted = false;
            // Signals Stop's wait; this is the last statement the thread executes.
            this.pollingStopped.Set();
        }

        //
        // Function to execute action after polling command
        //
        private bool CheckResult(CmdResult result, bool withLog)
        {
            // Errors are logged and followed by a communication check only when withLog is true.
            // Either way, the result does not decide the return value.
            if (result.HasError())
            {
                if (withLog)
                {
                    this.AddDebugLog(result.Message, Environment.StackTrace);
                    this.CheckLossOfComm();
                }
            }
            // The 100 ms wait also paces consecutive commands. A true result means Stop was
            // requested, which the caller turns into a break.
            if (this.eventStopPolling.WaitOne(100, false))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns at once while the mib reports communication OK. Recovery is attempted only when
        /// the port's baud rate is not fixed.
        /// </summary>
        private void CheckLossOfComm()
        {
            if (this.mib.IsCommunicationOK())
            {
                return;
            }
            ICMCom comm = this.mib.GetComm();
            if (!comm.FixedBaudRate)
            {
                // Close and Re-open connection on 9600 bauds to check if the baud rate has changed
                comm.CloseConnection();
                // Reopens the port at 9600 baud, 8 data bits, no parity, then asks the device to
                // switch to 57600 baud, 8 bits, no parity, 2 stop bits.
                comm.SetComPort(comm.ComPort, 9600, 8, Parity.None);
                comm.OpenConnection();
                CmdResult result = this.mib.SendPortConfiguration(57600, 8, Parity.None, 2);
                // On success the local port follows at 57600 with two stop bits. Only this branch
                // checks whether the reopen worked, and it returns early if not.
                if (result.ErrorCode == eResult.Success)
                {
                    comm.CloseConnection();
                    comm.SetComPort(comm.ComPort, 57600, 8, Parity.None, StopBits.Two);
                    if (!comm.OpenConnection())
                    {
                        this.AddDebugLog("Error cannot open com port after baud rate switch", Environment.StackTrace);
                        return;
                    }
                }
                else
                {
                    // When the request fails, the port is still reopened at 57600 with two stop
                    // bits, so both branches end at the same settings.
                    comm.CloseConnection();
                    comm.SetComPort(comm.ComPort, 57600, 8, Parity.None, StopBits.Two);
                    comm.OpenConnection();
                }
                // After a successful switch in non-Basic mode, the enable commands from setup are
                // sent again; errors are only logged.
                if (result.ErrorCode == eResult.Success)
                {
                    if (this.mib.UserMode != eUserMode.Basic)
                    {
                        // Cesium Polling
                        this.mib.IsPolling = true;
                        result = this.mib.SendEnableTORVALIXCommands(true);
                        if (result.HasError())
                        {
                            this.AddDebugLog(result.Message, Environment.StackTrace);
                        }
                    }
                }
            }
        }
        #endregion // Private Functions
        #endregion // IPolling Members
    }
}
