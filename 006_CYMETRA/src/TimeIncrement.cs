using System;
using System.Reflection;
using System.Threading;

namespace CYMETRA
{
    /// <summary>
    /// Represent a real time clock of the module
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "<Pending>")]
    public class TimeIncrement : CMObject, ITimeIncrement
    {
        /// <summary>
        /// Thread that updates the time
        /// </summary>
        private Thread timeThread;
        /// <summary>
        /// Flag to indicate that the thread has started
        /// </summary>
        private AutoResetEvent timeThreadStarted;
        /// <summary>
        /// Flag to indicates to the thread it must stop
        /// </summary>
        private AutoResetEvent timeThreadStop;
        /// <summary>
        /// Flag to indicate that the thread has stopped
        /// </summary>
        private AutoResetEvent timeThreadStopped;

        /// <summary>
        /// Flag to indicate that the thread has started
        /// </summary>
        private bool IsTimeThreadStarted;
        /// <summary>
        /// Current time of the module
        /// </summary>
        private DateTime dateOfModule;
        /// <summary>
        /// Number of running time threads.
        /// </summary>
        private int NbRunningThread;

        /// <summary>
        /// Holds the UTC offset of the Module
        /// </summary>
        private HourMinCounter utcOffset;

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeIncrement"/> class.
        /// </summary>
        /// <param name="debugLog">The debug log.</param>
        public TimeIncrement(IDebugLog debugLog )
            : base(debugLog)
        {
            this.AsmName           = Assembly.GetExecutingAssembly().GetName().Name;
            // The clock starts from the PC's local time until CurrentTime is set.
            this.dateOfModule      = DateTime.Now;
            this.utcOffset         = new HourMinCounter(0, 0);
            this.NbRunningThread   = 0;
        }

        //-----------------------------------------------------------------------------
        #region Properties
        public DateTime CurrentTime
        {
            get
            {
                return this.dateOfModule;
            }
            set
            {
                this.dateOfModule = value;
            }
        }

        public HourMinCounter UTCOffset
        {
            get
            {
                return this.utcOffset;
            }
            set
            {
                this.utcOffset = value;
            }
        }
        #endregion

        #region Public member

        /// <summary>
        /// Starts the one-second ticking thread unless one is already marked as started.
        /// updateWithPCTime is passed to the thread. Always returns true.
        /// </summary>
        public bool Start(bool updateWithPCTime)
        {
            // These are recreated on every call, before the started check. A running thread reads
            // these fields on each loop, so it then uses the new instances.
            this.timeThreadStarted = new AutoResetEvent(false);
            this.timeThreadStop = new AutoResetEvent(false);
            this.timeThreadStopped = new AutoResetEvent(false);

            if (!this.IsTimeThreadStarted)
            {
                // Creates the time thread
                this.timeThread = new Thread(OnTimeThread);
                this.timeThread.Name = "CommonMib TimeThread"; //Give a name to our thread -> Easy to debug No Multi thread
                this.timeThread.Start(updateWithPCTime);
                if (this.timeThreadStarted != null)
                {
                    // Waits up to 1000 ms for the thread's start signal. On timeout it only logs a
                    // debug entry, and Start still returns true.
                    if (!this.timeThreadStarted.WaitOne(1000, false))
                    {
                        this.AddDebugLog("Timeout when trying to start Time thread", Environment.StackTrace);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Signals the thread to stop and waits up to 2000 ms for its acknowledgement. Without one
        /// the thread is aborted. Always returns true.
        /// </summary>
        public bool Stop()
        {
            if (this.IsTimeThreadStarted)
            {
                // Stops the thread
                if (this.timeThreadStop != null)
                {
                    this.timeThreadStop.Set();
                }

                // waits for response (stop must be complete)
                if (this.timeThreadStopped != null)
                {
                    if (!this.timeThreadStopped.WaitOne(2000, false)) // Max 2 seconde
                    {
                        this.AddDebugLog("Timeout (2 sec) when trying to stop Time thread (aborting)", Environment.StackTrace);
                        this.timeThread.Abort();
                    }
                }
            }

            // Drops the event references. The thread loop also ends once timeThreadStop is null.
            if (this.timeThreadStarted != null)
            {
                this.timeThreadStarted = null;
            }

            if (this.timeThreadStop != null)
            {
                this.timeThreadStop = null;
            }

            if (this.timeThreadStopped != null)
            {
                this.timeThreadStopped = null;
            }

            this.timeThread = null;

            return true;
        }

        /// <summary>
        /// Modify time to reflect a normal timer
        /// </summary>
        /// <param name="obj"></param>
        private void OnTimeThread(object obj)
        {
            Console.WriteLine("CommonMib OnTimeThread started");

            // Do a test here ! To be sure the variable NbRunningThread = 0 !
            if (this.NbRunningThread > 0)
            {
                this.AddDebugLog("WARNING One Time Thread is already running !", Environment.StackTrace);
            }

            // Counts running threads only to support the warning above.
            this.NbRunningThread++;

            this.IsTimeThreadStarted = true;

            if (this.timeThreadStarted != null)
            {
                this.timeThreadStarted.Set(); // Indicates that the thread has started
            }

            TimeSpan deltatime;
            bool updateWithPCTime = (bool) obj;
            DateTime countFrom = DateTime.Now;

            // WaitOne returns false after 1000 ms without a stop signal, and that is the tick. A
            // Set makes it return true and ends the loop.
            while (this.timeThreadStop != null && !this.timeThreadStop.WaitOne(1000, false))
            {// Wait 1 sec before stop thread

                if (updateWithPCTime)
                {
                    // Hours and Minutes are components of the span, not totals. For example, 1 day
                    // 2 h 30 min elapsed gives Hours = 2 and Minutes = 30.
                    deltatime = DateTime.Now - countFrom;

                    // a safe bet is that we are not going to spin for more than 7 hours
                    if (deltatime.Hours > 7)
                    {
                        if( deltatime.Minutes >= 59 )
                        {
                            // Restarts the elapsed count and resets the module time to the PC's
                            // local time.
                            countFrom = DateTime.Now;
                            this.dateOfModule = countFrom;
                        }
                        else
                        {
                            this.dateOfModule = this.dateOfModule.AddSeconds(1.0);
                        }
                    }
                    else
                    {
                        this.dateOfModule = this.dateOfModule.AddSeconds(1.0);
                    }
                }
                else
                {
                    this.dateOfModule = this.dateOfModule.AddSeconds(1.0);
                }
            }//end of while(timeThreadStop.WaitOne(1000, false))

            // Cleared before timeThreadStopped is set, so this flag is false when Stop returns.
            this.IsTimeThreadStarted = false;

            if (this.timeThreadStopped != null)
            {
                this.timeThreadStopped.Set();
            }

            Console.WriteLine("CommonMib OnTimeThread killed");
            this.NbRunningThread--;
        }

        #endregion
    }
}
