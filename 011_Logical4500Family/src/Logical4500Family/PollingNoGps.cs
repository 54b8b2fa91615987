/*
 * Runs polling for the 4500 variant without GPS on its own thread, with the same Start, Stop and
 * dispose handshake as Polling. Its setup pass reads inventory, GPS info and, optionally,
 * supported functionalities, with no TOD state, input type or GNSS mode. Its loop requests alarms,
 * status, configuration, output state, HBSQ and optional ATDC status until the stop event is set,
 * with no antenna request. Progress goes to the mib until init is finished, and request errors are
 * only logged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using CYMETRA;

namespace Logical4500Family
{
    public class PollingNoGps : CMObject, IPolling, IDisposable
    {
        /// <summary>
        /// True while a thread is in OnPollingThread. Stop also clears it after aborting a thread
        /// that did not finish in time.
        /// </summary>
        private bool isPollingStarted;
        Thread pollingThread;

        /// <summary>
        /// Start blocks on this until the thread has set isPollingStarted.
        /// </summary>
        private AutoResetEvent pollingStarted;
        private ManualResetEvent eventStopPolling;
        /// <summary>
        /// Constructed signalled because no thread exists yet. The thread sets it last, and Stop
        /// waits on it.
        /// </summary>
        private AutoResetEvent pollingStopped;

        IGPS4500Mib mib;

        public PollingNoGps(IGPS4500Mib mib, IDebugLog debugLog) : base(debugLog)
        {
            this.mib = mib;

            AsmName = Assembly.GetExecutingAssembly().GetName().Name;

            pollingStarted = new AutoResetEvent(false);
            eventStopPolling = new ManualResetEvent(false);
            pollingStopped = new AutoResetEvent(true);
        }

        ~PollingNoGps()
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

        // Dispose(bool disposing) executes in two distinct scenarios.
        // If disposing equals true, the method has been called directly
        // or indirectly by a user's code. Managed and unmanaged resources
        // can be disposed.
        // If disposing equals false, the method has been called by the
        // runtime from inside the finalizer and you should not reference
        // other objects. Only unmanaged resources can be disposed.
        private bool disposed = false;
        private void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this.disposed)
            {
                // If disposing equals true, dispose all managed
                // and unmanaged resources.
                if (disposing)
                {
                    // Stop the polling thread before its events are closed
                    Stop();
                    pollingStarted.Close();
                    eventStopPolling.Close();
                    pollingStopped.Close();
                }

                // Note disposing has been done.
                disposed = true;
            }
        }
        #endregion

        public bool Start(bool detectFunc, string NeName = "")
        {
            // Calling Start while polling returns true without a new thread, and the new
            // detectFunc is discarded.
            if (isPollingStarted)
            {
                return true;
            }

            // Resetting before the thread starts means stale signals from a previous run cannot
            // stop or release the new one.
            eventStopPolling.Reset();
            pollingStarted.Reset();
            pollingStopped.Reset();

            ArrayList list = new ArrayList();
            // The single object parameter of ParameterizedThreadStart carries detectFunc at index
            // 0.
            list.Add(detectFunc);

            pollingThread = new Thread(new ParameterizedThreadStart(OnPollingThread));
            pollingThread.Name = "PollingThread4500";
            pollingThread.Start(list);
            // Returns only after the thread has signalled, so isPollingStarted is already true for
            // the caller.
            pollingStarted.WaitOne(Timeout.Infinite, false);
            return true;
        }

        /// <summary>
        /// Returns true whether or not a thread was running.
        /// </summary>
        public bool Stop()
        {
            if (isPollingStarted)
            {
                eventStopPolling.Set();
                // If the thread is inside a request or in its first, unpaused cycle, it may miss
                // this 2000 ms window.
                if (!pollingStopped.WaitOne(2000, false))
                {
                    AddDebugLog("Timeout when trying to stop Polling thread (aborting...)", Environment.StackTrace);
                    // The aborted thread never reaches its own flag reset and completion signal,
                    // so the flag is cleared here.
                    pollingThread.Abort();
                    isPollingStarted = false;
                }

                return true;
            }
            return true;
        }

        private void OnPollingThread(object param)
        {
            mib.UpdatePollingProgress(0);

            bool detectFunc = (bool)((param as ArrayList)[0]);

            // Set before signalling pollingStarted, which Start is waiting for.
            isPollingStarted = true;
            Console.WriteLine("Thread Polling 4500 No GPS Started...");
            pollingStarted.Set();

            // Inventory
            mib.IsPolling = true;
            CmdResult result = mib.RetrieveInventory();
            if (result.HasError())
            {
                AddDebugLog(result.Message, Environment.StackTrace);
            }
            // Setup progress for this variant is 0, 12, 18 and 24. The first cycle continues with
            // 36, 48, 60, 72, 84 and 100.
            mib.UpdatePollingProgress(12);

            // GPS Info
            mib.IsPolling = true;
            result = mib.RetrieveInfoGPS();
            if (result.HasError())
            {
                AddDebugLog(result.Message, Environment.StackTrace);
            }
            mib.UpdatePollingProgress(18);

            bool detectAtdc = false;
            // Without detectFunc the device is not asked, and the list already stored in the mib
            // decides ATDC polling.
            if (detectFunc)
            {
                // Supported Functionality
                mib.IsPolling = true;
                result = mib.RetrieveSupportedFuntionalities();
                if (result.HasError())
                {
                    AddDebugLog(result.Message, Environment.StackTrace);
                }
            }
            mib.UpdatePollingProgress(24);
            // Checked once before the loop, so ATDC polling stays fixed for this thread's
            // lifetime.
            List<string> funcList = mib.GetMibSupportedFunctionalities();
            if (funcList != null && funcList.Contains("ATDC"))
            {
                detectAtdc = true;
            }

            // After init, each cycle waits 500 ms here and 500 ms after each of the five paced
            // requests, at least 3000 ms in total per cycle.
            while (!eventStopPolling.WaitOne(500, false))
            {
                try
                {
                    // Alarms
                    mib.IsPolling = true;
                    result = mib.RetrieveAlarms();
                    if (result.HasError())
                    {
                        AddDebugLog(result.Message, Environment.StackTrace);
                    }
                    // Before init is finished, progress is reported and no pause is taken, so the
                    // first cycle runs straight through.
                    if (mib.IsInitFinished())
                    {
                        if (eventStopPolling.WaitOne(500, false))
                        {
                            break;
                        }
                    }
                    else
                    {
                        mib.UpdatePollingProgress(36);
                    }

                    // Status
                    mib.IsPolling = true;
                    result = mib.RetrieveStatus();
                    if (result.HasError())
                    {
                        AddDebugLog(result.Message, Environment.StackTrace);
                    }
                    if (mib.IsInitFinished())
                    {
                        if (eventStopPolling.WaitOne(500, false))
                        {
                            break;
                        }
                    }
                    else
                    {
                        mib.UpdatePollingProgress(48);
                    }

                    // Configuration
                    mib.IsPolling = true;
                    result = mib.RetrieveConfiguration();
                    if (result.HasError())
                    {
                        AddDebugLog(result.Message, Environment.StackTrace);
                    }
                    if (mib.IsInitFinished())
                    {
                        if (eventStopPolling.WaitOne(500, false))
                        {
                            break;
                        }
                    }
                    else
                    {
                        mib.UpdatePollingProgress(60);
                    }

                    // OutputState
                    mib.IsPolling = true;
                    result = mib.RetrieveOutputState();
                    if (result.HasError())
                    {
                        AddDebugLog(result.Message, Environment.StackTrace);
                    }
                    if (mib.IsInitFinished())
                    {
                        if (eventStopPolling.WaitOne(500, false))
                        {
                            break;
                        }
                    }
                    else
                    {
                        mib.UpdatePollingProgress(72);
                    }

                    // HBSQ
                    mib.IsPolling = true;
                    result = mib.RetrieveHBSQ();
                    if (result.HasError())
                    {
                        AddDebugLog(result.Message, Environment.StackTrace);
                    }
                    if (mib.IsInitFinished())
                    {
                        if (eventStopPolling.WaitOne(500, false))
                        {
                            break;
                        }
                    }
                    else
                    {
                        mib.UpdatePollingProgress(84);
                    }

                    // No pause follows ATDC status; the loop's own 500 ms wait comes next.
                    if (detectAtdc)
                    {
                        // ATDC Status
                        mib.IsPolling = true;
                        result = mib.RetrieveATDCStatus();
                        if (result.HasError())
                        {
                            AddDebugLog(result.Message, Environment.StackTrace);
                        }
                    }

                    // Only a cycle that starts before init is finished reports 100.
                    if (!mib.IsInitFinished())
                    {
                        mib.UpdatePollingProgress(100);
                    }

                    // Reached even when requests returned errors, but not when an exception or a
                    // break ends the cycle.
                    mib.SetInitFinished();
                }
                catch (Exception ex)
                {
                    // The exception is logged and the loop goes on to its next cycle.
                    AddDebugLog(Utilities.Format("Polling Exception ({0})", ex.Message), Environment.StackTrace);
                }

            }
            // Clears the flag before signalling Stop, so a Start right after Stop sees it cleared
            // and starts a new thread.
            pollingStarted.Reset();
            Console.WriteLine("Thread Polling 4500 No GPS Stopped...");
            isPollingStarted = false;
            // Lets Stop's wait return.
            pollingStopped.Set();
        }
    }
}
