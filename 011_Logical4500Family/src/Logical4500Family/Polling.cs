/*
 * Runs 4500 device polling on its own thread. Start launches the thread and blocks until it has
 * marked itself running. The thread then does one setup pass: inventory, TOD state, GPS info, and
 * optionally supported functionalities, input type and GNSS mode. After that it loops over alarms,
 * status, configuration, antenna, output, HBSQ and optional ATDC requests against the shared mib
 * until the stop event is set. Progress percentages go to the mib until init is finished, after
 * which half-second pauses pace the loop. Stop signals the thread and waits up to two seconds.
 * Request errors are only logged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using CYMETRA;

namespace Logical4500Family
{
    public class Polling : CMObject, IPolling, IDisposable
    {
        /// <summary>
        /// True from the moment the thread begins until it leaves its loop. Start and Stop use it
        /// to tell whether a thread is live. It is written by the polling thread, and by Stop after
        /// an abort.
        /// </summary>
        private bool isPollingStarted;
        Thread pollingThread;

        /// <summary>
        /// Set by the thread right after isPollingStarted becomes true. Start waits on it, so Start
        /// never returns while the flag is still false.
        /// </summary>
        private AutoResetEvent pollingStarted;
        /// <summary>
        /// Manual-reset, so once Stop sets it, every later check in the loop sees it and the thread
        /// leaves at its next checkpoint.
        /// </summary>
        private ManualResetEvent eventStopPolling;
        /// <summary>
        /// The thread sets it as its final step, and Stop waits on it with a 2000 ms limit.
        /// </summary>
        private AutoResetEvent pollingStopped;

        IGPS4500Mib mib;

        public Polling(IGPS4500Mib mib, IDebugLog debugLog) : base(debugLog)
        {
            this.mib = mib;

            AsmName = Assembly.GetExecutingAssembly().GetName().Name;

            pollingStarted = new AutoResetEvent(false);
            eventStopPolling = new ManualResetEvent(false);
            // Created signalled, meaning no thread is running yet. Start resets it before
            // launching a thread.
            pollingStopped = new AutoResetEvent(true);
        }

        ~Polling()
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
            // A second Start while a thread is live does nothing and still returns true, so that
            // call's detectFunc is ignored.
            if (isPollingStarted)
            {
                return true;
            }

            // All three events are reset before the new thread exists, so a stop request or
            // completion signal left over from an earlier run cannot end or release this one.
            eventStopPolling.Reset();
            pollingStarted.Reset();
            pollingStopped.Reset();

            ArrayList list = new ArrayList();
            // ParameterizedThreadStart passes a single object, so the flag travels in an
            // ArrayList, and OnPollingThread reads element 0.
            list.Add(detectFunc);

            pollingThread = new Thread(new ParameterizedThreadStart(OnPollingThread));
            pollingThread.Name = "PollingThread4500";
            pollingThread.Start(list);
            // Waits with no timeout. If the thread never reaches pollingStarted.Set, Start never
            // returns.
            pollingStarted.WaitOne(Timeout.Infinite, false);
            return true;
        }

        /// <summary>
        /// Returns true in every case, including when no thread was running.
        /// </summary>
        public bool Stop()
        {
            if (isPollingStarted)
            {
                eventStopPolling.Set();
                // The thread checks the stop event at the top of each cycle and, once init is
                // finished, after each request. A slow request, or a first cycle with no pauses,
                // can therefore run past this 2000 ms limit.
                if (!pollingStopped.WaitOne(2000, false))
                {
                    AddDebugLog("Timeout when trying to stop Polling thread (aborting...)", Environment.StackTrace);
                    // After an abort the thread's own cleanup at the end of OnPollingThread is not
                    // reached, so the flag is cleared here instead.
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

            // Set before pollingStarted is signalled, so Start's caller sees polling as started.
            isPollingStarted = true;
            Console.WriteLine("Thread Polling 4500 Started...");
            pollingStarted.Set();

            // Inventory
            mib.IsPolling = true;
            CmdResult result = mib.RetrieveInventory();
            if (result.HasError())
            {
                AddDebugLog(result.Message, Environment.StackTrace);
            }
            // Setup progress runs 0, 10, 15, 20, 25 and 30. The first loop cycle then reports 40
            // through 90 and ends at 100.
            mib.UpdatePollingProgress(10);

            // TOD State
            mib.IsPolling = true;
            result = mib.RetrieveTODState();
            if (result.HasError())
            {
                AddDebugLog(result.Message, Environment.StackTrace);
            }
            mib.UpdatePollingProgress(15);

            // GPS Info
            mib.IsPolling = true;
            result = mib.RetrieveInfoGPS();
            if (result.HasError())
            {
                AddDebugLog(result.Message, Environment.StackTrace);
            }
            mib.UpdatePollingProgress(20);

            bool detectAtdc = false;
            // Supported functionalities are fetched from the device only when detectFunc is true.
            // Otherwise the list the mib already holds is used below.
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
            mib.UpdatePollingProgress(25);
            // ATDC polling is decided once, here. A functionality list that changes later has no
            // effect until the thread is restarted.
            List<string> funcList = mib.GetMibSupportedFunctionalities();
            if (funcList != null && funcList.Contains("ATDC"))
            {
                detectAtdc = true;
            }

            eModuleFamily family;
            string gpsType;
            mib.GetMibFamily(out family, out gpsType);
            // The input type request, with argument 1, is sent only for the GPSORAUX variant or
            // the 4500 XL family.
            if (gpsType == "GPSORAUX" || family == eModuleFamily.Torvalix4500XLFamily)
            {
                mib.IsPolling = true;
                result = mib.RetrieveInputType(1);
                if (result.HasError())
                {
                    AddDebugLog(result.Message, Environment.StackTrace);
                }
            }

            // GNSS mode is read only for Torvalix4516Family, not for Torvalix4516CESM.
            if (family == eModuleFamily.Torvalix4516Family)
            {
                mib.IsPolling = true;
                result = mib.RetrieveGnssMode();
                if (result.HasError())
                {
                    AddDebugLog(result.Message, Environment.StackTrace);
                }
            }

            mib.UpdatePollingProgress(30);

            // Each cycle begins with a 500 ms wait that doubles as the stop check. Once init is
            // finished, six more 500 ms waits follow the alarm, status, configuration, antenna,
            // output and HBSQ requests, so a cycle spends at least 3500 ms waiting plus request
            // time.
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
                    // Before init is finished, this step reports progress instead of pausing, so
                    // the first cycle runs its requests back to back. Afterwards the pause also
                    // lets Stop cut the cycle short.
                    if (mib.IsInitFinished())
                    {
                        if (eventStopPolling.WaitOne(500, false))
                        {
                            break;
                        }
                    }
                    else
                    {
                        mib.UpdatePollingProgress(40);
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
                        mib.UpdatePollingProgress(50);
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

                    // Antenna State
                    mib.IsPolling = true;
                    result = mib.RetrieveAntennaState();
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
                        mib.UpdatePollingProgress(70);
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
                        mib.UpdatePollingProgress(80);
                    }

                    //HBSQ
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
                        mib.UpdatePollingProgress(90);
                    }

                    // ATDC status has no pause after it; the next pause is the 500 ms wait at the
                    // top of the loop.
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

                    // 100 is reported on a cycle that begins before init is finished.
                    if (!mib.IsInitFinished())
                    {
                        mib.UpdatePollingProgress(100);

                    }

                    // Called at the end of every cycle that gets this far, even when requests
                    // returned errors.
                    mib.SetInitFinished();
                }
                catch (Exception ex)
                {
                    // An exception abandons the rest of the cycle, including SetInitFinished, and
                    // the loop continues with its next 500 ms wait.
                    AddDebugLog(Utilities.Format("Polling Exception ({0})", ex.Message), Environment.StackTrace);
                }

            }
            // Reached through a break at any checkpoint or through the loop condition. A break
            // also skips SetInitFinished for the interrupted cycle.
            pollingStarted.Reset();
            // Clears the flag before signalling Stop, so a Start right after Stop starts a new
            // thread.
            isPollingStarted = false;
            // Releases Stop's wait. Only the console message follows.
            pollingStopped.Set();
            Console.WriteLine("Thread Polling 4500 Stopped...");
        }
    }
}
