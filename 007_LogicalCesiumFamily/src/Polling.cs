/*
 * Runs a background thread that repeatedly queries a cesium device through ICesiumMib and feeds
 * the results to the MIB's IMonitor. Start launches the thread and blocks until the thread signals
 * it is running. Stop sets a manual-reset stop event and waits up to two seconds for the thread to
 * signal back, aborting it otherwise. The thread first reads the inventory and loads a constants
 * file chosen from it. It then loops: status and alarms every cycle, then, outside factory mode
 * and while monitoring is on, each ADC, DAC and frequency quantity the monitor asks for. The stop
 * event is checked after every request, so a stop takes effect between requests, not only at the
 * end of a cycle.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CYMETRA;
using LogicalCesiumFamily;

namespace LogicalCesiumFamily
{
	/// <summary>
	/// Polling.
	/// </summary>
	public class Polling : CYMETRA.CMObject, CYMETRA.IPolling, IDisposable
	{
		#region Variables
		/// <summary>
		/// The device model used for every request; the monitor below is taken from its Monitoring
		/// property once, in the constructor.
		/// </summary>
		private ICesiumMib mib;
		private IMonitor monitor;
		private bool disposed;

		/// <summary>
		/// Set true by the polling thread itself before it signals pollingStarted, and cleared by
		/// the thread on exit or by Stop after an abort; Start and Stop use it to decide whether a
		/// thread is running.
		/// </summary>
		private bool IsPollingStarted;
		private Thread pollingThread;
		/// <summary>
		/// Auto-reset so a single Set releases exactly the one Start call waiting for the thread to
		/// come up.
		/// </summary>
		private AutoResetEvent pollingStarted;
		/// <summary>
		/// Manual-reset so that once Stop sets it, every later zero-timeout check in the loop keeps
		/// seeing it until Start resets it.
		/// </summary>
		private ManualResetEvent eventStopPolling;
		/// <summary>
		/// Set by the thread as its very last step; Stop waits on it to learn that the loop has
		/// ended.
		/// </summary>
		private AutoResetEvent pollingStopped;

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>		
		public Polling(ICesiumMib mib, IDebugLog debugLog) : base(debugLog)		
		{
			this.mib = mib;
			this.monitor = mib.Monitoring;
			this.AsmName = Assembly.GetExecutingAssembly().GetName().Name;
			this.pollingStarted = new AutoResetEvent(false);
			this.eventStopPolling = new ManualResetEvent(false);
			// Created signalled, matching the state where no polling thread exists yet; Start
			// resets it before launching a thread.
			this.pollingStopped = new AutoResetEvent(true);
		}

		/// <summary>
		/// The finalizer path passes false, so it only marks the object disposed and leaves the
		/// wait handles to their own finalization.
		/// </summary>
		~Polling()
		{
			this.Dispose(false);
		}

		#endregion

		#region Methods

		#region IDisposable

		/// <summary>
		/// Dispose.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			System.GC.SuppressFinalize(this);   
		}

		/// <summary>
		/// Runs its body once; a second call finds disposed already true and does nothing. Only the
		/// explicit Dispose call stops polling and closes the three events.
		/// </summary>
		private void Dispose(bool disposing) 
		{
			if (!this.disposed)
			{
				if(disposing) 
				{
					// Stop the polling thread before its events are closed
					this.Stop();
					// Dispose of managed resources.   
					this.pollingStarted.Close();
					this.eventStopPolling.Close();
					this.pollingStopped.Close();
				}   
				disposed = true;
			}
		}

		#endregion

		/// <summary>
		/// Start polling.
		/// </summary>		
		/// <returns>True if success, otherwise false.</returns>
		public bool Start(bool detectFunc, string NeName="")
		{
			// A second Start while the thread runs is a no-op that still reports success.
			if (this.IsPollingStarted) 
				return true;

			// All three events are reset together so that a stop request or signal left over from
			// a previous run cannot end or release this one.
			this.eventStopPolling.Reset();
			this.pollingStarted.Reset();
			this.pollingStopped.Reset();
		
			ArrayList al=new ArrayList();
			al.Add(detectFunc);
			// The thread receives the ArrayList as its start parameter; the named thread is what
			// OnPollingThread runs on.
			pollingThread=new Thread(new ParameterizedThreadStart(OnPollingThread));
			pollingThread.Name="PollingThreadCesium";
			pollingThread.Start(al);

			// Blocks with no timeout until the thread sets pollingStarted, which happens after
			// IsPollingStarted is set, so on return the flag already reads true.
			pollingStarted.WaitOne(-1,false);		
			return true;
		}

        /// <summary>
		/// Stop polling.
        /// </summary>        
        /// <returns>True if success, otherwise false.</returns>
		public bool Stop()
		{
			// When no thread is running, Stop does nothing and still returns true.
			if (this.IsPollingStarted) 
			{
				this.eventStopPolling.Set();
				// On a normal stop the thread clears IsPollingStarted and sets pollingStopped
				// itself, so nothing more is needed here when this wait succeeds.
				bool bSuccess = pollingStopped.WaitOne(2000, false);
				if (!bSuccess)
				{
					// Polling thread has not stopped, abort it
					const string msg = "Timeout when trying to stop Polling thread (aborting...)";
					AddDebugLog(msg, Environment.StackTrace);
					// An aborted thread never reaches its exit code, so the flag is cleared here
					// instead; StopLogging and the pollingStopped signal are then skipped for that
					// run.
					pollingThread.Abort();
					this.IsPollingStarted = false;
				}
			}
			return true;
		}

		/// <summary>
		/// Polling.
		/// </summary>
		private void OnPollingThread(object param)
		{
			// Progress goes 0, then 33 after the inventory step, then 66 and 100 within each
			// status/alarm cycle.
			this.mib.UpdatePollingProgress(0);
			this.IsPollingStarted = true;		
			Console.WriteLine("Thread Polling Cesium Started...");
			this.pollingStarted.Set();
			mib.IsPolling = true;
			
			// If the inventory cannot be read, the error is logged, no constants file is loaded,
			// and polling still continues into the loop.
			CmdResult Result = this.mib.RetrieveInventory();
			if (Result.HasError())
			{
				AddDebugLog(Result.Message, Environment.StackTrace);
			}
			else
			{
				string startupPath = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
				startupPath += Path.DirectorySeparatorChar;
				System.Collections.Generic.List<string> inv;
				inv=this.mib.Model.Inventory.GetListOfInfo();
				// At least 11 entries are required before the tenth entry (index 9) is looked at;
				// with fewer, no constants file is read.
				if(inv.Count>=11)
					{
						// The tenth inventory entry picks one of five constants files next to the
						// executable; any other value empties the path, which the check below
						// turns into no read at all.
						if(inv[9]=="A011194")
							startupPath += "ConstantsPrefsA011194.bin";
						else if(inv[9]=="A015096")
							startupPath += "ConstantsPrefsA015096.bin";
						else if(inv[9]=="A015356")
							startupPath += "ConstantsPrefsA015356.bin";
						else if(inv[9]=="A016282")
							startupPath += "ConstantsPrefsA016282.bin";
						else if(inv[9]=="A015754")
							startupPath += "ConstantsPrefsA015754.bin";
						else
							startupPath = string.Empty;
					

					
					if(!String.IsNullOrEmpty(startupPath))
						this.mib.ReadConstantConfigFile(startupPath);
					}
			}

			this.mib.UpdatePollingProgress(33);

			// Zero on entry, so the first cycle starts at once; each later wait uses the interval
			// chosen inside the previous cycle.
			int sleepTime = 0;
			// WaitOne returns true as soon as Stop sets the event, ending the loop; otherwise it
			// times out after sleepTime milliseconds and another cycle runs.
			while (!this.eventStopPolling.WaitOne(sleepTime,false))
			{
				//update status monitoring and cesium state
				try
				{
					// The mode is read once per cycle. Factory mode polls every 5000 ms and only
					// fetches status and alarms; any other mode uses the monitor's refresh rate
					// and goes on to the measurements.
					eUserMode curMode =  this.mib.UserMode;
					if (curMode != eUserMode.Factory)
						sleepTime = this.monitor.MonitorRefreshRate;
					else
						sleepTime = 5000;

					// IsPolling is set again before every device request in this loop, not once
					// per cycle.
					mib.IsPolling = true;
					Result = this.mib.RetrieveStatus();

					if (Result.HasError())
					{
						AddDebugLog(Result.Message, Environment.StackTrace);
					}															
					// Checked after each request so a stop is noticed between requests. Breaking
					// here skips SetInitFinished, FlushQueue and LogMeasures for the unfinished
					// cycle.
					if (eventStopPolling.WaitOne(0, false)) break;


					// Reported after status, before alarms, so the progress value reflects how far
					// the current cycle has got.
					this.mib.UpdatePollingProgress(66);
					
					mib.IsPolling = true;				
					Result = this.mib.RetrieveAlarms();
					if (Result.HasError())
					{
						AddDebugLog(Result.Message, Environment.StackTrace);
					}					
					
					if (eventStopPolling.WaitOne(0, false)) break;


					// Reaching 100 means both status and alarms were requested this cycle, whether
					// or not either reported an error.
					this.mib.UpdatePollingProgress(100);

					//we just need those value in user mode
					if (curMode == eUserMode.Factory)
					{
						// In factory mode the cycle ends here; continue goes back to the wait with
						// the 5000 ms interval.
						this.mib.SetInitFinished();
						continue;
					}

					// Becomes true when any measurement request in this cycle reports
					// LostCommunication, and is handed to LogMeasures at the end; other errors are
					// only logged.
					bool bComLost = false;
										
					// With monitoring off, the cycle skips every measurement request but still
					// finishes init, flushes the queue and logs measures.
					if (this.monitor.IsMonitoring())
					{
						// Each ADC is requested only when the monitor has that item enabled; every
						// block follows the same pattern of request, error classification and stop
						// check.
						if(this.monitor.MustMonitorInfo(eMonitorInfo.AdcOvenTemp1))
						{	
							mib.IsPolling = true;
							Result = mib.RetrieveAdc(eMonitorInfo.AdcOvenTemp1, true);
							if (Result.HasError())
							{
								// Only a lost-communication error marks the cycle; any other error
								// code is logged and polling continues.
								if (Result.ErrorCode == eResult.LostCommunication)
									bComLost = true;
								AddDebugLog(Result.Message, Environment.StackTrace);
							}
							
							if(eventStopPolling.WaitOne(0, false)) break;
						}

						if(this.monitor.MustMonitorInfo(eMonitorInfo.AdcOvenTemp2))
						{
							mib.IsPolling = true;
							Result = mib.RetrieveAdc(eMonitorInfo.AdcOvenTemp2, true);
							if (Result.HasError())
							{
								if (Result.ErrorCode == eResult.LostCommunication)
									bComLost = true;
								AddDebugLog(Result.Message, Environment.StackTrace);
							}
							
							if(eventStopPolling.WaitOne(0, false)) break;
						}

						if(this.monitor.MustMonitorInfo(eMonitorInfo.AdcOvenHeating))
						{
							mib.IsPolling = true;
							Result = mib.RetrieveAdc(eMonitorInfo.AdcOvenHeating, true);
							if (Result.HasError())
							{
								if (Result.ErrorCode == eResult.LostCommunication)
									bComLost = true;
								AddDebugLog(Result.Message, Environment.StackTrace);
							}
							
							if(eventStopPolling.WaitOne(0, false)) break;
						}

						if(this.monitor.MustMonitorInfo(eMonitorInfo.AdcCField))
						{
							mib.IsPolling = true;
							Result = mib.RetrieveAdc(eMonitorInfo.AdcCField, true);
							if (Result.HasError())
							{
								if (Result.ErrorCode == eResult.LostCommunication)
									bComLost = true;
								AddDebugLog(Result.Message, Environment.StackTrace);
							}
							
							if(eventStopPolling.WaitOne(0, false)) break;
						}

						if(this.monitor.MustMonitorInfo(eMonitorInfo.AdcHotWire))
						{
							mib.IsPolling = true;
							Result = mib.RetrieveAdc(eMonitorInfo.AdcHotWire, true);
							if (Result.HasError())
							{
								if (Result.ErrorCode == eResult.LostCommunication)
									bComLost = true;
								AddDebugLog(Result.Message, Environment.StackTrace);
							}
							
							if(eventStopPolling.WaitOne(0, false)) break;
						}

						if(this.monitor.MustMonitorInfo(eMonitorInfo.AdcSpectrometer))
						{
							mib.IsPolling = true;
							Result = mib.RetrieveAdc(eMonitorInfo.AdcSpectrometer, true);
							if (Result.HasError())
							{
								if (Result.ErrorCode == eResult.LostCommunication)
									bComLost = true;
								AddDebugLog(Result.Message, Environment.StackTrace);
							}
							
							if(eventStopPolling.WaitOne(0, false)) break;
						}

						if(this.monitor.MustMonitorInfo(eMonitorInfo.AdcDeflector))
						{
							mib.IsPolling = true;
							Result = mib.RetrieveAdc(eMonitorInfo.AdcDeflector, true);
							if (Result.HasError())
							{
								if (Result.ErrorCode == eResult.LostCommunication)
									bComLost = true;
								AddDebugLog(Result.Message, Environment.StackTrace);
							}
							
							if(eventStopPolling.WaitOne(0, false)) break;
						}

						if(this.monitor.MustMonitorInfo(eMonitorInfo.AdcIonPump))
						{
							mib.IsPolling = true;
							Result = mib.RetrieveAdc(eMonitorInfo.AdcIonPump, true);
							if (Result.HasError())
							{
								if (Result.ErrorCode == eResult.LostCommunication)
									bComLost = true;
								AddDebugLog(Result.Message, Environment.StackTrace);
							}
							
							if(eventStopPolling.WaitOne(0, false)) break;
						}

						if(this.monitor.MustMonitorInfo(eMonitorInfo.AdcDroCtrlVoltage))
						{	
							mib.IsPolling = true;
							Result = mib.RetrieveAdc(eMonitorInfo.AdcDroCtrlVoltage, true);
							if (Result.HasError())
							{
								if (Result.ErrorCode == eResult.LostCommunication)
									bComLost = true;
								AddDebugLog(Result.Message, Environment.StackTrace);
							}
							
							if(eventStopPolling.WaitOne(0, false)) break;
						}
						
						if(this.monitor.MustMonitorInfo(eMonitorInfo.AdcOcxoHeater))
						{
							
							mib.IsPolling = true;
							Result = mib.RetrieveAdc(eMonitorInfo.AdcOcxoHeater, true);
							if (Result.HasError())
							{
								if (Result.ErrorCode == eResult.LostCommunication)
									bComLost = true;
								AddDebugLog(Result.Message, Environment.StackTrace);
							}
							
							if(eventStopPolling.WaitOne(0, false)) break;
						}

						if(this.monitor.MustMonitorInfo(eMonitorInfo.AdcClockTemp1))
						{
							mib.IsPolling = true;
							Result = mib.RetrieveAdc(eMonitorInfo.AdcClockTemp1, true);
							if (Result.HasError())
							{
								if (Result.ErrorCode == eResult.LostCommunication)
									bComLost = true;
								AddDebugLog(Result.Message, Environment.StackTrace);
							}
							
							if(eventStopPolling.WaitOne(0, false)) break;
						}
									
						if(this.monitor.MustMonitorInfo(eMonitorInfo.AdcClockTemp2))
						{
							mib.IsPolling = true;
							Result = mib.RetrieveAdc(eMonitorInfo.AdcClockTemp2, true);
							if (Result.HasError())
							{
								if (Result.ErrorCode == eResult.LostCommunication)
									bComLost = true;
								AddDebugLog(Result.Message, Environment.StackTrace);
							}
							
							if(eventStopPolling.WaitOne(0, false)) break;
						}

						if(this.monitor.MustMonitorInfo(eMonitorInfo.AdcClockTemp3))
						{
							mib.IsPolling = true;
							Result = mib.RetrieveAdc(eMonitorInfo.AdcClockTemp3, true);
							if (Result.HasError())
							{
								if (Result.ErrorCode == eResult.LostCommunication)
									bComLost = true;
								AddDebugLog(Result.Message, Environment.StackTrace);
							}
							
							if(eventStopPolling.WaitOne(0, false)) break;
						}

						if(this.monitor.MustMonitorInfo(eMonitorInfo.AdcClockTemp4))
						{
							mib.IsPolling = true;
							Result = mib.RetrieveAdc(eMonitorInfo.AdcClockTemp4, true);
							if (Result.HasError())
							{
								if (Result.ErrorCode == eResult.LostCommunication)
									bComLost = true;
								AddDebugLog(Result.Message, Environment.StackTrace);
							}
							
							if(eventStopPolling.WaitOne(0, false)) break;
						}
					
						if(this.monitor.MustMonitorInfo(eMonitorInfo.AdcVtuneOcxo))
						{
							mib.IsPolling = true;
							Result = mib.RetrieveAdc(eMonitorInfo.AdcVtuneOcxo, true);
							if (Result.HasError())
							{
								if (Result.ErrorCode == eResult.LostCommunication)
									bComLost = true;
								AddDebugLog(Result.Message, Environment.StackTrace);
							}
							
							if(eventStopPolling.WaitOne(0, false)) break;
						}

						// One RetrieveDac call fetches the DACs together, so it runs once when any
						// of these six DAC items is monitored.
						if (this.monitor.MustMonitorInfo(eMonitorInfo.DacSpectroVoltage) ||
							this.monitor.MustMonitorInfo(eMonitorInfo.DacPreampOffset) ||
							this.monitor.MustMonitorInfo(eMonitorInfo.DacCField) ||
							this.monitor.MustMonitorInfo(eMonitorInfo.DacOcxoCtrlVoltage) ||
							this.monitor.MustMonitorInfo(eMonitorInfo.DacOvenTemp) ||
							this.monitor.MustMonitorInfo(eMonitorInfo.DacMEHighVoltage)
							)
						{
							mib.IsPolling = true;
							Result = mib.RetrieveDac();
							if (Result.HasError())
							{
								if (Result.ErrorCode == eResult.LostCommunication)
									bComLost = true;
								AddDebugLog(Result.Message, Environment.StackTrace);								
							}						
								
							if(eventStopPolling.WaitOne(0, false)) break;
						}

						// Each derived frequency needs two requests and stores their difference.
						// For example, RamseyPeak 1200 and Background 200 store 1000 under
						// FreqNormalization.
						if (this.monitor.MustMonitorInfo(eMonitorInfo.FreqNormalization))
						{
							mib.IsPolling = true;
							Result = mib.RetrieveFrequency(eMonitorInfo.RamseyPeak, true);
							if (Result.HasError())
							{
								if (Result.ErrorCode == eResult.LostCommunication)
									bComLost = true;
								AddDebugLog(Result.Message, Environment.StackTrace);
							}							
							
							if(eventStopPolling.WaitOne(0, false)) break;

							mib.IsPolling = true;
							Result = mib.RetrieveFrequency(eMonitorInfo.Background, true);
							if (Result.HasError())
							{
								if (Result.ErrorCode == eResult.LostCommunication)
									bComLost = true;
								AddDebugLog(Result.Message, Environment.StackTrace);
							}
							
							if(eventStopPolling.WaitOne(0, false)) break;

							// Both values are read back from the MIB after the two requests, and
							// the difference is stored even if either request reported an error.
							double val1 = this.mib.GetMibFrequency(eMonitorInfo.RamseyPeak);							
							double val2 = this.mib.GetMibFrequency(eMonitorInfo.Background);
							this.monitor.StoreFreqValue(eMonitorInfo.FreqNormalization, val1 - val2);							
						}

						// Stored as low minus high: RamseyLow 500 and RamseyHigh 800 store -300
						// under FreqRamsey. The Rabi-Ramsey, Zeeman and Rabi-Zeeman blocks below
						// follow the same low-minus-high rule.
						if (this.monitor.MustMonitorInfo(eMonitorInfo.FreqRamsey))
						{
							mib.IsPolling = true;
							Result = mib.RetrieveFrequency(eMonitorInfo.RamseyLow, true);
							if (Result.HasError())
							{
								if (Result.ErrorCode == eResult.LostCommunication)
									bComLost = true;
								AddDebugLog(Result.Message, Environment.StackTrace);
							}							
							
							if(eventStopPolling.WaitOne(0, false)) break;

							mib.IsPolling = true;
							Result = mib.RetrieveFrequency(eMonitorInfo.RamseyHigh, true);
							if (Result.HasError())
							{
								if (Result.ErrorCode == eResult.LostCommunication)
									bComLost = true;
								AddDebugLog(Result.Message, Environment.StackTrace);
							}
							
							if(eventStopPolling.WaitOne(0, false)) break;

							double val1 = this.mib.GetMibFrequency(eMonitorInfo.RamseyLow);							
							double val2 = this.mib.GetMibFrequency(eMonitorInfo.RamseyHigh);
							this.monitor.StoreFreqValue(eMonitorInfo.FreqRamsey, val1 - val2);							
						}

						if (this.monitor.MustMonitorInfo(eMonitorInfo.FreqRabiRamsey))
						{
							mib.IsPolling = true;
							Result = mib.RetrieveFrequency(eMonitorInfo.RabiRamseyLow, true);
							if (Result.HasError())
							{
								if (Result.ErrorCode == eResult.LostCommunication)
									bComLost = true;
								AddDebugLog(Result.Message, Environment.StackTrace);
							}							
							
							if(eventStopPolling.WaitOne(0, false)) break;

							mib.IsPolling = true;
							Result = mib.RetrieveFrequency(eMonitorInfo.RabiRamseyHigh, true);
							if (Result.HasError())
							{
								if (Result.ErrorCode == eResult.LostCommunication)
									bComLost = true;
								AddDebugLog(Result.Message, Environment.StackTrace);
							}
							
							if(eventStopPolling.WaitOne(0, false)) break;

							double val1 = this.mib.GetMibFrequency(eMonitorInfo.RabiRamseyLow);							
							double val2 = this.mib.GetMibFrequency(eMonitorInfo.RabiRamseyHigh);
							this.monitor.StoreFreqValue(eMonitorInfo.FreqRabiRamsey, val1 - val2);							
						}

						if (this.monitor.MustMonitorInfo(eMonitorInfo.FreqZeeman))
						{
							mib.IsPolling = true;
							Result = mib.RetrieveFrequency(eMonitorInfo.ZeemanLow, true);
							if (Result.HasError())
							{
								if (Result.ErrorCode == eResult.LostCommunication)
									bComLost = true;
								AddDebugLog(Result.Message, Environment.StackTrace);
							}							
							
							if(eventStopPolling.WaitOne(0, false)) break;

							mib.IsPolling = true;
							Result = mib.RetrieveFrequency(eMonitorInfo.ZeemanHigh, true);
							if (Result.HasError())
							{
								if (Result.ErrorCode == eResult.LostCommunication)
									bComLost = true;
								AddDebugLog(Result.Message, Environment.StackTrace);
							}
							
							if(eventStopPolling.WaitOne(0, false)) break;

							double val1 = this.mib.GetMibFrequency(eMonitorInfo.ZeemanLow);							
							double val2 = this.mib.GetMibFrequency(eMonitorInfo.ZeemanHigh);
							this.monitor.StoreFreqValue(eMonitorInfo.FreqZeeman, val1 - val2);							
						}

						if (this.monitor.MustMonitorInfo(eMonitorInfo.FreqRabiZeeman))
						{
							mib.IsPolling = true;
							Result = mib.RetrieveFrequency(eMonitorInfo.RabiZeemanLow, true);
							if (Result.HasError())
							{
								if (Result.ErrorCode == eResult.LostCommunication)
									bComLost = true;
								AddDebugLog(Result.Message, Environment.StackTrace);
							}							
							
							if(eventStopPolling.WaitOne(0, false)) break;

							mib.IsPolling = true;
							Result = mib.RetrieveFrequency(eMonitorInfo.RabiZeemanHigh, true);
							if (Result.HasError())
							{
								if (Result.ErrorCode == eResult.LostCommunication)
									bComLost = true;
								AddDebugLog(Result.Message, Environment.StackTrace);
							}
							
							if(eventStopPolling.WaitOne(0, false)) break;

							double val1 = this.mib.GetMibFrequency(eMonitorInfo.RabiZeemanLow);							
							double val2 = this.mib.GetMibFrequency(eMonitorInfo.RabiZeemanHigh);
							this.monitor.StoreFreqValue(eMonitorInfo.FreqRabiZeeman, val1 - val2);							
						}
					}
					
					// Called at the end of every completed cycle, not just the first.
					this.mib.SetInitFinished();
					this.monitor.FlushQueue();
					// Runs after FlushQueue, so the measures logged include those stored in this
					// cycle.
					this.monitor.LogMeasures(bComLost);
				}
				catch(Exception ex)
				{
					// An exception ends only the current cycle; the loop then waits with the last
					// chosen interval and tries again, so polling keeps running.
					AddDebugLog( Utilities.Format("Polling Exception ({0})", ex.Message), Environment.StackTrace);
				}
			}								
			
			//Stop logging
			if (this.monitor != null)
				this.monitor.StopLogging();

			// IsPollingStarted is cleared before pollingStopped is signalled, so a Start right
			// after Stop starts a new thread.
			this.pollingStarted.Reset();
			Console.WriteLine("Thread Polling Cesium Stopped...");			
			
			// Cleared before pollingStopped is set, so a Stop that returns successfully sees the
			// thread as already finished.
			this.IsPollingStarted = false;
			// Releases the Stop call waiting on this event; it is the thread's final action.
			this.pollingStopped.Set();
			
		}
		#endregion
	}
}
