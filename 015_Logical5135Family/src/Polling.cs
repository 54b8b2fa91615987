/*
 * Polls a 5135 clock through an IGPS5135Mib on a dedicated thread. Start launches the thread and
 * blocks until the thread reports that it is running. The thread reads inventory, optionally the
 * supported functionalities, and input configuration once, then repeats alarms, status,
 * configuration, output state and HBSQ until the stop event is set. Stop sets that event and waits
 * up to two seconds for the thread to finish before aborting it. Polling progress is reported to
 * the mib from 0 to 100 during the first full cycle.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using System.Reflection;
using System.Threading;
using CYMETRA;
using ZalvaLia.Properties;

namespace Logical5135Family
{
	public class Polling : CMObject, IPolling, IDisposable
	{
		#region Polling Members Variables

		/// <summary>
		/// Set by the polling thread and cleared either by that thread or by Stop after an abort.
		/// Start and Stop read it to decide whether a thread is running.
		/// </summary>
		private bool isPollingStarted;
		private Thread pollingThread;
		private AutoResetEvent pollingStarted;
		private ManualResetEvent eventStopPolling;
		private AutoResetEvent pollingStopped;
		private IGPS5135Mib mib;
		private bool disposed;
		#endregion

		#region Constructor & Destructor

		public Polling(IGPS5135Mib mib, IDebugLog debugLog) : base(debugLog)
		{
			this.mib = mib;
			this.AsmName = Assembly.GetExecutingAssembly().GetName().Name;
			this.pollingStarted = new AutoResetEvent(false);
			this.eventStopPolling = new ManualResetEvent(false);
			this.pollingStopped = new AutoResetEvent(true);
		}

		~Polling()
		{
			this.Dispose(false);
		}

		#endregion

		#region IDisposable Members

		/// <summary>
		/// Dispose the object
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion

		private void Dispose(bool disposing)
		{
			// Guards against running the cleanup twice. The finalizer path (disposing false) only
			// sets the flag; it neither stops the thread nor closes the handles.
			if (!disposed)
			{
				if (disposing)
				{
					this.Stop();
					this.pollingStarted.Close();
					this.eventStopPolling.Close();
					this.pollingStopped.Close();
				}
				this.disposed = true;
			}
		}

		#region IPolling Members

		/// <summary>
		///  Start Polling process 
		/// </summary>
		/// <returns>success</returns>
		public bool Start(bool detectFunc, string NeName = "")
		{
			if (this.isPollingStarted)
				return true;

			// All three handles are reset so that a stop request or completion signal left over
			// from a previous run cannot end the new thread at once.
			this.eventStopPolling.Reset();
			this.pollingStarted.Reset();
			this.pollingStopped.Reset();

			ArrayList list = new ArrayList();
			list.Add(detectFunc);

			this.pollingThread = new Thread(this.OnPollingThread);
			pollingThread.Name = "PollingThread5135" ;
			this.pollingThread.Start(list);
			// Blocks with no timeout until the thread has set isPollingStarted and signaled
			// pollingStarted, so Start returns only once the flag is true.
			this.pollingStarted.WaitOne(Timeout.Infinite, false);

			return true;
		}

		/// <summary>
		/// Stop Polling process
		/// </summary>
		/// <returns>true</returns>
		public bool Stop()
		{
            if (isPollingStarted)
            {
                this.eventStopPolling.Set();
				// On a normal exit the thread clears isPollingStarted itself. Only on a 2000 ms
				// timeout is the thread aborted and the flag cleared here. Stop returns true in
				// every case.
				if (!this.pollingStopped.WaitOne(2000, false))	// constant: 2000 ms
				{
					this.AddDebugLog("Timeout when trying to stop Polling thread (aborting...)", Environment.StackTrace);
					this.pollingThread.Abort();
					this.isPollingStarted = false;
				}
				return true;
			}

			return true;
		}


		/// <summary>
		/// Polling service 
        /// - poll first inventory, supported functionalities (when requested) and input config
        /// - poll then continuously: alarms, status, configuration, output state and HBSQ
        /// - polling stops when a stop is requested
		/// </summary>
        /// <param name="param">ArrayList object to recover the function parameters</param>
		private void OnPollingThread(object param)
		{
			mib.UpdatePollingProgress(0);
			bool detectFunc = (bool)(param as ArrayList)[0];
			this.isPollingStarted = true ;
            Console.WriteLine("Thread Polling 5135 Started...");
			this.pollingStarted.Set();

            mib.IsPolling = true ;
            CmdResult ret = mib.RetrieveInventory();
            if (ret.HasError())
                AddDebugLog(ret.Message, Environment.StackTrace);

            // Progress goes 0, 12, 24 and 36 across the one-time reads, then 48, 60, 72, 84 and
            // 100 within the first loop cycle.
            mib.UpdatePollingProgress(12);
            if (detectFunc)
            {
                mib.IsPolling = true;
                ret = mib.RetrieveSupportedFuntionalities();
                if (ret.HasError())
                    AddDebugLog(ret.Message, Environment.StackTrace);
            }

            mib.UpdatePollingProgress(24);
            mib.IsPolling = true;
            ret = mib.RetrieveInputConfig(2);
            if (ret.HasError())
                AddDebugLog(ret.Message, Environment.StackTrace);

            mib.UpdatePollingProgress(36);
            // Each cycle begins with a 500 ms wait that also acts as the stop check. WaitOne
            // returns true as soon as Stop sets the event, which ends the loop.
            while (!this.eventStopPolling.WaitOne(500, false) )	// contant : 500 ms
            {
                try
                {
                    mib.IsPolling = true;
                    ret = mib.RetrieveAlarms();
                    if (ret.HasError())
                        AddDebugLog(ret.Message, Environment.StackTrace);
                    // Once init is finished, each step is followed by a further stop-aware 500 ms
                    // pause, so a later cycle waits about 2500 ms in total plus retrieval time.
                    // Before that, the steps run back to back and report progress instead.
                    if (mib.IsInitFinished())
                    {
                        if (this.eventStopPolling.WaitOne(500, false))	// contant : 500 ms
								break;
                    }
                    else
                        mib.UpdatePollingProgress(48);

                    mib.IsPolling = true;
                    ret = mib.RetrieveStatus();
                    if (ret.HasError())
                        AddDebugLog(ret.Message, Environment.StackTrace);
                    if (mib.IsInitFinished())
                    {
                        if (this.eventStopPolling.WaitOne(500, false))	// contant : 500 ms
								break;
                    }
                    else
                        mib.UpdatePollingProgress(60);

                    mib.IsPolling = true;
                    ret = mib.RetrieveConfiguration();
                    if (ret.HasError())
                        AddDebugLog(ret.Message, Environment.StackTrace);
                    if (mib.IsInitFinished())
                    {
                        if (this.eventStopPolling.WaitOne(500, false))	// contant : 500 ms
								break;
                    }
                    else
                        mib.UpdatePollingProgress(72);

                    mib.IsPolling = true;
                    ret = mib.RetrieveOutputState();
                    if (ret.HasError())
                        AddDebugLog(ret.Message, Environment.StackTrace);
                    if (mib.IsInitFinished())
                    {
                        if (this.eventStopPolling.WaitOne(500, false))	// contant : 500 ms
								break;
                    }
                    else
                        mib.UpdatePollingProgress(84);

                    mib.IsPolling = true;
                    ret = mib.RetrieveHBSQ();
                    if (ret.HasError())
                        AddDebugLog(ret.Message, Environment.StackTrace);
                    if (!mib.IsInitFinished())
                        mib.UpdatePollingProgress(100);

                    // Reached only when the cycle raised no exception.
                    mib.SetInitFinished();
                }
                catch (Exception e)
                {
                    AddDebugLog(Utilities.Format("Polling Exception ({0})", e.Message), Environment.StackTrace);
                }
            }

            // Clears the started flag, then signals Stop that the loop has ended.
            this.pollingStarted.Reset();
            this.isPollingStarted = false;
            this.pollingStopped.Set();
            Console.WriteLine("Thread Polling 5135 Stopped...");
        }
		#endregion
	}
}
