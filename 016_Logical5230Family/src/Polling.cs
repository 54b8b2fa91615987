/*
 * Runs a background thread that keeps the mib filled with device data. Start creates the thread
 * and blocks until it signals that it is running. The thread first reads one-time data: inventory,
 * GPS info, optionally supported functionalities, the state of two clocks, mode data chosen by the
 * mib's functionality codes, and priorities. It then loops through the periodic reads until the
 * stop event is set, and reports progress from 0 to 100 during the first full pass. Stop sets the
 * stop event and waits up to two seconds for the thread to signal that it has ended. A failed read
 * is only logged, and polling goes on.
 */
using System;
using System.Threading;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using CYMETRA;


namespace Logical5230Family
{
	public class Polling : CMObject, IPolling, IDisposable
	{
		/// <summary>
		/// Written by the polling thread and read by Start and Stop on the caller's thread. The
		/// thread sets it before signalling pollingStarted and clears it before signalling
		/// pollingStopped.
		/// </summary>
		bool					isPollingStarted;
		Thread					pollingThread;
		AutoResetEvent			pollingStarted;
		/// <summary>
		/// Manual reset, so once Stop sets it, every later WaitOne in the loop returns at once
		/// until Start resets it.
		/// </summary>
		ManualResetEvent		eventStopPolling;
		AutoResetEvent			pollingStopped;
		private IGPS5230Mib     mib;
		private bool            disposed;

		// Constructor
		public Polling(IGPS5230Mib mib, CYMETRA.IDebugLog debugLog) : base(debugLog)
		{
			this.mib = mib;
			this.AsmName = Assembly.GetExecutingAssembly().GetName().Name;

			pollingStarted			= new AutoResetEvent(false);
			eventStopPolling		= new ManualResetEvent(false);
			// Starts signalled, which matches the state with no thread running. Start resets it
			// before launching a thread.
			pollingStopped			= new AutoResetEvent(true);
		}


		// Destructor
		~Polling()
		{
			Dispose(false);
		}

		//— IDisposable Members
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		// Disposable private method
		private void Dispose(bool disposing)
		{
			if (!disposed)
			{
				if (disposing)
				{
					// Stop runs before the handles are closed, because the polling thread waits on
					// them. The finalizer path does not touch the handles.
					Stop();
					pollingStarted.Close();
					eventStopPolling.Close();
					pollingStopped.Close();
				}
				disposed = true;
			}
		}

		// Public methods
		public bool Start(bool detectFunc, string NeName = "")
		{
			// Start blocks until the thread has set isPollingStarted, so a second Start made after
			// the first returns comes through here and creates no second thread.
			if (!isPollingStarted)
			{
				eventStopPolling.Reset();
				pollingStarted.Reset();
				pollingStopped.Reset();

				// Start polling thread ...
				ArrayList parameters = new ArrayList();

				parameters.Add(detectFunc);

				pollingThread = new Thread(new ParameterizedThreadStart(this.OnPollingThread));
				pollingThread.Name = "PollingThread5230";
				pollingThread.Start(parameters);

				// Waits with no timeout. It returns only after the new thread has marked itself
				// started.
				pollingStarted.WaitOne(-1,false);
				// Returns true whether or not a thread was started, so callers cannot tell the two
				// cases apart from the result.
				return true;
			}
			else
				return true;
		}

		public bool Stop()
		{
			if (isPollingStarted)
			{
				// Arret du Polling 
				eventStopPolling.Set();

				// On success the thread has already cleared isPollingStarted itself. On timeout
				// the thread is aborted and never reaches its own reset, so the flag is cleared
				// here instead.
				if (!pollingStopped.WaitOne(2000, false))
				{
					this.AddDebugLog("Timeout when trying to stop Polling thread (aborting...)", Environment.StackTrace);
					pollingThread.Abort();
					isPollingStarted = false;
				}

				return true;
			}
			else
				return true;
		}

