using System;
using System.Threading;
using System.Collections;
using System.Reflection;
using System.IO.Ports;

using CYMETRA;

namespace Logical4300Family
{
    /// <summary>
    /// Class for  4300 polling
    /// </summary>
    public class Polling : CMObject, IPolling, IDisposable
    {
        #region Attributes

        private bool isPollingStarted;
        private Thread pollingThread;
        private AutoResetEvent pollingStarted;
        private ManualResetEvent eventStopPolling;
        private AutoResetEvent pollingStopped;
        private IHoldover4300Mib mib;
        private bool disposed;

        #endregion Attributes

        #region Constructors, Destructor, Dispose functions

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mib">Mib for monitoring messages</param>
        public Polling(IHoldover4300Mib mib, IDebugLog debugLog):base(debugLog)
        {
            this.mib = mib;

            // Read version from assembly infos
            AsmName = Assembly.GetExecutingAssembly().GetName().Name;

            pollingStarted = new AutoResetEvent(false);
            eventStopPolling = new ManualResetEvent(false);
            // Starts signalled so that a Stop before any start would not wait.
            pollingStopped = new AutoResetEvent(true);
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~Polling()
        {
            this.Dispose(false);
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
        /// Clean up the wait handles, and dispose the application
        /// </summary>
        /// <param name="disposing">Disposing flag</param>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    // Stop the polling thread before its events are closed
                    Stop();
                    pollingStarted.Close();
                    eventStopPolling.Close();
                    pollingStopped.Close();
                }

                disposed = true;
            }
        }

        #endregion Constructors, Destructor, Dispose functions

        #region Commands

        /// <summary>
        /// Start Polling Function
        /// </summary>
        public bool Start(bool detectFunc, string NeName="")
        {
            // isPollingStarted is set by the thread itself, and Start waits for it, so a second
            // Start returns at once.
            if (isPollingStarted == true)
                return true;

            // init events
            eventStopPolling.Reset();
            pollingStarted.Reset();
            pollingStopped.Reset();

            // Thread parameters
            ArrayList arrayParams = new ArrayList();
            arrayParams.Add(detectFunc);
            // Start Polling
            pollingThread = new Thread(OnPollingThread);
            pollingThread.Name = "PollingThread4300";
            pollingThread.Start(arrayParams);

            // Wait thread is started
            pollingStarted.WaitOne(-1, false);

            return true;
        }

        /// <summary>
        /// Stop Polling Function
        /// </summary>
        public bool Stop()
        {
            if (isPollingStarted == true)
            {
                // Stop polling thread and wait for a maximum of 2 seconds polling thread shutdown
                eventStopPolling.Set();

                // If the thread does not end within 2 s, it is aborted and isPollingStarted
                // is cleared here because the thread never reaches the end.
                if (!pollingStopped.WaitOne(2000, false))
                {
                    // Log
                    AddDebugLog("Timeout when trying to stop Polling thread (aborting...)", Environment.StackTrace);

                    // Abort Polling thread
                    pollingThread.Abort();
                    isPollingStarted = false;
                }

                return true;
            }

            return true;
        }

