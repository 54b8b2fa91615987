using System;
using System.Collections;
using System.Reflection;
using System.Threading;
using CYMETRA;

namespace Logical5130Family
{
	/// <summary>
	/// Polling results and event management
	/// </summary>
	public class Polling : CMObject, IPolling, IDisposable
	{
		#region Constructor

		/// <summary>
		/// Constructor of the class
		/// </summary>
		/// <param name="mib">interface on the mib</param>
		/// <param name="debugLog">interface to debugLog object</param>
		public Polling(IGPS5130Mib mib, IDebugLog debugLog) :
			base(debugLog)
		{
			// The MIB is shared with the UI thread, and the poller calls it only from the polling
			// thread.
			this.mib = mib ;
			AsmName = Assembly.GetExecutingAssembly().GetName().Name;

			// Instantiate polling event with automatic Reset
			pollingStarted = new AutoResetEvent(false) ;

			// Instantiate polling event with manual Reset
			eventStopPolling = new ManualResetEvent(false) ;
			// The stopped event starts signalled, meaning that no poll is running yet. Start
			// resets it before a thread is launched.
			pollingStopped = new AutoResetEvent(true) ;
		}


		/// <summary>
		/// Destructor
		/// </summary>
		~Polling()
		{
			// Calls the dispose function
			Dispose(false) ;
		}


		/// <summary>
		/// Calls the dispose function
		/// </summary>
		public void Dispose()
		{
			Dispose(true) ;
			GC.SuppressFinalize(this) ;
		}


		/// <summary>
		/// Dispose function.
		/// </summary>
		/// <param name="disposing">indicates that dispose function should
		///                         release unmanaged resources.</param>
		private void Dispose(bool disposing)
		{
			// Check if this is the first time that the Dispose method has been
			// called
			if (!disposed)
			{
				// disposing indicates that all managed and unmanaged
				// resources shall be released
				if (disposing)
				{
					// Stop the polling thread before its events are closed
					Stop() ;
					// Close polling event
					pollingStarted.Close() ;
					// The events are closed only on explicit dispose, once the polling thread
					// has been stopped.
					eventStopPolling.Close();
					pollingStopped.Close();
				}

				// Set disposed to true
				disposed = true ;
			}
		}
		#endregion


		#region Public Methods
		/// <summary>Starts the polling process. </summary>
		/// <param name="detectFunc">
		///		If true,  timing functionalities are retreived.
		/// </param>
		/// <param name="NeName">Network element name.</param>
		public bool Start(bool detectFunc, string NeName="")
		{
			// Check if poling thread is already started
			if (isPollingStarted)
			{
				// Return if so
				return true;
			}

			// Set flag m_evtStopPolling to false
			eventStopPolling.Reset();
			// All three events are reset before the thread starts, so a leftover stop or started
			// signal from a previous run cannot end this run early or let Start return too soon.
			pollingStarted.Reset();
			pollingStopped.Reset();

			// Create arraylist object
			ArrayList list = new ArrayList() ;

			// Add boolean to the list
			list.Add(detectFunc) ;

			// Create thread
			pollingThread = new Thread(
				new ParameterizedThreadStart(this.OnPollingThread));
			// The thread is not marked as a background thread, so a running poll keeps the process
			// alive until Stop is called.
			pollingThread.Name = "PollingThread5130";
			pollingThread.Start(list);

			// Wait until thread polling be started
			pollingStarted.WaitOne(-1,false);
			// Start waits with no timeout until the thread sets pollingStarted. It always returns
			// true, including when polling was already running.
			return true ;
		}


		/// <summary>Stops the polling process. </summary>
		public bool Stop()
		{
			// Check if poling thread is not already stopped
			if(isPollingStarted)
			{
				// Set flag to true
				eventStopPolling.Set();
				// Check if polling thread not stopped
				if(!pollingStopped.WaitOne(2000,false))
				{
					// Exception
					AddDebugLog("Timeout when trying to stop Polling thread (aborting...)", 
						System.Environment.StackTrace);

					// Abort thread
					pollingThread.Abort();
					isPollingStarted = false;
				}
				// True is returned even when the thread had to be aborted after the 2000 ms
				// timeout, and also when nothing was running.
				return true;
			}
			return true ;
		}
		#endregion


