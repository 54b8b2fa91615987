/*
 * Runs a background thread that fetches the device inventory and a one-time set of settings, then
 * polls status repeatedly until asked to stop. Start creates the synchronization events, launches
 * the thread and blocks until the thread has retrieved the inventory. Each poll cycle runs under a
 * lock on the model, at most every 3 seconds when monitoring is enabled and every second
 * otherwise, and a lost session triggers a new login. Stop signals the thread, waits up to one
 * second for its acknowledgement, aborts it after that, and then stops the model's monitoring.
 */
using System;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using Connector33xx;
using CYMETRA;
using System.Diagnostics;
using System.Reflection;

namespace Logical3300Family
{
    public class Polling : CMObject, IPolling
    {
        private ITorvalix33xxMib mib;

        /// Thread related data
        private bool IsPollingStarted = false;
        /// <summary>
        /// The thread object is recreated on each Start and cleared by Stop.
        /// </summary>
        private Thread pollingThread;
        /// <summary>
        /// Set by the thread after the inventory retrieval, which releases the blocked Start, and
        /// again when the thread exits.
        /// </summary>
        private AutoResetEvent pollingStarted;
        /// <summary>
        /// Manual reset so that once set it stays set for every check in the loop and in
        /// CheckResult.
        /// </summary>
        private ManualResetEvent eventStopPolling;
        private AutoResetEvent pollingStopped;
        /// <summary>
        /// Tick count of the last poll cycle, compared against the current time to pace the cycles.
        /// </summary>
        private long lastTimePolling;
        private AutoResetEvent eventMonReceived;
        /// <summary>
        /// Network element name handed to the inventory retrieval.
        /// </summary>
        private string m_neName;

        public Polling(ITorvalix33xxMib mib, IDebugLog debugLog) : base(debugLog)
        {
            this.mib = mib;
            this.AsmName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
        }

        /// <summary>
        /// Calling Start again while polling is running returns true without creating a second
        /// thread; the result is true in every case.
        /// </summary>
        public bool Start(bool detectFunc, string NeName = "")
        {
            if (IsPollingStarted) { return true; }

            IsPollingStarted = true;
            
            pollingStarted = new AutoResetEvent(false);
            eventStopPolling = new ManualResetEvent(false);
            // Created unsignalled so Stop waits until the thread reaches its own Set.
            pollingStopped = new AutoResetEvent(false);
            eventMonReceived = new AutoResetEvent(false);
            m_neName = NeName;
            //The thread need multiple parameter, so instead of using the ParameteziedThreadStart parameter,
            //we wrap all the parameters in an object created based on subclass param
            ArrayList paramList = new ArrayList();
            // detectFunc is wrapped in a list so it can travel through the single object parameter
            // of ParameterizedThreadStart.
            paramList.Add(detectFunc);

            pollingThread = new System.Threading.Thread(new ParameterizedThreadStart(OnPollingThread));
            pollingThread.Name = "PollingThreadCesium3300";
            pollingThread.Start(paramList);
            // Start cannot return until the thread has finished RetrieveInventory and set this
            // event.
            pollingStarted.WaitOne(Timeout.Infinite);

            return true;
        }

        public bool Stop()
        {
            //With the currrent approch (passing serve as parameter), we must not stop the thread if we change the current connected NE
            if (IsPollingStarted == true)
            {
                // The null checks allow Stop to be reached before Start has created the events.
                if (eventStopPolling != null)
                    eventStopPolling.Set();
                if (pollingStopped != null)
                {
                    // Waits one second for the thread to leave its loop; on timeout the delay is
                    // logged and the thread is aborted.
                    if (!pollingStopped.WaitOne(1000, false))
                    {
                        String strDesc = "Timeout when trying to stop Polling thread (aborting...)";
                        AddDebugLog(strDesc, Environment.StackTrace);
                        pollingThread.Abort();
                    }
                }

                // Monitoring is stopped whether the thread ended by itself or was aborted.
                Model33xx model = mib.Model as Model33xx;

                model.Monitoring.StopMonitoring();
            }

            // These run even when polling was not started, so Stop always leaves the object ready
            // for a new Start.
            IsPollingStarted = false;
            pollingThread = null;

            return true;
        }