        /// <summary>
        /// Polling thread function
        /// </summary>
        private void OnPollingThread(object param)
        {
            mib.UpdatePollingProgress(0);
            bool detectFunc = (bool)((param as ArrayList)[0]);

            isPollingStarted = true;
            Console.WriteLine("Thread Polling 4300 Started...");

            // Set started event
            pollingStarted.Set();

            #region Initial Polling

            // 10s max
            mib.IsPolling = true;
            CmdResult res = mib.RetrieveInventory();
            if (res.HasError())
            {
                // Log
                AddDebugLog(res.Message, Environment.StackTrace);
            }
            mib.UpdatePollingProgress(10);

            mib.IsPolling = true;
            res = mib.RetrieveTODInputState();
            if (res.HasError())
            {
                // Log
                AddDebugLog(res.Message, Environment.StackTrace);
            }

            mib.UpdatePollingProgress(12);

            mib.IsPolling = true;
            res = mib.RetrieveLocalTime();
            if (res.HasError())
            {
                // Log
                AddDebugLog(res.Message, Environment.StackTrace);
            }

            mib.UpdatePollingProgress(16);

            mib.IsPolling = true;
            res = mib.RetrievePPSInputConfig();
            if (res.HasError())
            {
                // Log
                AddDebugLog(res.Message, Environment.StackTrace);  
            }
            mib.UpdatePollingProgress(20);

            // Detect NE's functionality
            if (detectFunc)
            {
                mib.IsPolling = true;
                // 10s max, retry 3 times if failed
                res = mib.RetrieveSupportedFuntionalities();
                if (res.HasError())
                {
                    // Log
                    AddDebugLog(res.Message, Environment.StackTrace);
                }
            }
            mib.UpdatePollingProgress(25);

            // The return value is discarded.
            mib.GetMibSupportedFunctionalities();

            #endregion Initial Polling

            // Waits 500 ms between cycles and leaves as soon as stop is signalled.
            while (eventStopPolling.WaitOne(500, false) == false)
            {
                try
                {   
                    mib.IsPolling = true;
                    res = mib.RetrieveAlarms();
                    // A false result means a stop was requested; errors alone never end the loop.
                    if (!CheckResult(res, true))
                    {
                        break; // <-- break
                    }

                    mib.UpdatePollingProgress(40);
                                        
                    mib.IsPolling = true;
                    res = mib.RetrieveStatus();
                    if (!CheckResult(res, true))
                    {
                        break; // <-- break
                    }

                    mib.UpdatePollingProgress(50);

                    mib.IsPolling = true;
                    res = mib.RetrieveOutputState();
                    if (!CheckResult(res, true))
                    {
                        break; // <-- break
                    }

                    mib.UpdatePollingProgress(80);

                    mib.IsPolling = true;
                    res = mib.RetrieveHBSQ();
                    if (!CheckResult(res, true))
                    {
                        break; // <-- break
                    }

                    mib.UpdatePollingProgress(90);

                    mib.IsPolling = true;
                    res = mib.RetrieveTODOutputState();
                    if (!CheckResult(res, true))
                    {
                        break; // <-- break
                    }
                    mib.UpdatePollingProgress(95);
                    // Progress 100 is reported only on the first full cycle.
                    if (!mib.IsInitFinished())
                    {
                        mib.UpdatePollingProgress(100);
                        
                    }

                    // Store that init is finished :
                    mib.SetInitFinished();
                    
                }
                catch (Exception ex)
                {
                    // Log
                    AddDebugLog(Utilities.Format("Polling Exception ({0})", ex.Message), Environment.StackTrace);                    
                }
            }

            // Signals Stop that the thread has ended after the started flag is cleared.
            pollingStarted.Reset();
            Console.WriteLine("Thread Polling 4300 Stopped...");

            isPollingStarted = false;
            pollingStopped.Set();   // Force to no more polling
        }

        /// <summary>
        /// Function to chek spontaneous reception
        /// </summary>
        /// <param name="result">Spontaneous result</param>
        /// <param name="withLog">Log the error and check the communication link</param>
        /// <returns>False if polling must stop</returns>
        private bool CheckResult(CmdResult result, bool withLog)
        {
            if (result.HasError())
            {
                if (withLog)
                {
                    // Log
                    AddDebugLog(result.Message, Environment.StackTrace);

                    // Check COM link
                    CheckLossOfComm();
                }
            }

            // ASAP
            if (eventStopPolling.WaitOne(100, false))
            {
                return false;
            }

            return true;
        }

        private void CheckLossOfComm()
        {
            if (mib.IsCommunicationOK()) return;

            ICMCom comm = mib.GetComm();
            // Recovery is tried only when the baud rate is not fixed.
            if (!comm.FixedBaudRate)
            {
                // temporary workaround for rack replugging: force comport reopening
                // first close
                comm.CloseConnection();

                // open at 9600
                comm.SetComPort(comm.ComPort, 9600, 8, System.IO.Ports.Parity.None);
                comm.OpenConnection();
                mib.IsPolling = true;

                // Restore the communication speed to 57600
                if (mib.SendPortConfiguration(57600).ErrorCode == eResult.Success)
                {
                    // Reopen with a speed of 57600 bauds again
                    comm.CloseConnection();
                    // After the switch the host uses 57600 with two stop bits, unlike the 9600
                    // setting, which passes no stop-bit value.
                    comm.SetComPort(comm.ComPort, 57600, 8, Parity.None, StopBits.Two);
                    if (!comm.OpenConnection())
                    {
                        // Log
                        AddDebugLog("Error cannot open com port after baud rate switch", Environment.StackTrace);
                    }
                }
                else
                {
                    // The device did not answer at 9600: reopen at 57600 for the next try.
                    comm.CloseConnection();
                    comm.SetComPort(comm.ComPort, 57600, 8, Parity.None, StopBits.Two);
                    comm.OpenConnection();
                }
            }

        }

        #endregion Commands
    }
}