		private void OnPollingThread(object param)
		{
		    mib.UpdatePollingProgress(0);

			// Start packs the detectFunc flag at index 0 of this list.
			ArrayList parameters = (ArrayList)param;

			bool detectFunc = (bool)parameters[0];

			// Set before pollingStarted is signalled, so Start never returns while the flag is
			// still false.
			isPollingStarted = true;

			Console.WriteLine("Thread Polling 5230 Started...");

			pollingStarted.Set();


			// Get Information one time : Inventory, Gps
		    mib.IsPolling = true;
		    CmdResult result = mib.RetrieveInventory();
		    if (result.HasError()) this.AddDebugLog(result.Message, Environment.StackTrace);
            
		    mib.UpdatePollingProgress(7);

		    mib.IsPolling = true;
		    result = mib.RetrieveInfoGPS();
		    if (result.HasError()) this.AddDebugLog(result.Message, Environment.StackTrace);

		    mib.UpdatePollingProgress(14);

			if (detectFunc)
			{
				// Get Supported functionalities
			    mib.IsPolling = true;
			    result = mib.RetrieveSupportedFuntionalities();
			    if (result.HasError())
			        this.AddDebugLog(result.Message, Environment.StackTrace);
			}
		    mib.UpdatePollingProgress(18);

			// Get clocks Administrative states
		    for (int clock = 0; clock < 2; ++clock)
            {
                mib.IsPolling = true;
                result = mib.RetrieveAdmState(clock + 1);
                if (result.HasError()) 
                    this.AddDebugLog(result.Message, Environment.StackTrace);

                // Progress runs 24 after the first clock and 30 after the second.
                mib.UpdatePollingProgress(18 + (clock + 1) * 6);
            }

			// Stays true only if the list has neither "GP" nor "GL". In that case RetrieveGnssMode
			// runs after the loop.
			bool getGNSSMode = true;
			bool getSSMMode = false;
			CYMETRA.eModuleFamily family;
			string variant;
			mib.GetMibFamily(out family, out variant);

			// Get GPS Mode for retiming module
			List<string> supportedFunctionalities = mib.GetMibSupportedFunctionalities();

		    for (int eachFunctionality = 0; eachFunctionality < supportedFunctionalities.Count; ++eachFunctionality)
		    {
                if (supportedFunctionalities[eachFunctionality] == "GP")
		        {
		            this.mib.Model.GPS.SetMode(CYMETRA.eGPSMode.GPS);
		            getGNSSMode = false;
		        }
		        if (supportedFunctionalities[eachFunctionality] == "GL")
		        {
		            this.mib.Model.GPS.SetMode(CYMETRA.eGPSMode.GLONASS);
		            getGNSSMode = false;
		        }
		        // For the 5201 family this is true for every entry in the list. With three
		        // entries, RetrieveTODState runs three times; with an empty list it does not run
		        // at all.
		        if (supportedFunctionalities[eachFunctionality] == "TOD" || family == eModuleFamily.FAMILY_5201)
		        {
                    // Get TOD State
                    mib.IsPolling = true;
                    result = mib.RetrieveTODState();
                    if (result.HasError())
                        this.AddDebugLog(result.Message, Environment.StackTrace);
                }
                if (supportedFunctionalities[eachFunctionality] == "SSM")
                {
                    // Enables the SSM input and output quality reads on every pass of the loop
                    // below.
                    getSSMMode = true;

                    // Get SSM mode
                    mib.IsPolling = true;
                    result = mib.RetrieveSSMMode();
                    if (result.HasError()) this.AddDebugLog(result.Message, Environment.StackTrace);

                    // Get Input Forced Quality
                    mib.IsPolling = true;
                    result = mib.RetrieveInputForcedQuality(1);
                    if (result.HasError()) this.AddDebugLog(result.Message, Environment.StackTrace);

                    mib.IsPolling = true;
                    result = mib.RetrieveInputForcedQuality(2);
                    if (result.HasError()) this.AddDebugLog(result.Message, Environment.StackTrace);

                    // Get Output Forced Quality
                    mib.IsPolling = true;
                    result = mib.RetrieveOutputForcedQuality();
                    if (result.HasError()) this.AddDebugLog(result.Message, Environment.StackTrace);

                    // Get SSM Unknow map
                    mib.IsPolling = true;
                    result = mib.RetrieveUnknownMap();
                    if (result.HasError()) this.AddDebugLog(result.Message, Environment.StackTrace);
                }
            }

			if (getGNSSMode)
			{
				mib.IsPolling = true;
			    result = mib.RetrieveGnssMode();
			    if (result.HasError())
			        this.AddDebugLog(result.Message, Environment.StackTrace);
			}
		    mib.UpdatePollingProgress(33);

			// Get standby priorities
			mib.IsPolling = true;
		    result = mib.RetrievePriorities();
		    if (result.HasError())
		        this.AddDebugLog(result.Message, Environment.StackTrace);
            mib.UpdatePollingProgress(36);

			bool hasAtdcTimingMode = false;
			// The list is fetched again here with a null check. ATDC status is read in the loop
			// only when "ATDC" is listed.
			List<string> mibSupportedFunctionalities = mib.GetMibSupportedFunctionalities();

			if (mibSupportedFunctionalities != null && mibSupportedFunctionalities.Contains("ATDC"))
				hasAtdcTimingMode = true;

			// Each pass starts after a 200 ms wait. The loop ends when the stop event is set.
			while (!eventStopPolling.WaitOne(200, false))
			{
				try
				{
					// Get Alarm Summary
				    mib.IsPolling = true;
				    result = mib.RetrieveAlarms();
				    if (result.HasError())
				        this.AddDebugLog(result.Message, Environment.StackTrace);

				    // After the first pass, each read is followed by a 200 ms pause that also
				    // checks for stop, so Stop is seen within one read. A later pass therefore
				    // holds about 1.8 s of waiting: eight pauses plus the wait at the top. During
				    // the first pass there is no pause, and progress is reported instead.
				    if (mib.IsInitFinished())
				    {
				        if (eventStopPolling.WaitOne(200, false))
				            break;
				    }
				    else
				        mib.UpdatePollingProgress(42);

                    // Get Equipment Status
				    mib.IsPolling = true;
				    result = mib.RetrieveStatus();
				    if (result.HasError())
				        this.AddDebugLog(result.Message, Environment.StackTrace);

				    if (mib.IsInitFinished())
				    {
				        if (eventStopPolling.WaitOne(200, false))
				            break;
				    }
				    else
				        mib.UpdatePollingProgress(48);

				    // Get Equipment Configuration
				    mib.IsPolling = true;
				    result = mib.RetrieveConfiguration();
				    if (result.HasError())
				        this.AddDebugLog(result.Message, Environment.StackTrace);

				    if (mib.IsInitFinished())
				    {
				        if (eventStopPolling.WaitOne(200, false))
				            break;
				    }
				    else
				        mib.UpdatePollingProgress(54);

				    // Get Antenna Alarm State
				    mib.IsPolling = true;
				    result = mib.RetrieveAntennaState();
				    if (result.HasError())
				        this.AddDebugLog(result.Message, Environment.StackTrace);

				    if (mib.IsInitFinished())
				    {
				        if (eventStopPolling.WaitOne(200, false))
				            break;
				    }
				    else
				        mib.UpdatePollingProgress(60);

				    // Get Alarm status on input 2
				    mib.IsPolling = true;
				    result = mib.RetrieveInputConfig(2);
				    if (result.HasError())
				        this.AddDebugLog(result.Message, Environment.StackTrace);

				    if (mib.IsInitFinished())
				    {
				        if (eventStopPolling.WaitOne(200, false))
				            break;
				    }
				    else
				        mib.UpdatePollingProgress(66);

				    // Get Wait Time To Restore
				    mib.IsPolling = true;
				    result = mib.RetrieveWTR();
				    if (result.HasError())
				        this.AddDebugLog(result.Message, Environment.StackTrace);

				    if (mib.IsInitFinished())
				    {
				        if (eventStopPolling.WaitOne(200, false))
				            break;
				    }
				    else
				        mib.UpdatePollingProgress(72);

				    // Get State on outputs
				    mib.IsPolling = true;
				    result = mib.RetrieveOutputState();
				    if (result.HasError())
				        this.AddDebugLog(result.Message, Environment.StackTrace);
				    if (mib.IsInitFinished())
				    {
				        if (eventStopPolling.WaitOne(200, false))
				            break;
				    }
				    else
				        mib.UpdatePollingProgress(80);

				    // Get Reference state
				    mib.IsPolling = true;
				    result = mib.RetrieveHBSQ();
				    if (result.HasError())
				        this.AddDebugLog(result.Message, Environment.StackTrace);

				    if (mib.IsInitFinished())
				    {
				        if (eventStopPolling.WaitOne(200, false))
				            break;
				    }
				    else
				        mib.UpdatePollingProgress(90);

				    // Runs on every pass, including the first, without a pause or progress step.
				    if (hasAtdcTimingMode)
				    {
				        // Get ATDC Status
				        mib.IsPolling = true;
				        result = mib.RetrieveATDCStatus();
				        if (result.HasError())
				            this.AddDebugLog(result.Message, Environment.StackTrace);
				    }

				    if (getSSMMode)
				    {
				        // Get SSM input / output qualities
				        mib.IsPolling = true;
				        result = mib.RetrieveInputQuality(1);
				        if (result.HasError()) this.AddDebugLog(result.Message, Environment.StackTrace);

				        mib.IsPolling = true;
				        result = mib.RetrieveInputQuality(2);
				        if (result.HasError()) this.AddDebugLog(result.Message, Environment.StackTrace);

				        mib.IsPolling = true;
				        result = mib.RetrieveOutputQuality();
				        if (result.HasError()) this.AddDebugLog(result.Message, Environment.StackTrace);
				    }

                    // First time, all the data are loaded
                    if (!mib.IsInitFinished())
                    {
                        mib.UpdatePollingProgress(100);
                        mib.SetInitFinished();
                    }
                    else
				    {
                        // Reload GPS infos after the unit was unlocked
                        if (!mib.Model.GPS.HasValidGPSDateAndTime)
				        {
                            eInputOpState state;
                            mib.Model.InOut.GetInputOpState(1, out state);
				            if (state == eInputOpState.Cipheryze || state == eInputOpState.Locked)
				            {
				                mib.IsPolling = true;
				                result = mib.RetrieveInfoGPS();
				                if (result.HasError())
				                    this.AddDebugLog(result.Message, Environment.StackTrace);
				            }
				        }
				    }
				}
				catch (Exception e)
				{
					// An exception stops only the current pass. The loop then goes back to its 200
					// ms wait.
					this.AddDebugLog(Utilities.Format("Polling Exception ({0})", e.Message), Environment.StackTrace);
				}
			}

			// Clears isPollingStarted before signalling Stop, so a Start called once Stop returns
			// starts a new polling thread.
			pollingStarted.Reset();
			isPollingStarted = false;
			pollingStopped.Set();

			Console.WriteLine("Thread Polling 5230 Stopped...");
		}
	}

}