        private void IncrementProgrss(ref int pPollingProgressRef)
        {
            // Counts 1 to 99 and wraps: 98 becomes 99, while 99 becomes 100 and is reset to 1.
            pPollingProgressRef++;

            if (pPollingProgressRef >= 100)
            {
                pPollingProgressRef = 1;
            }
        }

        private void OnPollingThread(Object param)
        {
            // Takes local references to the model and mib for the lifetime of the thread.
            Model33xx model = this.mib.Model as Model33xx;
            ITorvalix33xxMib mib = this.mib;
            eModuleFamily mibFamily = default(eModuleFamily);
            string unused = null;
            mib.GetMibFamily(out mibFamily, out unused); 

            CmdResult ret = mib.RetrieveInventory(Connector33xx.eInventory.Topology23, m_neName);

            // Signalled right after the inventory so Start returns before the longer one-time
            // retrieves below.
            if (pollingStarted != null)
                pollingStarted.Set();


            // These one-time results are overwritten by each following call without being checked.
            ret = this.mib.RetrieveUserList();
            ret = this.mib.RetrieveShelfRelease();
            ret = this.mib.RetrieveShelfBuild();
            ret = mib.RetrieveAlarmInfo();
            ret = mib.RetrieveAlarmHistory();
            ret = mib.RetrievePPSInput();
            ret = mib.RetrievePSUAdmState(1);
            ret = mib.RetrievePSUAdmState(2);
            ret = mib.RetrieveDateTime();
            ret = mib.RetrieveNTPAdmState();
            ret = mib.RetrieveNTPActiveServer();

            for (int index = 1; index <= 4; index++)
            {
                this.mib.IsPolling = true;
                ret = mib.RetrievePPSOutput(index);
            }
            // Cesium3300 and Cesium3390 read squelch for outputs 1 to 4; every other family reads
            // TELU squelch for indices 1 to 7.
            if (mibFamily == eModuleFamily.Cesium3300 || mibFamily == eModuleFamily.Cesium3390)
            {
                for (int index = 1; index <= 4; index++)
                {
                    this.mib.IsPolling = true;
                    ret = mib.RetrieveOutputSquelch(index);
                }
            }
            else {
                for (int index = 1; index <= 7; index++)
                {
                    this.mib.IsPolling = true;
                    ret = mib.RetrieveTELUSquelch(index);
                }

            }

            if (mibFamily == eModuleFamily.Telica || mibFamily == eModuleFamily.Optima)
            {
                this.mib.IsPolling = true;
                ret = mib.RetrieveSSM();
            }


            DateTime dTime = DateTime.Now;
            // Backdating by 3 seconds makes the first pass find the delay elapsed in either mode,
            // so polling starts at once.
            this.lastTimePolling = dTime.AddSeconds(-3).Ticks;

            // The stop event is tested with no wait on each pass, and the 1 ms sleep keeps the
            // loop from spinning.
            while (eventStopPolling != null && !eventStopPolling.WaitOne(0, false))
            {
                Thread.Sleep(1);

                // Other code that locks the same model object is kept out while a poll cycle is
                // running.
                lock (model)
                {
                    try
                    {
                        // A break from any command below leaves the while loop, not just the
                        // cycle, and ends the thread.
                        if (IsDelayPollingElapsed() == true)
                        {
                            this.lastTimePolling = DateTime.Now.Ticks;

                            if (this.mib.IsPolling == false)
                                this.mib.IsPolling = true;

                            ret = this.mib.RetrieveStatus();
                            Thread.Sleep(0);//Invoke kenel to refresh the GUI
                            if (!CheckResult(ret))
                                break;

                            ret = this.mib.RetrievePSUAdmState(1);
                            Thread.Sleep(0);//Invoke kenel to refresh the GUI
                            if (!CheckResult(ret))
                                break;

                            ret = this.mib.RetrievePSUAdmState(2);
                            Thread.Sleep(0);//Invoke kenel to refresh the GUI
                            if (!CheckResult(ret))
                                break;

                            ret = this.mib.RetrieveOutputState();
                            Thread.Sleep(0);//Invoke kenel to refresh the GUI
                            if (!CheckResult(ret))
                                break;

                            ret = this.mib.RetrieveDateTime();
                            Thread.Sleep(0);//Invoke kenel to refresh the GUI
                            if (!CheckResult(ret))
                                break;

                            ret = this.mib.RetrieveAlarms();
                            Thread.Sleep(0);//Invoke kenel to refresh the GUI
                            if (!CheckResult(ret))
                                break;


                            ret = mib.RetrievePPSInput();
                            Thread.Sleep(0);//Invoke kenel to refresh the GUI
                            if (!CheckResult(ret))
                                break;

                            ret = mib.RetrieveNTPActiveServer();
                            Thread.Sleep(0);//Invoke kenel to refresh the GUI

                            if (!CheckResult(ret))
                                break;


                            if (mibFamily == eModuleFamily.Telica || mibFamily == eModuleFamily.Optima)
                            {
                                ret = this.mib.RetrieveSSM();
                                Thread.Sleep(0);//Invoke kenel to refresh the GUI
                                if (!CheckResult(ret))
                                    break;
                            }
                            else if (mibFamily == eModuleFamily.Cesium3300 || mibFamily == eModuleFamily.Cesium3390)
                            {
                                ret = this.mib.RetrieveBatteryState();
                                Thread.Sleep(0);//Invoke kenel to refresh the GUI
                                if (!CheckResult(ret))
                                    break;
                            }

                        }
                        
                        // Called on every pass, including passes where the delay had not elapsed
                        // and nothing was retrieved.
                        this.mib.SetInitFinished();

                    }
                    catch (System.Exception ex)
                    {
                        // Exceptions are logged and the loop goes on to the next pass.
                        AddDebugLog(Utilities.Format("Polling Exception ({0})", ex.Message), Environment.StackTrace);
                    }
                }

            }

            // Setting pollingStopped releases a Stop call waiting on it; pollingStarted is set too
            // before the started flag is cleared.
            if (pollingStopped != null && IsPollingStarted)
            {
                pollingStopped.Set();
            }
            if (IsPollingStarted)
            {
                pollingStarted.Set();
            }
            IsPollingStarted = false;
        }