		#region Pivate Methods
		/// <summary>Polling thread. </summary>
		private void OnPollingThread(object param)
		{
			// Progress runs 0, 14, 28, 42, 56, 70, 84, 100. The values from 56 to 100 are reported
			// only during the first loop pass, before init is finished.
			mib.UpdatePollingProgress(0);
			ArrayList list = param as ArrayList ;
			// Get the boolean
			bool detectFunc = (bool)list[0] ;
			// The flag is set before pollingStarted is signalled, so once Start returns, Stop sees
			// the poll as running.
			isPollingStarted = true ;
			Console.WriteLine("Thread Polling 5130 Started...") ;
			// Set pollingStarted
			pollingStarted.Set() ;
			// Each retrieve step only logs its errors and does not stop polling; one failing query
			// does not block the others.
			CmdResult result ;
			// Set IsPollingOngoing
			mib.IsPolling = true ;

			// Retrieve inventory
			result = mib.RetrieveInventory() ;

			// Check if error
			if (result.HasError())
			{
				// Add debug information
				AddDebugLog(result.Message, System.Environment.StackTrace) ;					
			}

			// A passed-in detectFunc of false skips the functionality retrieval, and progress
			// jumps from 14 straight to 28.
			mib.UpdatePollingProgress(14);
					
			// Check if user wants to detect funcitonalities
			if (detectFunc)
			{
				// Set IsPollingOngoing
				mib.IsPolling = true ;

				// Retrieve supported functionalities
				result = mib.RetrieveSupportedFuntionalities() ;

				// Check if error
				if (result.HasError())
				{
					// Add debug information
					AddDebugLog(result.Message, System.Environment.StackTrace) ;					
				}

			}

			mib.UpdatePollingProgress(28);
					
			// Set IsPollingOngoing
			mib.IsPolling = true ;

			// Retrieve Input Config
			result = mib.RetrieveInputConfig(2) ;

			// Check if error
			if (result.HasError())
			{
				// Add debug information
				AddDebugLog(result.Message, System.Environment.StackTrace) ;					
			}
					
			
			mib.UpdatePollingProgress(42);
					
			// While m_evtStopPolling is false
			while(!eventStopPolling.WaitOne(500,false))
			{
				// Try to
				try
				{
					// Set IsPollingOngoing
					mib.IsPolling = true ;

					// Retrieve alarm
					result = mib.RetrieveAlarms() ;

					// Check if error
					if (result.HasError())
					{
						// Add debug information
						AddDebugLog(result.Message, 
							System.Environment.StackTrace) ;					
					}

					// Check if init finished
					if (mib.IsInitFinished())
					{
						// Check if need to stop
						if (eventStopPolling.WaitOne(500, false))
						{
							// Get the hell out of here
							break;
						}
					}
					else
					{
						// Until SetInitFinished runs at the end of the first pass, steps run back
						// to back with no 500 ms pause, so the first full snapshot arrives as fast
						// as possible.
						mib.UpdatePollingProgress(56);
					}

					// Set IsPollingOngoing
					mib.IsPolling = true ;

					// Retrieve Status
					result = mib.RetrieveStatus() ;

					// Check if error
					if (result.HasError())
					{
						// Add debug information
						AddDebugLog(result.Message,
							           System.Environment.StackTrace) ;					
					}

					// Check if init finished
					if (mib.IsInitFinished())
					{
						// Check if need to stop
						if (eventStopPolling.WaitOne(500, false))
						{
							// Get the hell out of here
							break;
						}
					}
					else
					{
						mib.UpdatePollingProgress(70);
					}

					// Set IsPollingOngoing
					mib.IsPolling = true ;

					// Retrieve configuration
					result = mib.RetrieveConfiguration() ;

					// Check if error
					if (result.HasError())
					{
						// Add debug information
						AddDebugLog(result.Message,
							System.Environment.StackTrace) ;					
					}


					// Check if init finished
					if (mib.IsInitFinished())
					{
						// Check if need to stop
						if (eventStopPolling.WaitOne(500, false))
						{
							// Get the hell out of here
							break;
						}
					}
					else
					{
						mib.UpdatePollingProgress(84);
					}

					// Set IsPollingOngoing
					mib.IsPolling = true ;

					// Retrieve OutputS State
					result = mib.RetrieveOutputState() ;

					// Check if error
					if (result.HasError())
					{
						// Add debug information
						AddDebugLog(result.Message,
							System.Environment.StackTrace) ;					
					}

					// Check if init not finished
					if (!mib.IsInitFinished())
					{
						// 100% is reported once, on the first pass only. SetInitFinished is called
						// on every pass.
						mib.UpdatePollingProgress(100);
					}


					// check if the device is in operational mode
					mib.SetInitFinished() ;
				}
					// If an exception occured
				catch (Exception ex)
				{
					// Add debug information
					AddDebugLog(Utilities.Format("Polling Exception ({0})", ex.Message),
						System.Environment.StackTrace) ;					
				}
			}
			pollingStarted.Reset() ;
			// Set Polling Started to False
			isPollingStarted = false ;
			// Set m_evtPollingStopped
			pollingStopped.Set() ;

			Console.WriteLine("Thread Polling 5130 Stopped...") ;
		}
		#endregion


		#region Private Menbers
		/// <summary>Flag that indicates if Polling thread is started. </summary>
		private bool isPollingStarted ;

		/// <summary>Polling thread.</summary>
		private Thread pollingThread ;

		/// <summary>Event to notify that Polling is started. </summary>
		private AutoResetEvent pollingStarted ;

		/// <summary>Event to stop the polling in polling thread. </summary>
		private ManualResetEvent eventStopPolling ;

		/// <summary>Event to notify that polling has stopped in polling thread. </summary>
		private AutoResetEvent pollingStopped ;

		/// <summary>MIB object of the plug-in. </summary>
		private IGPS5130Mib mib ;
		/// <summary>Flag that indicates if Dispose method has been called. </summary>
		private bool disposed ;
		#endregion
	}
}
