/*
 * Runs a background thread that reads a GPS4530 mib. At start it retrieves inventory, TOD state,
 * GPS info and, when asked, supported functionalities, then loops through alarms, status, antenna,
 * configuration, output state, HBSQ and WTR until told to stop. Start and the thread meet on
 * pollingStarted, while Stop and the thread meet on eventStopPolling and pollingStopped, with a
 * forced abort after 2000 ms. Progress from 0 to 100 is pushed to the mib during startup and while
 * its init is not yet finished. Command errors and loop exceptions are logged and polling carries
 * on.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Threading;
using CYMETRA;

namespace Logical4530Family
{
    public
    class Polling : CMObject, IPolling, IDisposable
    {
        //attributes
        private bool isPollingStarted;
        private Thread pollingThread;
        /// <summary>
        /// Set by the polling thread once it has marked itself started; Start blocks on it.
        /// </summary>
        private AutoResetEvent pollingStarted;
        /// <summary>
        /// Manual reset, so one Set by Stop stays visible to every stop check in the loop until the
        /// next Start clears it.
        /// </summary>
        private ManualResetEvent eventStopPolling;
        /// <summary>
        /// Created signaled, since no thread runs yet; Start clears it, the thread sets it on exit
        /// and Stop waits on it.
        /// </summary>
        private AutoResetEvent pollingStopped;
        private IGPS4530Mib mib;
        private bool disposed;

        public
        Polling(IGPS4530Mib mib, IDebugLog debugLog) : base(debugLog)
        {
            this.mib = mib;

            // name
            AsmName = Assembly.GetExecutingAssembly().GetName().Name;

            // events
            pollingStarted = new AutoResetEvent(false);
            eventStopPolling = new ManualResetEvent(false);
            // Initial state true means "stopped" before any Start.
            pollingStopped = new AutoResetEvent(true);
        }

        /// <summary>
        /// Only sets the disposed flag; the events are closed on the explicit Dispose path alone.
        /// </summary>
        ~Polling()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void
        Dispose(bool disposing)
        {
            // The flag makes a second Dispose call do nothing, so events are never closed twice
            // from here.
            if (!disposed)
            {
                if (disposing) //explicit disposed called by user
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

        /// <summary>
        /// start polling thread
        /// </summary>
        public bool
        Start(bool detectFunc, string NeName = "")
        {
            // A second Start while running returns at once, so only one polling thread is created.
            if (isPollingStarted)
            {
                return true;
            }

            //reset
            eventStopPolling.Reset();
            // With the stop request cleared just above, both handshake events are cleared so Stop
            // waits for this new thread's exit rather than an earlier signal.
            pollingStarted.Reset();
            pollingStopped.Reset();

            //start polling thread
            ArrayList parameters = new ArrayList();
            // ParameterizedThreadStart takes one object, so detectFunc travels in a list and the
            // thread reads it back from index 0.
            parameters.Add(detectFunc);
            pollingThread = new Thread(new ParameterizedThreadStart(OnPollingThread));
            pollingThread.Name = "PollingThread4530";
            pollingThread.Start(parameters);
            // Waits with no timeout (-1) until the thread has set isPollingStarted; Start returns
            // true on every path.
            pollingStarted.WaitOne(-1, false);
            return true;
        }

        //stop polling thread
        public bool
        Stop()
        {
            // When nothing is running there is nothing to stop, and true is returned either way.
            if (isPollingStarted == true)
            {
                // The thread notices this at its next 500 ms wait, which may come only after the
                // command in progress ends.
                eventStopPolling.Set();
                // If the thread has not signaled within 2000 ms it is aborted, and the flag is
                // cleared here because the thread will not reach its own cleanup.
                if (!pollingStopped.WaitOne(2000, false))
                {
                    AddDebugLog("Timeout when trying to stop Polling thread (aborting...)", Environment.StackTrace);
                    pollingThread.Abort();
                    isPollingStarted = false;
                }

                return true;
            }

            return true;
        }

        /// <summary>
        /// Polling Thread
        /// </summary>
        private void
        OnPollingThread(object param)
        {
            Console.WriteLine("GPS4530Mib OnPollingThread started");
            // Startup progress steps are 0, 10, 17, 24 and 30; the first loop pass continues with
            // 40 through 100.
            mib.UpdatePollingProgress(0);

            bool detectFunc = (bool)((ArrayList)param)[0];
            // Set before signaling pollingStarted, so Start returns only after the flag reads
            // true.
            isPollingStarted = true;
            pollingStarted.Set();
            // IsPolling is set to true again before every retrieve command in this method.
            mib.IsPolling = true;

            //begin with inventory
            CmdResult cmdResult = mib.RetrieveInventory();

            if (cmdResult.HasError())
            {
                AddDebugLog(cmdResult.Message, Environment.StackTrace);
            }
            mib.UpdatePollingProgress(10);

            mib.IsPolling = true;
            cmdResult = mib.RetrieveTODState();
            if (cmdResult.HasError())
            {
                AddDebugLog(cmdResult.Message, Environment.StackTrace);
            }
            mib.UpdatePollingProgress(17);

            mib.IsPolling = true;
            cmdResult = mib.RetrieveInfoGPS();
            if (cmdResult.HasError())
            {
                AddDebugLog(cmdResult.Message, Environment.StackTrace);
            }
            mib.UpdatePollingProgress(24);

            // Supported functionalities are read only when Start was given true; progress still
            // jumps to 30 either way.
            if (detectFunc == true)
            {
                mib.IsPolling = true;
                cmdResult = mib.RetrieveSupportedFuntionalities();
                if (cmdResult.HasError())
                {
                    AddDebugLog(cmdResult.Message, Environment.StackTrace);
                }
            }
            mib.UpdatePollingProgress(30);

            // Each pass begins after a 500 ms wait; the loop ends when that wait returns true
            // because a stop was requested.
            while (!eventStopPolling.WaitOne(500, false))
            {
                try
                {
                    //alarms
                    mib.IsPolling = true;
                    cmdResult = mib.RetrieveAlarms();
                    if (cmdResult.HasError())
                    {
                        AddDebugLog(cmdResult.Message, Environment.StackTrace);
                    }
                    // While init is not finished, steps run back to back and report progress
                    // instead of waiting. After that, each step is followed by a 500 ms stop
                    // check, so one full pass spends about seven waits, roughly 3.5 s, plus
                    // command time.
                    if (mib.IsInitFinished())
                    {
                        if (eventStopPolling.WaitOne(500, false))
                        {
                            // Leaving here skips the rest of the pass and SetInitFinished.
                            break;
                        }
                    }
                    else
                    {
                        mib.UpdatePollingProgress(40);
                    }

                    //status
                    mib.IsPolling = true;
                    cmdResult = mib.RetrieveStatus();
                    if (cmdResult.HasError())
                    {
                        AddDebugLog(cmdResult.Message, Environment.StackTrace);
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
                    //antenna
                    mib.IsPolling = true;
                    cmdResult = mib.RetrieveAntennaState();
                    if (cmdResult.HasError())
                    {
                        AddDebugLog(cmdResult.Message, Environment.StackTrace);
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

                    //configuration
                    mib.IsPolling = true;
                    cmdResult = mib.RetrieveConfiguration();
                    if (cmdResult.HasError())
                    {
                        AddDebugLog(cmdResult.Message, Environment.StackTrace);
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

                    //output state
                    mib.IsPolling = true;
                    cmdResult = mib.RetrieveOutputState();
                    if (cmdResult.HasError())
                    {
                        AddDebugLog(cmdResult.Message, Environment.StackTrace);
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

                    //Hold Mode
                    mib.IsPolling = true;
                    cmdResult = mib.RetrieveHBSQ();
                    if (cmdResult.HasError())
                    {
                        AddDebugLog(cmdResult.Message, Environment.StackTrace);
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

                    //Fast Mode
                    mib.IsPolling = true;
                    cmdResult = mib.RetrieveWTR();
                    if (cmdResult.HasError())
                    {
                        AddDebugLog(cmdResult.Message, Environment.StackTrace);
                    }
                    // The final step has no trailing wait; the next pass's loop wait separates it
                    // from the alarms step.
                    if (!mib.IsInitFinished())
                    {
                        mib.UpdatePollingProgress(100);
                    }

                    // Reached at the end of every pass that did not break or throw, even when
                    // commands returned errors.
                    mib.SetInitFinished();
                }
                catch (Exception e)
                {
                    // An exception skips the rest of the pass and SetInitFinished; the loop then
                    // resumes with its next 500 ms wait.
                    AddDebugLog(
                        Utilities.Format("Polling Exception ({0})", e.Message),
                        Environment.StackTrace
                    );
                }
            }
            
            // Cleared so a later Start waits for the new thread's signal, not this one.
            pollingStarted.Reset();
            // Cleared before the stopped signal so a Start right after Stop begins a new thread.
            isPollingStarted = false;
            // Releases Stop's 2000 ms wait; set after the flag is cleared.
            pollingStopped.Set();
            Console.WriteLine("GPS4530Mib OnPollingThread stopped");
        }
    }
}