        private bool IsDelayPollingElapsed()
        {
            // With the last poll 2 seconds ago this returns false when monitoring is enabled and
            // true when it is disabled.
            TimeSpan delay = new TimeSpan(DateTime.Now.Ticks - this.lastTimePolling);
            Model33xx model = mib.Model as Model33xx;
            if (model.MonitoringEnabled)
                return delay.TotalSeconds >= 3;
            else
                return delay.TotalSeconds >= 1;
        }

        /// <summary>
        /// Command errors are logged but do not end polling: the result is false only when a stop
        /// was requested during the 100 ms wait at the end, which also paces the commands.
        /// </summary>
        private bool CheckResult(CmdResult result)
        {
            if (result.HasError())
            {
                if (result.ErrorCode == eResult.SessionNotFound)
                {
                    Console.WriteLine("Session has been lost, need to login again !");
                    // A lost session is rebuilt by logging in again with the stored user name and
                    // password.
                    mib.Login(this.mib.LoggedUser.UserName, this.mib.LoggedUser.PassWord);

                    // Monitoring is re-enabled only when it had been on before the session was
                    // lost.
                    if (mib.WasMonitoringEnabled)
                    {
                        Console.WriteLine("Monitoring was enabled, reenable Monitoring, send MON_LIVE[sid]=ENABLED;");
                        string unused;
                        mib.SendMonitoringCommand(true, out unused);
                    }
                    else
                    {
                        Console.WriteLine("Monitoring was disabled, nothing to do.");
                    }
                }

                AddDebugLog(result.Message, Environment.StackTrace);
            }

            if (eventStopPolling != null && eventStopPolling.WaitOne(100, false))
                return false;

            return true;
        }
    }
}
