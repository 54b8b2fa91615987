/*
 * Talks to a managed module over a text command link. Each Retrieve or Send method builds a
 * command ending in a semicolon and sends it through the ICMCom object. It then checks the answer
 * with Utilities.CheckAnswer, splits it with Utilities.ParseAnswer and writes the decoded values
 * into the shared IModel, raising the private update-view event when a model setter returns true.
 * Every send and timeout outcome goes to SetLossOfCommunication, which counts consecutive
 * failures, raises ComLost and, after more than five, sets the communication-lost alarm and turns
 * off automatic reconnection. The IsPolling flag travels with the next command and is cleared
 * right after that send on most paths, so it marks one request. A separate init handshake (an
 * AutoResetEvent, a progress percentage and an init-progress event) lets a polling component
 * report progress and lets other threads wait for it to finish.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Globalization;
using System.Linq;
using System.Diagnostics;
using System.Reflection;

namespace CYMETRA
{
	/// <summary>
	/// Class container for the CM object
	/// </summary>
	public class CommonMib : CMObject, ICommonMib
    {
        /// <summary>
        /// Signalled once by SetInitFinished and waited on by WaitInitFinished. Because it is an
        /// AutoResetEvent, each Set releases a single waiter and the event then resets itself.
        /// </summary>
        protected AutoResetEvent initFinished;
        /// <summary>
        /// Set to true right after initFinished is signalled. WaitInitFinished tests it first, so a
        /// caller that arrives after completion does not block on an event that has already reset.
        /// </summary>
        protected bool bIsInitFinished;
        /// <summary>
        /// Last percentage given to UpdatePollingProgress; SetInitFinished forces it to 100.
        /// </summary>
        protected int initPercent;
        /// <summary>
        /// Command link used by every send in this class. It also receives the decoded module
        /// family, the downloading flag, port flushes and temporary timeout changes.
        /// </summary>
        protected ICMCom comm;
        /// <summary>
        /// Starts as eModuleFamily.Na. It is filled from the first field of a TYPE answer, or given
        /// directly through SetMibFamilyAndVariant.
        /// </summary>
        protected eModuleFamily moduleFamily;
        /// <summary>
        /// Null until a TYPE answer is parsed or SetMibFamilyAndVariant runs. When it comes from
        /// TYPE, a variant of Base is stored as Generic.
        /// </summary>
        protected string moduleVariant;
        /// <summary>
        /// Raw second field of the TYPE answer, without the Base-to-Generic renaming applied to
        /// moduleVariant; it starts as GENERIC.
        /// </summary>
        private string moduleFamilyType;
        /// <summary>
        /// Functionality names built by RetrieveSupportedFuntionalities or replaced by
        /// SetMibSupportedFunctionalities. The getter hands out this same list object, not a copy.
        /// </summary>
        private List<string> supportedFunctionalities;
        private eUserMode userMode = eUserMode.Standard;
        protected eProcessorType processorType;
        protected eBaudRate baudRate;
        protected IModel model;
        protected IPolling polling;
        /// <summary>
        /// Backing field for IsPolling; see that property for how one request consumes it.
        /// </summary>
        private bool bIsPolling;
        protected string clockId;
        /// <summary>
        /// Session number parsed from the LOGGED answer and sent back inside LOGOUT. It returns to
        /// 0 only after a logout the module acknowledged.
        /// </summary>
        protected int sessionId;
        /// <summary>
        /// Holds the user name and password of the last accepted login. Logout empties them only
        /// when the module acknowledges.
        /// </summary>
        protected CurrentUser loggedUser;
        /// <summary>
        /// Set to true once a TYPE answer parses into at least two fields. Apart from the property
        /// setter, nothing here sets it back to false.
        /// </summary>
        protected bool isEquipmentDetected = false;
		/// <summary>
		/// Left null by the constructor; this class only exposes it read-only through
		/// CmdDescription.
		/// </summary>
		protected ICmdDescription cmdDescription;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="procType">Type of processor</param>
        /// <param name="model">Reference to the model</param>
        /// <param name="comm">Reference to the communcation interface</param>
        /// <param name="userMode">Mode of the user</param>
        public CommonMib(eProcessorType procType, IModel model, ICMCom comm, eUserMode userMode, IDebugLog debugLog)
            : base(debugLog)
        {
            // AsmName belongs to the base class. Everything else starts in the nothing-known-yet
            // state: family Na, type GENERIC, baud rate Na, progress 0, not polling, and the init
            // event unsignalled.
            AsmName = Assembly.GetExecutingAssembly().GetName().Name;
            this.userMode = userMode;
            this.comm = comm;
            this.processorType = procType;
            this.initPercent = 0;
			this.moduleFamily = eModuleFamily.Na;
			this.moduleFamilyType = "GENERIC";
            this.supportedFunctionalities = new List<string>();
            this.initFinished = new AutoResetEvent(false);
            this.bIsInitFinished = false;
			this.cmdDescription = null;
			this.baudRate = eBaudRate.Na;
			this.bIsPolling = false;
            this.model = model;
			this.loggedUser = new CurrentUser();
        }

		/// <summary>
		/// Clock Id
		/// </summary>
		public string ClockId
		{
		  // Setting the id does not raise ClockIdChanged; a subclass must call NotifyNewClockId
		  // for subscribers to hear of a new value.
		  get { return clockId; }
		  set { clockId = value; }
		}

		/// <summary>
		/// In Exploitation Mode: determine if a user is logged or not
		/// </summary>
		public CurrentUser LoggedUser
		{
			get { return loggedUser; }
			set { loggedUser = value; }
		}

		/// <summary>
		/// Session Id
		/// </summary>
		public int SessionId
		{
			get { return sessionId; }
			set { sessionId = value; }
		}

        /// <summary>
        /// Passed as the last argument of SendCmd. Most command methods reset it to false right
        /// after the send, whether or not it succeeded, so setting it to true affects only the next
        /// command sent.
        /// </summary>
        public bool IsPolling
        {
            get { return bIsPolling; }
            set { bIsPolling = value; }
        }

		public IModel Model
		{
			get { return model; }
		}

		public ICmdDescription CmdDescription
		{
			get { return cmdDescription; }
		}

		/// <summary>
		/// Set the init polling finished to true
		/// </summary>
		public void SetInitFinished()
		{
			// Progress is pushed to 100 before the event is signalled, so progress listeners see
			// completion first. The flag is tested again after UpdatePollingProgress because that
			// call runs event handlers synchronously. If a handler has already finished init by
			// calling this method, the event is not set a second time.
			if (bIsInitFinished == false)
			{
				UpdatePollingProgress(100);

				if (bIsInitFinished == false)
				{
					initFinished.Set();
					bIsInitFinished = true;
				}
			}
		}

        /// <summary>
        /// Closes the wait handle. A later WaitInitFinished that still reaches WaitOne would act on
        /// a closed handle, so this belongs at the end of the object's use.
        /// </summary>
        public virtual void Disconnect()
        {
            if (initFinished != null)
                initFinished.Close();
        }

		/// <summary>
		/// Get the list of supported frequencies for Aux input
        /// Available in GUI, for Plugin needs -> Do not DELETE
		/// </summary>
		/// <returns></returns>
		public virtual List<eFreqType> GetAuxInputTypeList()
		{
			// A new list is built on every call, with two entries (Mhz and MbitE1), so callers may
			// change it without affecting later calls.
			List<eFreqType> lstFreq = new List<eFreqType>();
			lstFreq.Add(eFreqType.Mhz);
			lstFreq.Add(eFreqType.MbitE1);
			return lstFreq;
		}

		/// <summary>
		/// Get the initialization percentage of the polling.
		/// </summary>
		/// <returns></returns>
        public Int32 GetInitPercent()
        {
            return initPercent;
        }

        /// <summary>
        /// Update the percentage of the polling process.
        /// </summary>
        /// <param name="percent"></param>
        public void UpdatePollingProgress(Int32 percent)
        {
            // The stored value is not checked against 0..100. The event is raised on the caller's
            // thread, and every handler has run before this method returns.
            initPercent = percent;

            // Fire the event so the thread in the GUI handling gui update will react
			if (UpdateInitProgress != null)
                UpdateInitProgress(this, new ProgressEventArgs(percent));
        }

		public bool IsEquipmentDetected
		{
			get { return isEquipmentDetected; }
			set { isEquipmentDetected = value; }
		}

        public eUserMode UserMode
        {
            get { return userMode; }
        }

		/// <summary>
		/// Get the communication status OK/NOK
		/// </summary>
		/// <returns></returns>
		public Boolean IsCommunicationOK()
		{
			// The lost flag only latches after more than five consecutive failed sends, so up to
			// five timeouts in a row still report OK here.
			return !bIsCommunicationLost;
		}

		public eProcessorType ProcessorType
		{
			get { return processorType; }
			set { processorType = value; }
		}

		/// <summary>
		/// Get the command version.
		/// </summary>
		/// <returns></returns>
		public virtual int GetCmdVersion()
		{
			// Base command version, a plain constant of 1.
			return 1;
		}

		/// <summary>
		/// Latched by SetLossOfCommunication once the failure counter passes five, and cleared by
		/// the next successful send.
		/// </summary>
		protected bool bIsCommunicationLost = false;
		/// <summary>
		/// Count of consecutive failed sends. Any successful send resets it to 0, and it is never
		/// capped.
		/// </summary>
		protected int lossOfCommCounter = 0;

		/// <summary>
		/// Wait init polling to be finished
		/// </summary>
		public void WaitInitFinished()
		{
			// Blocks for at most 20000 ms (20 s) and returns whether or not the event was
			// signalled. Callers must check IsInitFinished to learn the outcome. Because the event
			// resets after releasing one waiter, only one thread blocked here is released by a
			// single SetInitFinished; any other blocked thread waits out the timeout.
			if (bIsInitFinished == false)
				initFinished.WaitOne(20000, false);	// Wait for polling to be finished
		}

		/// <summary>
		/// Is the initialisation (polling) finished
		/// </summary>
		/// <returns></returns>
		public Boolean IsInitFinished()
		{
			return bIsInitFinished;
		}

		#region EVENTS

		/// <summary>
		/// Raised by SetLossOfCommunication with a status of Recovering, Lost or Alive.
		/// </summary>
		public event ComLostEventHandler ComLost;
		/// <summary>
		/// Raised only through NotifyNewClockId, which calls each subscriber separately.
		/// </summary>
		public event ClockIdChangedEventHandler ClockIdChanged;

		/// <summary>
		/// Add an application to the init progress events
		/// </summary>
		/// <param name="handler"></param>
		public void AddInitprogressEventHandler(InitProgressEventHandler handler)
		{
			// Subscribers go through these Add and Remove methods because UpdateInitProgress is
			// protected and UpdateView is private, so neither can be reached from outside.
			UpdateInitProgress += handler;
		}

		/// <summary>
		/// Remove an application from the init progress events
		/// </summary>
		/// <param name="handler"></param>
		public void RemoveInitprogressEventHandler(InitProgressEventHandler handler)
		{
			UpdateInitProgress -= handler;
		}

		/// <summary>
		/// Add an application to the update view events
		/// </summary>
		/// <param name="handler"></param>
		public void AddUpdateViewEventHandler(UpdateViewEventHandler handler)
		{
			UpdateView += handler;
		}

		/// <summary>
		/// Remove an application to the update view events
		/// </summary>
		/// <param name="handler"></param>
		public void RemoveUpdateViewEventHandler(UpdateViewEventHandler handler)
		{
			UpdateView -= handler;
		}

		/// <summary>
		/// Raised only through SetUpdateView; external code subscribes with
		/// AddUpdateViewEventHandler.
		/// </summary>
		private event UpdateViewEventHandler UpdateView;			// Event for update the view
		/// <summary>
		/// Raised by UpdatePollingProgress with the new percentage.
		/// </summary>
		protected event InitProgressEventHandler UpdateInitProgress;	// Event for init progress bar

		#endregion EVENTS

        /// <summary>
        /// Get the supported FW family
        /// </summary>
        /// <returns></returns>
        public virtual string GetSupportedFamilyString()
        {
            // The base class names no family and returns an empty string.
            return String.Empty;
        }
        /// <summary>
        /// Get the Family detected
        /// </summary>
        /// <returns></returns>
        public virtual string GetDetectedFamilyString()
        {
            return String.Empty;
        }

		/// <summary>
		/// Get the management side supported functionalities
		/// </summary>
		/// <returns></returns>
		public virtual List<string> GetMibSupportedFunctionalities()
		{
			// Returns the stored list itself, so a later call to RetrieveSupportedFuntionalities
			// changes the contents of a list the caller already holds.
			return supportedFunctionalities;
		}

		/// <summary>
		/// Set the supported functionalities on the management side (extracted from the module VIA the COM port)
		/// </summary>
		/// <param name="list"></param>
		public virtual void SetMibSupportedFunctionalities(List<string> list)
		{
			// Keeps a reference to the caller's list. RetrieveSupportedFuntionalities will later
			// clear and refill that same object.
			supportedFunctionalities = list;
		}

		/// <summary>
		/// Get the module family
		/// </summary>
		/// <param name="Family"></param>
		/// <param name="Variant"></param>
		public void GetMibFamily(out eModuleFamily Family, out string Variant)
		{
			Family = moduleFamily;
			Variant = moduleVariant;
		}

		/// <summary>
		/// Determine if the module family is matching the one passed in argument
		/// </summary>
		/// <param name="pFamily"></param>
		/// <returns></returns>
		public bool IsMibFamily(eModuleFamily pFamily)
		{
			return (pFamily == moduleFamily);
		}

		/// <summary>
		/// Unlike RetrieveModuleTypeAndFamily, this stores the variant exactly as given and does
		/// not pass the family on to comm through SetModuleFamily.
		/// </summary>
		public void SetMibFamilyAndVariant(eModuleFamily Family, string Variant)
		{
			// Erase Log when new management variant is known
			if (debugLog != null)
			{
				debugLog.Clear();
			}

			moduleFamily = Family;
			moduleVariant = Variant;
		}

		/// <summary>
		/// Get the COM Object
		/// </summary>
		/// <returns></returns>
		public ICMCom GetComm()
		{
			return comm;
		}

        public virtual void StartPolling(Boolean detectFunc, string NeName = "")
        {
            // When polling is null, only the operating-time counter is started.
            if (polling != null)
                polling.Start(detectFunc, NeName);

			// Start total operating time in GUI MIB
			model.Time.Start(false);
        }

        /// <summary>
        /// The time counter is stopped before polling, the reverse of the order used in
        /// StartPolling.
        /// </summary>
        public void StopPolling()
        {
            // Stop total operating time in GUI MIB
            model.Time.Stop();

            if (polling != null)
                polling.Stop();
        }

        protected void SetLossOfCommunication(Boolean hasLost)
        {
            // Each failed send raises ComLost with Recovering. From the sixth consecutive failure
            // on (counter 6 > 5), every further failure sets the communication-lost alarm again,
            // latches the lost flag, disables automatic reconnection and raises Lost after the
            // Recovering event. Example: five timeouts in a row raise five Recovering events and
            // nothing else; the sixth also sets the alarm and raises Lost.
            if (hasLost)
            {
                lossOfCommCounter++;
				if (ComLost != null) ComLost.Invoke(this, new ComLostEventArgs(eConnectionStatus.Recovering));
				if (lossOfCommCounter > 5)
                {
                    System.Console.WriteLine(" ____________ LOSS OFF CONNECTION COUNTER: " + lossOfCommCounter.ToString() + " at  " + DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss.fff"));
					model.AlarmHistory.SetAlarm(new AlarmEvent((int)eAlarmUid.COMMUNICATION_LOST, model.GetAlarmEventSlogan().GetAlarmSlogan((int)eAlarmUid.COMMUNICATION_LOST), "MN"));

                    if (bIsCommunicationLost == false)
                        bIsCommunicationLost = true;

                    // Pas de reconnexion automatique si on a perdu la communcation
                    comm.AutoReconnect = false;

					if (ComLost != null) ComLost.Invoke(this, new ComLostEventArgs(eConnectionStatus.Lost));
				}
            }
            else
            {
                // Alive is raised and the alarm cleared only when at least one failure came before
                // this success, so a healthy link does not raise an event on every command.
                if (lossOfCommCounter > 0)
                {
                    // Reconnexion
					if (ComLost != null) ComLost.Invoke(this, new ComLostEventArgs(eConnectionStatus.Alive));
					model.AlarmHistory.ClearAlarm((int)eAlarmUid.COMMUNICATION_LOST);
                }

                bIsCommunicationLost = false;
                lossOfCommCounter = 0;
            }
        }

		protected void NotifyNewClockId()
		{
			if (ClockIdChanged != null)
			{
				// The invocation list is walked by hand and each handler is called directly. If
				// one handler throws, the exception stops the remaining handlers from being
				// called.
				Delegate[] del = ClockIdChanged.GetInvocationList();
				foreach (ClockIdChangedEventHandler handler in del)
				{
					handler();
				}
			}
		}
		
		#region SEND/RECEIVE COMMANDS

		/// <summary>
		/// Send TYPE command and retrieves the module type and family type
		/// </summary>
		/// <returns></returns>
		public CmdResult RetrieveModuleTypeAndFamily()
		{
			CmdResult cmdResult = new CmdResult("Retrieve Module Type and Family", eResult.OK);

			string answer;

			// The first attempt carries the polling flag. A failed send gets exactly one retry
			// without it, and whatever that retry returns is the result checked below.
			bool bSent = comm.SendCmd("TYPE;", out answer, true, IsPolling);

			if (bSent == false)
			{
				IsPolling = false;
				AddDebugLog("TYPE; Timeout, retry one more time...", Environment.StackTrace);
				bSent = comm.SendCmd("TYPE;", out answer, true);
			}
			else
			{
				IsPolling = false;	// Get response in polling

				// Handling of SYNTAX ERROR or UNKNOWN
				// This is caused by the fact that we may receive badly aligned info on the serial port
				// The answer is not likely to be always correct, we may break a message into several answers
				if ((answer.IndexOf("UNKNOWN_CMD;", StringComparison.Ordinal) != -1) ||
					answer.Contains("UNKNOWN"))
				{
					// The retry overwrites both answer and bSent, so a second UNKNOWN answer is
					// not retried again and goes on to CheckAnswer as it is.
					AddDebugLog("TYPE; UNKNOWN; retry one more time...", Environment.StackTrace);
					bSent = comm.SendCmd("TYPE;", out answer, true);
				}
			}

			// Check the answer
			if (bSent)
			{
				// Any send that returned, even one whose content fails the checks below, counts as
				// live communication and resets the failure counter.
				SetLossOfCommunication(false);

				// Check the answer
				cmdResult = Utilities.CheckAnswer(answer, "TYPE", cmdResult);

				// Check Syntax error
				if (cmdResult.ErrorCode != eResult.OK)
				{
					// To force FIFO UART update
					if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
					{
						// After a syntax error the method waits 500 ms and then flushes the port
						// before returning. This way bytes still arriving from the garbled
						// exchange are less likely to be read as the answer to the next command.
						// Most retrieval methods below repeat this sequence.
						Thread.Sleep(500);
						comm.FlushPort();
					}

					AddDebugLog(Utilities.Format("{0}, {1}", "TYPE;", answer), Environment.StackTrace);
					return cmdResult;
				}

				string[] param;
				// A false return means the fields could not be extracted, even though the answer
				// passed the echo check above.
				if (Utilities.ParseAnswer(answer, out param) == false)
				{
					AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.SYNTAX_ERROR;
					return cmdResult;
				}
				else if (param.Length >= 2)
				{
					// A fixed prefix is joined to the first field to form the enum text, and
					// eModuleFamily.Na is passed as the default. The resulting family is also
					// handed to comm through SetModuleFamily.
					moduleFamily = Utilities.ConvertWithDefault("TORVALIX" + param[0], eModuleFamily.Na);
					comm.SetModuleFamily(moduleFamily);

					moduleFamilyType = param[1];

					// Only moduleVariant renames Base to Generic; moduleFamilyType keeps the raw
					// text. Example: fields X,Base store Base as the family type and Generic as
					// the variant.
					if (param[1] == "Base")
						moduleVariant = "Generic";
					else
						moduleVariant = param[1];

				}
				else
				{
					AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.SYNTAX_ERROR;
					return cmdResult;
				}

				// Reached only after a send succeeded and at least two fields were parsed, because
				// every error path above returns first.
				isEquipmentDetected = true;

			}
			else
			{
				// A timeout after both attempts counts as a single failure toward the
				// loss-of-communication limit.
				AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				SetLossOfCommunication(true);
				cmdResult.ErrorCode = eResult.TIMEOUT;
			}

			return cmdResult;
		}

		public CmdResult RetrieveSupportedFuntionalities()
		{
			CmdResult cmdResult = new CmdResult("Retrieve Supported Functionalities", eResult.OK);
			string answer;

			string req_cmd = "FUNC;";
			// Unlike TYPE, this command and every later one makes a single attempt, with no retry.
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				// Check the answer
				cmdResult = Utilities.CheckAnswer(answer, "FUNC", cmdResult);

				// Check Syntax error
				if (cmdResult.ErrorCode != eResult.OK)
				{
					// To force FIFO UART update
					if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
					{
						Thread.Sleep(500);
						comm.FlushPort();
					}

					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				string[] param;
				if (Utilities.ParseAnswer(answer, out param) == false)
				{
					// Default
					supportedFunctionalities.Add(StrMsg.PlugInEventViewerName);
					// When the fields cannot be parsed, the three default entries are appended to
					// whatever the list already holds, without clearing it, and the result is
					// forced back to OK.
					supportedFunctionalities.Add(StrMsg.PlugInInventoryName);
					supportedFunctionalities.Add("Terminal");
					cmdResult.ErrorCode = eResult.OK;
				}
                else
                {
                    // Clear the state supportedFunctionalities list to start a fresh check for update
                    supportedFunctionalities.Clear();

                    // Each field is mapped and added once: DWNLD becomes Downloader, MANAGED
                    // becomes IP Management, and anything else is kept as sent. Example:
                    // DWNLD,MANAGED,DWNLD,GPS gives Downloader, IP Management and GPS, followed by
                    // the three default entries.
                    for (int k = 0; k < param.Length; k++)
                    {
						if (param[k] == "DWNLD")
						{
							if (!supportedFunctionalities.Contains("Downloader"))
								supportedFunctionalities.Add("Downloader");
						}
						else if (param[k] == "MANAGED")
						{
							// DHCP management
							if (!supportedFunctionalities.Contains("IP Management"))
								supportedFunctionalities.Add("IP Management");
						}
						else
						{
							if (!supportedFunctionalities.Contains(param[k]))
								supportedFunctionalities.Add(param[k]);
						}
                    }

                    // Add default extra message box
					supportedFunctionalities.Add(StrMsg.PlugInEventViewerName);
					// These three entries are added after the loop with no Contains check, unlike
					// the module's own fields.
					supportedFunctionalities.Add(StrMsg.PlugInInventoryName);
					supportedFunctionalities.Add("Terminal");
				}
			}
			else
			{
                // On a failed send the polling flag is still cleared, the timeout is logged and
                // counted by SetLossOfCommunication, and the model is left unchanged. Most command
                // methods below repeat this branch.
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		/// <summary>
		/// Send ANTENNA command and retrieves the state of the GPS antenna.
		/// </summary>
		/// <returns></returns>
		public CmdResult RetrieveAntennaState()
		{
			CmdResult cmdResult = new CmdResult("Retrieve Antenna State", eResult.OK);
			string answer;

			string req_cmd = "ANTENNA;";
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				// Check the answer
				cmdResult = Utilities.CheckAnswer(answer, "ANTENNA", cmdResult);

				// Check Syntax error
				if (cmdResult.ErrorCode != eResult.OK)
				{
					// To force FIFO UART update
					if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
					{
						Thread.Sleep(500);
						comm.FlushPort();
					}

					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				string[] param;
				if (Utilities.ParseAnswer(answer, out param) == false)
				{
					AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.SYNTAX_ERROR;
					return cmdResult;
				}
				else if (param.Length >= 1)
				{
					eAntennaState antState;
					// Only OK and AL are recognised; any other first field is logged and stored as
					// Na. The view is refreshed only when SetAntennaState returns true.
					if (param[0] == "OK")
						antState = eAntennaState.OK;
					else if (param[0] == "AL")
						antState = eAntennaState.AL;
					else
					{
						AddDebugLog("Invalid Antenna State", Environment.StackTrace);
						antState = eAntennaState.Na;
					}

					if (model.InOut.SetAntennaState(antState))
						SetUpdateView();
				}
				else
					AddDebugLog("Invalid number of parameter in response", Environment.StackTrace);
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		/// <summary>
		/// Retrieve Elevation Mask
		/// </summary>
		/// <returns></returns>
		public CmdResult RetrieveElevationMask()
		{
			CmdResult cmdResult = new CmdResult("Retrieve Elevation Mask", eResult.OK);
			string answer;
			string req_cmd = "MASK_ANGLE;";
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				// Check the answer
				cmdResult = Utilities.CheckAnswer(answer, "MASK_ANGLE", cmdResult);

				// Check Syntax error
				if (cmdResult.ErrorCode != eResult.OK)
				{
					// To force FIFO UART update
					if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
					{
						Thread.Sleep(500);
						comm.FlushPort();
					}

					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				string[] param;
				if (Utilities.ParseAnswer(answer, out param) == false)
				{
					AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.SYNTAX_ERROR;
					return cmdResult;
				}
				else if (param.Length >= 1)
				{
					int iEleMask;
					// A non-numeric first field is logged and leaves the model's elevation mask as
					// it was.
					if (MibConvert.ConvertToInt(param[0], out iEleMask))
					{
						if (model.GPS.SetElevationMask(iEleMask))
							SetUpdateView();
					}
					else
						AddDebugLog("Cannot convert Elevation Mask", Environment.StackTrace);
				}
				else
					AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		/// <summary>
		/// Send MASK_ANGLE command to send the elevation mask
		/// </summary>
		/// <param name="Elevation"></param>
		/// <returns></returns>
		public CmdResult SendElevationMask(int Elevation)
		{
			CmdResult cmdResult = new CmdResult("Send Elevation Mask", eResult.OK);

			// Negative values are rejected before anything is sent. Zero is accepted, and no upper
			// bound is applied here.
			if (Elevation < 0)
			{
				AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.PARAM_ERROR;
				return cmdResult;
			}

			string answer;
			string req_cmd = Utilities.Format("MASK_ANGLE={0};", Elevation);
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				// For set commands the whole answer is checked against StrMsg.Ok, not against an
				// echo of the command name as in the retrievals.
				cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);

				if (cmdResult.ErrorCode == eResult.OK)
				{
					// The model is written only after the module acknowledged, so a rejected value
					// never reaches it. Unlike RetrieveElevationMask, no view update is raised
					// here.
					model.GPS.SetElevationMask(Elevation);
				}
				else
				{
					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
				}
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		public CmdResult RetrieveHBSQ()
		{
			CmdResult cmdResult = new CmdResult("Retrieve Holdover Before Squelch", eResult.OK);
			string answer;

			string req_cmd = "HBSQ;";
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				// Check the answer
				cmdResult = Utilities.CheckAnswer(answer, "HBSQ", cmdResult);

				// Check Syntax error
				if (cmdResult.ErrorCode != eResult.OK)
				{
					// To force FIFO UART update
					if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
					{
						Thread.Sleep(500);
						comm.FlushPort();
					}

					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				string[] param;
				if (Utilities.ParseAnswer(answer, out param) == false)
				{
					AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.SYNTAX_ERROR;
					return cmdResult;
				}
				else if (param.Length >= 2)
				{
					Boolean hasAnythingChanged = false;

					int iResult;
					// The first field is the holdover value and the second the remaining holdover.
					// A field that fails conversion is logged and skipped without affecting the
					// other. UpdateHBSQ runs once if either setter returned true.
					if (MibConvert.ConvertToInt(param[0], out iResult))
					{
						if (model.OCX.SetHBSQ(iResult))
							hasAnythingChanged = true;
					}
					else
						AddDebugLog("Cannot convert HBSQ", Environment.StackTrace);

					if (MibConvert.ConvertToInt(param[1], out iResult))
					{
						if (model.OCX.SetRemainingHBSQ(iResult))
							hasAnythingChanged = true;
					}
					else
						AddDebugLog("Cannot convert remaining HBSQ", Environment.StackTrace);

					if (hasAnythingChanged)
						model.OCX.UpdateHBSQ();
				}
				else
					AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		/// <summary>
		/// Get the module baud rate
		/// </summary>
		public eBaudRate BaudRate
		{
			get { return baudRate; }
		}

		/// <summary>
		/// Send HBSQ command to set the holdover before squelch.
		/// </summary>
		/// <param name="HBSQ"></param>
		/// <returns></returns>
		public CmdResult SendHBSQ(int HBSQ)
		{
			CmdResult cmdResult = new CmdResult("Send Holdover Before Squelch", eResult.OK);
			
			if (HBSQ < 0)
			{
				AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.PARAM_ERROR;
				return cmdResult;
			}

			string answer;
			string req_cmd = Utilities.Format("HBSQ={0};", HBSQ);
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);

				if (cmdResult.ErrorCode == eResult.OK)
				{
					// Here UpdateHBSQ runs on every acknowledgement, whereas RetrieveHBSQ calls it
					// only when a setter reported a change.
					model.OCX.SetHBSQ(HBSQ);
					model.OCX.UpdateHBSQ();
				}
				else
				{
					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
				}
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		public virtual CmdResult RetrieveWTR()
		{
			CmdResult cmdResult = new CmdResult("Retrieve Wait to Restore Time", eResult.OK);
			string answer;

			string req_cmd = "WTR;";
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				// Check the answer
				cmdResult = Utilities.CheckAnswer(answer, "WTR", cmdResult);

				// Check Syntax error
				if (cmdResult.ErrorCode != eResult.OK)
				{
					// To force FIFO UART update
					if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
					{
						Thread.Sleep(500);
						comm.FlushPort();
					}

					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				string[] param;
				if (Utilities.ParseAnswer(answer, out param) == false)
				{
					AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.SYNTAX_ERROR;
					return cmdResult;
				}
				else if (param.Length >= 2)
				{
					Boolean hasAnythingChanged = false;

					int iResult;
					if (MibConvert.ConvertToInt(param[0], out iResult))
					{
						// Example: answer fields 3,2,0 give a WTR of 30, a remaining time of 20
						// for input 1 and 0 for input 2.
						iResult *= 10;	// To minute
						if (model.InOut.SetWTR(iResult)) 
							hasAnythingChanged = true;
					}
					else
						AddDebugLog("Cannot convert WTR", Environment.StackTrace);

					int inputNumber;
					// Every field after the first belongs to one input, numbered from 1. The loop
					// therefore runs param.Length - 1 times and reads param[inputNumber + 1].
					for (inputNumber=0 ; inputNumber < param.Length -1; inputNumber++)
					{
						if (MibConvert.ConvertToInt(param[inputNumber + 1], out iResult))
						{
							iResult *= 10;	// To minute
							if (model.InOut.SetRemainingWtr(inputNumber + 1, iResult)) 
								hasAnythingChanged = true;
						}
						else
						{
							AddDebugLog("Cannot convert remaining WTR", Environment.StackTrace);
						}
					}

					if (hasAnythingChanged)
						model.InOut.UpdateWTR();
				}
				else
					AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		public CmdResult SendWTR(int WTR)
		{
			CmdResult cmdResult = new CmdResult("Send Wait to Restore Time", eResult.OK);

			if (WTR < 0)
			{
				AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.PARAM_ERROR;
				return cmdResult;
			}

			string answer;
			// The caller's value is divided by 10 for the module using integer division. Example:
			// 35 sends WTR=3; while SetWTR below stores 35.
			string req_cmd = Utilities.Format("WTR={0};", (WTR / 10));
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);

				if (cmdResult.ErrorCode == eResult.OK)
				{
					// UpdateWTR runs only when SetWTR returns true.
					if (model.InOut.SetWTR(WTR))
						model.InOut.UpdateWTR();
				}
				else
				{
					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
				}
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		public CmdResult ClearWTR(int Input)
		{
			CmdResult cmdResult = new CmdResult("Clear Wait to Restore Time", eResult.OK);

			// Inputs are numbered from 1, so 0 and negative values are rejected; no upper bound is
			// applied here.
			if (Input < 1)
			{
				AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.PARAM_ERROR;
				return cmdResult;
			}

			string answer;
			// Example: input 2 sends WTR_CLEAR(2);.
			string req_cmd = Utilities.Format("WTR_CLEAR({0});", Input);
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);

				if (cmdResult.ErrorCode == eResult.OK)
				{
					// Once the module confirms, the input is put in STANDBY with no remaining
					// wait, and both the WTR display and the view are refreshed.
					model.InOut.SetInputOpState(Input, eInputOpState.STANDBY);
					model.InOut.SetRemainingWtr(Input, 0);
					model.InOut.UpdateWTR();
					SetUpdateView();
				}
				else
				{
					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
				}
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		public CmdResult EnableTOD()
		{
			CmdResult cmdResult = new CmdResult("Enable Time of Day", eResult.OK);
			string answer;

			string cmd = "TOD_STATE=1;";
			if (comm.SendCmd(cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);

				if (cmdResult.ErrorCode == eResult.OK)
				{
					// The model is written, and the view refreshed, only when the stored state
					// differs. Enabling a TOD that is already enabled therefore raises no event.
					if (model.GPS.TodState != eAdmState.Enable)
					{
						model.GPS.SetTodState(eAdmState.Enable);
						SetUpdateView();
					}
				}
				else
				{
					AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
				}
			}
			else
			{
                IsPolling = false;
				AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		public CmdResult DisableTOD()
		{
			CmdResult cmdResult = new CmdResult("Disable Time of Day", eResult.OK);
			string answer;
			string cmd = "TOD_STATE=0;";
			if (comm.SendCmd(cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);

				if (cmdResult.ErrorCode == eResult.OK)
				{
					// Same rule as EnableTOD: no write and no view update when the model is
					// already Disable.
					if (model.GPS.TodState != eAdmState.Disable)
					{
						model.GPS.SetTodState(eAdmState.Disable);
						SetUpdateView();
					}
				}
				else
				{
					AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
				}
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		public CmdResult RetrieveBaudRate()
		{
			CmdResult cmdResult = new CmdResult("Retrieve Baud Rate", eResult.OK);
			string answer;

			string req_cmd = "BAUD_RATE;";
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				// Check the answer
				cmdResult = Utilities.CheckAnswer(answer, "BAUD_RATE", cmdResult);

				// Check Syntax error
				if (cmdResult.ErrorCode != eResult.OK)
				{
					// To force FIFO UART update
					if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
					{
						Thread.Sleep(500);
						comm.FlushPort();
					}

					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				string[] param;
				if (Utilities.ParseAnswer(answer, out param) == false)
				{
					AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.SYNTAX_ERROR;
					return cmdResult;
				}
				else if (param.Length >= 1)
				{
					int iValue;
					if (MibConvert.ConvertToInt(param[0], out iValue))
					{
						// Only 57600, 9600 and 4800 are recognised; any other number sets baudRate
						// to Na. A field that is not a number leaves the previous baudRate in
						// place, and the view is never refreshed here.
						switch (iValue)
						{
							case 57600:
								baudRate = eBaudRate.Bauds57600;
								break;
							case 9600:
								baudRate = eBaudRate.Bauds9600;
								break;
							case 4800:
								baudRate = eBaudRate.Bauds4800;
								break;
							default:
								AddDebugLog("Invalid baud rate", Environment.StackTrace);
								baudRate = eBaudRate.Na;
								break;
						}
					}
					else
						AddDebugLog("Cannot convert baud rate", Environment.StackTrace);
				}
				else
					AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		public CmdResult SendBaudRate(eBaudRate baudRate)
		{
			CmdResult cmdResult = new CmdResult("Send Baud Rate", eResult.OK);
			string answer;
			int iBaudRate;
			// The parameter hides the field of the same name, so this switch reads the caller's
			// value. Na or any other value is rejected before sending.
			switch (baudRate)
			{
				case eBaudRate.Bauds57600:
					iBaudRate = 57600;
					break;
				case eBaudRate.Bauds9600:
					iBaudRate = 9600;
					break;
				case eBaudRate.Bauds4800:
					iBaudRate = 4800;
					break;
				default:
					AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.PARAM_ERROR;
					return cmdResult;
			}

			string req_cmd = Utilities.Format("BAUD_RATE={0};", iBaudRate);
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);

				if (cmdResult.ErrorCode == eResult.OK)
				{
					// Writing through this. stores the new rate in the field, and only after the
					// module acknowledged.
					this.baudRate = baudRate;
				}
				else
				{
					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
				}
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		public CmdResult SendTau(int Tau)
		{
			CmdResult cmdResult = new CmdResult("Send Tau", eResult.OK);

			// Tau must be at least 1; no upper bound is applied here.
			if (Tau < 1)
			{
				AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.PARAM_ERROR;
				return cmdResult;
			}

			string answer;
			string req_cmd = Utilities.Format("TAU={0};", Tau);
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);

				if (cmdResult.ErrorCode == eResult.OK)
				{
					model.OCX.SetTauUser(Tau);
				}
				else
				{
					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
				}
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		public virtual CmdResult RetrieveAdmState(int input)
		{
			CmdResult cmdResult = new CmdResult("Retrieve Input Administrative State", eResult.OK);

			// Only inputs 1 and 2 are accepted here, while SendAdmState only requires at least 1.
			if (input < 1 || input > 2)
			{
				AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.PARAM_ERROR;
				return cmdResult;
			}

			string answer;
			string req_cmd = Utilities.Format("ADM_STATE({0});", input);
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				// Check the answer
				cmdResult = Utilities.CheckAnswer(answer, Utilities.Format("ADM_STATE({0})", input), cmdResult);

				// Check Syntax error
				if (cmdResult.ErrorCode != eResult.OK)
				{
					// To force FIFO UART update
					if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
					{
						Thread.Sleep(500);
						comm.FlushPort();
					}

					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				string[] param;
				if (Utilities.ParseAnswer(answer, out param) == false)
				{
					AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.SYNTAX_ERROR;
					return cmdResult;
				}
				else if (param.Length >= 1)
				{
					Boolean hasAnythingChanged = false;

					// 0 maps to Disable and 1 to Enable; anything else is logged and stored as Na.
					// The view is refreshed only if the setter returned true.
					if (param[0] == "0")	// StrConstants.ASK_DISABLE
					{
						if (model.InOut.SetInputAdmState(input, eAdmState.Disable))
							hasAnythingChanged = true;
					}
					else if (param[0] == "1")	// StrConstants.ASK_ENABLE
					{
						if (model.InOut.SetInputAdmState(input, eAdmState.Enable))
							hasAnythingChanged = true;
					}
					else
					{
						AddDebugLog("Invalid Administrative state", Environment.StackTrace);
						if (model.InOut.SetInputAdmState(input, eAdmState.Na))
							hasAnythingChanged = true;
					}

					if (hasAnythingChanged)
						SetUpdateView();
				}
				else
					AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		public virtual CmdResult SendAdmState(int Input, eAdmState AdmState)
		{
			CmdResult cmdResult = new CmdResult("Send Input Administrative State", eResult.OK);

			string answer;
			string value;
			// Only Enable and Disable can be sent. Na or any other state fails before the input
			// number is checked.
			switch (AdmState)
			{
				case eAdmState.Enable:
					value = "1";
					break;
				case eAdmState.Disable:
					value = "0";
					break;
				default:
					AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.PARAM_ERROR;
					return cmdResult;
			}

			if (Input < 1)
			{
				AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.PARAM_ERROR;
				return cmdResult;
			}

			// Example: input 1 with Enable sends ADM_STATE(1)=1;.
			string req_cmd = Utilities.Format("ADM_STATE({0})={1};", Input, value);
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);

				if (cmdResult.ErrorCode == eResult.OK)
				{
					if (model.InOut.SetInputAdmState(Input, AdmState))
						SetUpdateView();
				}
				else
				{
					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
				}
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		public virtual CmdResult RetrieveAlarms()
		{
			CmdResult cmdResult = new CmdResult("Retrieve Alarms", eResult.OK);
			string answer;

			string req_cmd = "ALARM;";
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				// Check the answer
				cmdResult = Utilities.CheckAnswer(answer, "ALARM", cmdResult);

				// Check Syntax error
				if (cmdResult.ErrorCode != eResult.OK)
				{
					// To force FIFO UART update
					if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
					{
						Thread.Sleep(500);
						comm.FlushPort();
					}

					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				string[] param;
				if (Utilities.ParseAnswer(answer, out param) == false)
				{
					AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.SYNTAX_ERROR;
					return cmdResult;
				}
				else if (param.Length >= 5)
				{
					// The five fields are positional flags: input loss, lock lost, input activity
					// high, temperature low and power output muting. Only the exact text 1 sets an
					// alarm; any other value clears it. Example: 0,1,0,0,1 sets lock lost and
					// power output muting and clears the other three. Fields after the fifth are
					// ignored.
					if (param[0] == "1")
						model.AlarmHistory.SetAlarm((int)eAlarmUid.INPUT_LOSS);
					else
						model.AlarmHistory.ClearAlarm((int)eAlarmUid.INPUT_LOSS);

					if (param[1] == "1")
						model.AlarmHistory.SetAlarm((int)eAlarmUid.LOCK_LOST);
					else
						model.AlarmHistory.ClearAlarm((int)eAlarmUid.LOCK_LOST);

					if (param[2] == "1")
						model.AlarmHistory.SetAlarm((int)eAlarmUid.INPUT_ACTIVITY_HIGH);
					else
						model.AlarmHistory.ClearAlarm((int)eAlarmUid.INPUT_ACTIVITY_HIGH);

					if (param[3] == "1")
						model.AlarmHistory.SetAlarm((int)eAlarmUid.TEMPERATURE_LOW);
					else
						model.AlarmHistory.ClearAlarm((int)eAlarmUid.TEMPERATURE_LOW);

					if (param[4] == "1")
						model.AlarmHistory.SetAlarm((int)eAlarmUid.POWER_OUTPUT_MUTING);
					else
						model.AlarmHistory.ClearAlarm((int)eAlarmUid.POWER_OUTPUT_MUTING);
				}
				else
					AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		public virtual CmdResult RetrieveStatus()
		{
			CmdResult cmdResult = new CmdResult("Retrieve Status", eResult.OK);
			string answer;

			string req_cmd = "STATUS;";
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				// Check the answer
				cmdResult = Utilities.CheckAnswer(answer, "STATUS", cmdResult);

				// Check Syntax error
				if (cmdResult.ErrorCode != eResult.OK)
				{
					// To force FIFO UART update
					if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
					{
						Thread.Sleep(500);
						comm.FlushPort();
					}

					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				string[] param;
				if (Utilities.ParseAnswer(answer, out param) == false)
				{
					AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.SYNTAX_ERROR;
					return cmdResult;
				}
				else if (param.Length >= 1)
				{
					// The first field is a digit from 0 to 7 that selects the state of LED 0; for
					// example, 4 gives BlinkGreen. Anything else is logged and stored as Na.
					if (param[0] == "0") model.SetLedState(0, eLedState.Off);
					else if (param[0] == "1") model.SetLedState(0, eLedState.Red);
					else if (param[0] == "2") model.SetLedState(0, eLedState.BlinkRed);
					else if (param[0] == "3") model.SetLedState(0, eLedState.Green);
					else if (param[0] == "4") model.SetLedState(0, eLedState.BlinkGreen);
					else if (param[0] == "5") model.SetLedState(0, eLedState.RedGreen);
					else if (param[0] == "6") model.SetLedState(0, eLedState.Orange);
					else if (param[0] == "7") model.SetLedState(0, eLedState.BlinkOrange);
					else
					{
						AddDebugLog("Invalid Led State", Environment.StackTrace);
						model.SetLedState(0, eLedState.Na);
					}
				}
				else
					AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		public virtual CmdResult RetrieveAlarmMask()
		{
			CmdResult cmdResult = new CmdResult("Retrieve Alarm Mask", eResult.OK);
			string answer;

			string req_cmd = "ALARM_MASK;";
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				// Check the answer
				cmdResult = Utilities.CheckAnswer(answer, "ALARM_MASK", cmdResult);

				// Check Syntax error
				if (cmdResult.ErrorCode != eResult.OK)
				{
					// To force FIFO UART update
					if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
					{
						Thread.Sleep(500);
						comm.FlushPort();
					}

					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				string[] param;
				if (Utilities.ParseAnswer(answer, out param) == false)
				{
					AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.SYNTAX_ERROR;
					return cmdResult;
				}
				else if (param.Length >= 5)
				{
					// Exactly the first five fields are read, one mask entry each, indexed from 0.
					// 0 is OFF, 1 is ON, and anything else is logged and stored as NA.
					for (int i = 0; i < 5; i++)
					{
						if (param[i] == "0")
							model.SetAlarmMask(i, eOnOff.OFF);
						else if (param[i] == "1")
							model.SetAlarmMask(i, eOnOff.ON);
						else
						{
							AddDebugLog("Invalid Alarm Mask", Environment.StackTrace);
							model.SetAlarmMask(i, eOnOff.NA);
						}
					}
				}
				else
					AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		public virtual CmdResult SendAlarmMask(eOnOff[] mask)
		{
			CmdResult cmdResult = new CmdResult("Send Alarm Mask", eResult.OK);

			// Arrays longer than five are accepted, but only their first five entries are sent and
			// stored.
			if (mask == null || mask.Length < 5)
			{
				AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.PARAM_ERROR;
				return cmdResult;
			}

			string answer;
			string[] v = new string[5];
			for (int i = 0; i < 5; i++)
			{
				// Any entry other than ON or OFF stops the method before sending. Example:
				// ON,OFF,ON,ON,OFF builds ALARM_MASK=1,0,1,1,0;.
				if (mask[i] == eOnOff.ON)
					v[i] = "1";
				else if (mask[i] == eOnOff.OFF)
					v[i] = "0";
				else
				{
					AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.PARAM_ERROR;
					return cmdResult;
				}
			}

			string cmd = Utilities.Format("ALARM_MASK={0},{1},{2},{3},{4};", v[0], v[1], v[2], v[3], v[4]);
			if (comm.SendCmd(cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);

				if (cmdResult.ErrorCode == eResult.OK)
				{
					// The model takes the caller's values only after the acknowledgement.
					for (int i = 0; i < 5; i++)
						model.SetAlarmMask(i, mask[i]);
				}
				else
				{
					AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
				}
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		public virtual CmdResult RetrieveConfiguration()
		{
			CmdResult cmdResult = new CmdResult("Retrieve Configuration", eResult.OK);
			string answer;

			string req_cmd = "CONF;";
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				// Check the answer
				cmdResult = Utilities.CheckAnswer(answer, "CONF", cmdResult);

				// Check Syntax error
				if (cmdResult.ErrorCode != eResult.OK)
				{
					// To force FIFO UART update
					if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
					{
						Thread.Sleep(500);
						comm.FlushPort();
					}

					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				string[] param;
				// Unlike most retrievals, an answer with fewer than four fields falls through with
				// no log entry, no model change and an OK result.
				if (Utilities.ParseAnswer(answer, out param) == false)
				{
					AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.SYNTAX_ERROR;
					return cmdResult;
				}
				else if (param.Length >= 4)
				{
					int iResult;
					// An unreadable tau field is stored as 0, not left unchanged.
					if (!MibConvert.ConvertToInt(param[0], out iResult))
					{
						AddDebugLog("Cannot convert Tau User", Environment.StackTrace);
						model.OCX.SetTauUser(0);
					}
					else
						model.OCX.SetTauUser(iResult);

					if (!MibConvert.ConvertToInt(param[1], out iResult))
					{
						AddDebugLog("Cannot convert Real Tau", Environment.StackTrace);
						model.OCX.SetTauReal(0);
					}
					else
						model.OCX.SetTauReal(iResult);

					// The third field is the user-selected mode (A or H) and the fourth the
					// running mode (one of I, W, F, T, H or S). Unknown letters are logged and
					// stored as Na.
					if (param[2] == "A")
						model.OCX.SetOperatingModeUser(eOperatingMode.Automatic);
					else if (param[2] == "H")
						model.OCX.SetOperatingModeUser(eOperatingMode.Holdover);
					else
					{
						AddDebugLog("Invalid User Operating Mode", Environment.StackTrace);
						model.OCX.SetOperatingModeUser(eOperatingMode.Na);
					}

					if (param[3] == "I")
						model.OCX.SetOperatingMode(eOperatingMode.Init);
					else if (param[3] == "W")
						model.OCX.SetOperatingMode(eOperatingMode.WarmUp);
					else if (param[3] == "F")
						model.OCX.SetOperatingMode(eOperatingMode.Fast);
					else if (param[3] == "T")
						model.OCX.SetOperatingMode(eOperatingMode.Tracked);
					else if (param[3] == "H")
						model.OCX.SetOperatingMode(eOperatingMode.Holdover);
					else if (param[3] == "S")
						model.OCX.SetOperatingMode(eOperatingMode.Squelched);
					else
					{
						AddDebugLog("Invalid Operating Mode", Environment.StackTrace);
						model.OCX.SetOperatingMode(eOperatingMode.Na);
					}
				}
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		/// <summary>
		/// Send UTC_OFFSET command and retrieves the result (OK or NOK).
		/// </summary>
		/// <param name="positive"></param>
		/// <param name="hr"></param>
		/// <param name="min"></param>
		/// <returns></returns>
		public CmdResult SendUTCOffset(bool positive, int hr, int min)
		{
			CmdResult cmdResult = new CmdResult("Send UTC Offset", eResult.OK);
			
			// Hours and minutes are checked separately, against -23..23 and -59..59, while the
			// sign comes from positive. Example: positive, 5, 30 sends UTC_OFFSET=+5:30; with no
			// zero padding.
			if (hr < -23 || hr > 23 || min < -59 || min > 59)
			{
				AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.PARAM_ERROR;
				return cmdResult;
			}

			string answer;
			string signed;
			if (positive == true)
				signed = "+";
			else
				signed = "-";

			// The invariant culture keeps the digits and any minus sign independent of the
			// machine's regional settings.
			string req_cmd = Utilities.Format("UTC_OFFSET={0}{1}:{2};",
										signed,
										hr.ToString(CultureInfo.InvariantCulture),
										min.ToString(CultureInfo.InvariantCulture));

			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);

				if (cmdResult.ErrorCode == eResult.OK)
				{
					model.GPS.SetUTCOffsetPositive(positive);
					model.GPS.SetUTCOffsetHour(hr);
					model.GPS.SetUTCOffsetMinute(min);
					model.GPS.UpdateUTCOffset();

                    // Sometime module are updating time (even hours)
                    // Because of delay for the message to arrive, we must wait a bit also
                    DelRetrieveTime delayedRequest = RetrieveInfoGPSWithDelay;
                    // BeginInvoke runs RetrieveInfoGPSWithDelay on a thread-pool thread and
                    // returns at once, so this method reports its result without waiting. About
                    // three seconds later, an INFO_GPS command goes out from that other thread,
                    // alongside whatever the caller sends next.
                    delayedRequest.BeginInvoke(null, null);
				}
				else
				{
					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
				}
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}
        /// <summary>
        /// Parameterless delegate used only to run RetrieveInfoGPSWithDelay asynchronously.
        /// </summary>
        private delegate void DelRetrieveTime();

		/// <summary>
		/// Wait, then send INFO_GPS command and retrieves the event send by the equipment.
		/// </summary>
		private void RetrieveInfoGPSWithDelay()
		{
            // Blocks the pool thread for 3000 ms. The CmdResult returned by RetrieveInfoGPS is not
            // used.
            Thread.Sleep(3000);
			RetrieveInfoGPS();
		}

		/// <summary>
		/// Send INFO_CHAN command and retrieves infomation on the GPS channel
		/// </summary>
		/// <returns></returns>
		public virtual CmdResult RetrieveInfoChan()
		{
			CmdResult cmdResult = new CmdResult("Retrieve Info GPS Channel", eResult.OK);
			string answer;

			string req_cmd = "INFO_CHAN;";
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				// Check the answer
				cmdResult = Utilities.CheckAnswer(answer, "INFO_CHAN", cmdResult);

				// Check Syntax error
				if (cmdResult.ErrorCode != eResult.OK)
				{
					// To force FIFO UART update
					if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
					{
						Thread.Sleep(500);
						comm.FlushPort();
					}

					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				// Tracked satellites are cleared before parsing, so a parse failure or an empty
				// list leaves the model with none.
				model.GPS.ClearAllTrackedSatellites();

				string[] param;
				if (Utilities.ParseAnswer(answer, out param) == false)
				{
					AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.SYNTAX_ERROR;
					return cmdResult;
				}

				int iResult;
				// The first field is the satellite count, and each satellite then takes four
				// fields. In each group the second field is the id, the third the tracking mode
				// number and the fourth the noise level; the first is not read.
				if (MibConvert.ConvertToInt(param[0], out iResult))
				{
					int i;
					int iIndex = 1;
					for (i= 0 ; i < iResult; i++)
					{
						// Stops as soon as a full group would run past the array, so a count
						// larger than the data present is cut short. Example: a count of 3 with
						// nine fields reads the groups at indexes 1 and 5, then breaks, because
						// the third group would need index 12 and the last index is 8.
						if (iIndex + 3 > param.Length - 1)
							break;
						int id;
						if (!MibConvert.ConvertToInt(param[iIndex + 1], out id))
						{
							// A bad id skips the whole group of four and moves on to the next.
							iIndex+=4;
							continue;
						}

						string mode;

						int tmp;
						if (MibConvert.ConvertToInt(param[iIndex + 2], out tmp))
						{
							// Mode numbers 0 to 8 map to fixed text. Other numbers, and text that
							// is not a number, become Unknown, and the satellite is still added.
							switch (tmp)
							{
								case 0:
									mode = "Code Search";
									break;
								case 1:
									mode = "Code Acquire";
									break;
								case 2:
									mode = "AGC Set";
									break;
								case 3:
									mode = "Preq Acquire";
									break;
								case 4:
									mode = "Bit Sync Detect";
									break;
								case 5:
									mode = "Message Sync Detect";
									break;
								case 6:
									mode = "Satellite Time Available";
									break;
								case 7:
									mode = "Ephemeris Acquire";
									break;
								case 8:
									mode = "Available For Position";
									break;
								default:
									AddDebugLog("Invalid Tracking Mode", Environment.StackTrace);
									mode = "Unknown";
									break;
							}
						}
						else
						{
							AddDebugLog("Invalid Tracking Mode", Environment.StackTrace);
							mode = "Unknown";
						}

						int noise;
						if (!MibConvert.ConvertToInt(param[iIndex + 3], out noise))
						{
							AddDebugLog("Cannot convert Noise Level", Environment.StackTrace);
							// An unreadable noise level is stored as 0, and the satellite is still
							// added.
							noise = 0;
						}

						model.GPS.AddTrackedSatelliteV1(id, noise, mode);
						iIndex += 4;
					}
				}
				else
					AddDebugLog("Cannot convert number of satellites", Environment.StackTrace);
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		/// <summary>
		/// Send INFO_GPS command and retrieves the event send by the equipment.
		/// </summary>
		/// <returns></returns>
		public virtual CmdResult RetrieveInfoGPS()
		{
			CmdResult cmdResult = new CmdResult("Retrieve Info GPS", eResult.OK);
			string answer;

			string req_cmd = "INFO_GPS;";
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))

			{
                IsPolling = false;
                SetLossOfCommunication(false);

				// Check the answer
				cmdResult = Utilities.CheckAnswer(answer, "INFO_GPS", cmdResult);

				// Check Syntax error
				if (cmdResult.ErrorCode != eResult.OK)
				{
					// To force FIFO UART update
					if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
					{
						Thread.Sleep(500);
						comm.FlushPort();
					}

					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				string[] param;
				if (Utilities.ParseAnswer(answer, out param) == false)
				{
					AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.SYNTAX_ERROR;
					return cmdResult;
				}
				else if (param.Length >= 7)
				{
					// Seven fields in order: visible count, tracked count, latitude, longitude,
					// altitude, date and time. Latitude and longitude go to the model as text with
					// no checking, and unreadable counts become 0.
					int iResult;
					if (!MibConvert.ConvertToInt(param[0], out iResult))
					{
						AddDebugLog("Cannot convert number of visible satellites", Environment.StackTrace);
						model.GPS.SetNbVisibleSat(0);
					}
					else
						model.GPS.SetNbVisibleSat(iResult);

					if (!MibConvert.ConvertToInt(param[1], out iResult))
					{
						AddDebugLog("Cannot convert number of tracked satellites", Environment.StackTrace);
						model.GPS.SetNbTrackedSat(0);
					}
					else
						model.GPS.SetNbTrackedSat(iResult);

					model.GPS.SetLatitude(param[2]);
					model.GPS.SetLongitude(param[3]);

					int iAlt;
					// The altitude is divided by 100 with integer division: 12345 gives 123 and
					// -50 gives 0. An unreadable altitude leaves the model value unchanged.
					if (MibConvert.ConvertToInt(param[4], out iAlt))
						model.GPS.SetAltitude(iAlt/100);
					else
						AddDebugLog("Cannot convert altitude", Environment.StackTrace);

					int year = 0;
					int month = 0;
					int day = 0;
					int hour = 0;
					int min = 0;
					int sec = 0;
					bool bConvertOk = true;
					// The date is read as DD?MM?YYYY at offsets 0, 3 and 6, and the time as
					// HH?MM?SS at offsets 0, 3 and 6, whatever the separators are. A field that is
					// too short makes Substring throw, and the catch turns that into a conversion
					// failure.
					try
					{
						if (!MibConvert.ConvertToInt(param[5].Substring(0, 2), out day))
							bConvertOk = false;
						if (!MibConvert.ConvertToInt(param[5].Substring(3, 2), out month))
							bConvertOk = false;
						if (!MibConvert.ConvertToInt(param[5].Substring(6, 4), out year))
							bConvertOk = false;
						if (!MibConvert.ConvertToInt(param[6].Substring(0, 2), out hour))
							bConvertOk = false;
						if (!MibConvert.ConvertToInt(param[6].Substring(3, 2), out min))
							bConvertOk = false;
						if (!MibConvert.ConvertToInt(param[6].Substring(6, 2), out sec))
							bConvertOk = false;
					}
					catch (Exception)
					{
						bConvertOk = false;
					}

					if (bConvertOk == false)
					{
						// All parts are zeroed on failure. Year 0 then fails the range test below,
						// so the model time is left as it was and only a log entry is made.
						day = 0;
						month = 0;
						year = 0;
						hour = 0;
						min = 0;
						sec = 0;
						AddDebugLog("Cannot convert date and time", Environment.StackTrace);
					}

					// Only when the year is 2000 to 2200 and each other part is within its bounds
					// is the model time set and the GPS date marked valid. Nothing here sets
					// HasValidGPSDateAndTime back to false.
					if (year >= 2000 && year <= 2200 &&
							 month >= 1 && month <= 12 &&
							 day >= 1 && day <= 31 &&
							 hour >= 0 && hour <= 23 &&
							 min >= 0 && min <= 59 &&
							 sec >= 0 && sec <= 59)
					{
						model.Time.CurrentTime = new DateTime(year, month, day, hour, min, sec);
						model.GPS.HasValidGPSDateAndTime = true;
					}
					else
						AddDebugLog("Invalid date and time", Environment.StackTrace);
				}
				else
					AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		/// <summary>
		/// Send INFO_VIS_SAT command and retrieves the state of the visible satellites.
		/// </summary>
		/// <returns></returns>
		public virtual CmdResult RetrieveInfoVisSat()
		{
			CmdResult cmdResult = new CmdResult("Retrieve Info Visible Satellites", eResult.OK);
			string answer;

			string req_cmd = "INFO_VIS_SAT;";
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				// Check the answer
				cmdResult = Utilities.CheckAnswer(answer, "INFO_VIS_SAT", cmdResult);

				// Check Syntax error
				if (cmdResult.ErrorCode != eResult.OK)
				{
					// To force FIFO UART update
					if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
					{
						Thread.Sleep(500);
						comm.FlushPort();
					}

					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				// Visible satellites are cleared before parsing, as in RetrieveInfoChan, so a
				// parse failure leaves none.
				model.GPS.ClearAllVisibleSatellites();

				string[] param;
				if (Utilities.ParseAnswer(answer, out param) == false)
				{
					AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.SYNTAX_ERROR;
					return cmdResult;
				}

				int iResult;
				if (MibConvert.ConvertToInt(param[0], out iResult))
				{
					int i;
					int iIndex = 1;
					// Each satellite takes six fields after the count. Offsets 1 to 5 of the group
					// hold id, doppler, azimuth, elevation and status; the group's first field is
					// not read. A bad id, doppler, azimuth or elevation skips the whole group.
					for (i = 0; i < iResult; i++)
					{
						// Example: a count of 3 with 13 fields reads the groups at indexes 1 and
						// 7, then stops, because the group at 13 would need index 18.
						if (iIndex + 5 > param.Length - 1)
							break;
						int id;
						if (!MibConvert.ConvertToInt(param[iIndex + 1], out id))
						{
							AddDebugLog("Cannot convert id", Environment.StackTrace);
							iIndex+=6;
							continue;
						}

						int doppler;
						if (!MibConvert.ConvertToInt(param[iIndex + 2], out doppler))
						{
							AddDebugLog("Cannot convert doppler", Environment.StackTrace);
							iIndex+=6;
							continue;
						}

						int azimuth;
						if (!MibConvert.ConvertToInt(param[iIndex + 3], out azimuth))
						{
							AddDebugLog("Cannot convert azimuth", Environment.StackTrace);
							iIndex+=6;
							continue;
						}

						int elevation;
						if (!MibConvert.ConvertToInt(param[iIndex + 4], out elevation))
						{
							AddDebugLog("Cannot convert elevation", Environment.StackTrace);
							iIndex+=6;
							continue;
						}

						string status;
						int iStatus;
						if (MibConvert.ConvertToInt(param[iIndex + 5], out iStatus))
						{
							// Status numbers 0 to 3 are named and other numbers give Unknown. Text
							// that is not a number gives a dash, and the satellite is still added.
							switch (iStatus)
							{
								case 0:
									status = "Healthy Not Removed";
									break;
								case 1:
									status = "Healthy Removed";
									break;
								case 2:
									status = "Unhealthy Not Removed";
									break;
								case 3:
									status = "Unhealthy Removed";
									break;
								default:
									AddDebugLog("Unknown status", Environment.StackTrace);
									status = "Unknown";
									break;
							}
						}
						else
						{
							AddDebugLog("Cannot convert status", Environment.StackTrace);
							status = "-";
						}
						// Azimuth and elevation are parsed in that order but passed to the model
						// as elevation, then azimuth.
						model.GPS.AddVisibleSatelliteV1(id, doppler, elevation, azimuth, status);
						iIndex+=6;
					}
				}
				else
					AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		/// <summary>
		/// Retrieve user inventory.
		/// </summary>
		/// <returns></returns>
		public virtual CmdResult RetrieveInventory()
		{
			CmdResult cmdResult = new CmdResult("Retrieve Inventory", eResult.OK);
			string answer;

			string req_cmd = "INV;";
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				// Check the answer
				cmdResult = Utilities.CheckAnswer(answer, "INV", cmdResult);

				// Check Syntax error
				if (cmdResult.ErrorCode != eResult.OK)
				{
					// To force FIFO UART update
					if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
					{
						Thread.Sleep(500);
						comm.FlushPort();
					}

					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				string[] param;
				if (Utilities.ParseAnswer(answer, out param) == false)
				{
					AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.SYNTAX_ERROR;
					return cmdResult;
				}
				else if (param.Length >= 9)
				{
					// Nine positional fields fill nine labelled inventory slots; any field after
					// the ninth is ignored.
					model.Inventory.SetNbInfo(9);
					model.Inventory.SetInfo(0, "Equipment Type", param[0]);
					model.Inventory.SetInfo(1, "Drawing Number", param[1]);
					model.Inventory.SetInfo(2, "Part Number", param[2]);
					model.Inventory.SetInfo(3, "Serial Number", param[3]);
					model.Inventory.SetInfo(4, "Layout Version", param[4]);
					model.Inventory.SetInfo(5, "Firmware Version", param[5]);
					model.Inventory.SetInfo(6, "Test Date", param[6]);
					model.Inventory.SetInfo(7, "Test Version", param[7]);
					model.Inventory.SetInfo(8, "Oscillator Type", param[8]);
				}
				else
					AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		/// <summary>
		/// Send user inventory.
		/// </summary>
		/// <param name="inv"></param>
		/// <returns></returns>
		public virtual CmdResult SendInventory(List<string> inv)
		{
			CmdResult cmdResult = new CmdResult("Send Inventory", eResult.OK);

			// Exactly four entries are required, neither more nor fewer.
			if (inv == null || (inv.Count != 4))
			{
				AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.PARAM_ERROR;
				return cmdResult;
			}

			string answer;
			string req_cmd = Utilities.Format("INV={0},{1},{2},{3};", inv[0], inv[1], inv[2], inv[3]);
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);

				// An acknowledgement changes nothing locally; the model's inventory is not updated
				// from these values.
				if (cmdResult.ErrorCode == eResult.OK)
				{
				}
				else
				{
					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
				}
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		/// <summary>
		/// Send INPUT command and retrieves the input configuration.
		/// </summary>
		/// <param name="input"></param>
		/// <returns></returns>
		public virtual CmdResult RetrieveInputConfig(int input)
		{
			CmdResult cmdResult = new CmdResult("Retrieve Input Configuration", eResult.OK);

			if (input < 1 || input > 2)
			{
				AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.PARAM_ERROR;
				return cmdResult;
			}

			string answer;
			string req_cmd = Utilities.Format("INPUT({0});", input);
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				// Check the answer
				cmdResult = Utilities.CheckAnswer(answer, Utilities.Format("INPUT({0})", input), cmdResult);

				// Check Syntax error
				if (cmdResult.ErrorCode != eResult.OK)
				{
					// To force FIFO UART update
					if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
					{
						Thread.Sleep(500);
						comm.FlushPort();
					}

					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				string[] param;
				if (Utilities.ParseAnswer(answer, out param) == false)
				{
					AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.SYNTAX_ERROR;
					return cmdResult;
				}
				else if (param.Length >= 1)
				{
					// The first field gives the frequency type (FR, E1, DS1 or PP); the optional
					// second field gives the line code (A, B or H). Without a second field, the
					// stored code stays as it was.
					if (param[0] == "FR")
						model.InOut.SetInputFreqType(input, eFreqType.Mhz);
					else if (param[0] == "E1")
						model.InOut.SetInputFreqType(input, eFreqType.MbitE1);
					else if (param[0] == "DS1")
						model.InOut.SetInputFreqType(input, eFreqType.MBitDS1);
					else if (param[0] == "PP")
						model.InOut.SetInputFreqType(input, eFreqType.Pps);
					else
					{
						AddDebugLog("Invalid input frequency", Environment.StackTrace);
						model.InOut.SetInputFreqType(input, eFreqType.Na);
					}

					if (param.Length > 1)
					{
						if (param[1] == "A")
							model.InOut.SetInputCode(input, eCode.AMI);
						else if (param[1] == "B")
							model.InOut.SetInputCode(input, eCode.B8ZS);
						else if (param[1] == "H")
							model.InOut.SetInputCode(input, eCode.HDB3);
						else
						{
							AddDebugLog("Invalid input code", Environment.StackTrace);
							model.InOut.SetInputCode(input, eCode.Na);
						}
					}
				}
				else
					AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		/// <summary>
		/// Send INPUT command to send the input configuration.
		/// </summary>
		/// <param name="input"></param>
		/// <param name="freqType"></param>
		/// <param name="code"></param>
		/// <returns></returns>
		public virtual CmdResult SendInputConfig(int input, eFreqType freqType, eCode code)
		{
			CmdResult cmdResult = new CmdResult("Send Input Configuration", eResult.OK);

			if (input < 1)
			{
				AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.PARAM_ERROR;
				return cmdResult;
			}

			string answer;

			string freqCmd = string.Empty;
			string codeCmd = string.Empty;
			// Only FR, E1 and DS1 can be sent. Pps can be read through RetrieveInputConfig but is
			// rejected here.
			switch (freqType)
			{
				case eFreqType.Mhz:
					freqCmd = "FR";
					break;
				case eFreqType.MbitE1:
					freqCmd = "E1";
					break;
				case eFreqType.MBitDS1:
					freqCmd = "DS1";
					break;
				default:
					AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.PARAM_ERROR;
					return cmdResult;
			}
			
			switch (code)
			{
				case eCode.AMI:
					codeCmd = "A";
					break;
				case eCode.B8ZS:
					codeCmd = "B";
					break;
				case eCode.HDB3:
					codeCmd = "H";
					break;
				default:
					AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.PARAM_ERROR;
					return cmdResult;
			}

			string req_cmd = Utilities.Format("INPUT({0})={1},{2};", input, freqCmd, codeCmd);
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);

				if (cmdResult.ErrorCode == eResult.OK)
				{
					Boolean hasAnythingChanged = false;	// Store result for update

					// The code is stored on every acknowledgement, but the view is refreshed only
					// when the frequency type changed, so a change to the code alone raises no
					// UpdateView.
					if (model.InOut.SetInputFreqType(input, freqType))
						hasAnythingChanged = true;

					model.InOut.SetInputCode(input, code);

					if (hasAnythingChanged)
						SetUpdateView();
				}
				else
				{
					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
				}
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;

		}

		public virtual CmdResult SendPPSCableDelay(int PPSCableDelay)
		{
			CmdResult cmdResult = new CmdResult("Send PPS Cable Delay", eResult.OK);

			string answer;
			// No range check is made: any integer, negative ones included, is sent as it is and
			// stored once acknowledged.
			string req_cmd = Utilities.Format("PPS_CABLE_DELAY={0};", PPSCableDelay);
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
				IsPolling = false;
                SetLossOfCommunication(false);

				cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);

				if (cmdResult.ErrorCode == eResult.OK)
				{
					model.GPS.SetPPSCableDelay(PPSCableDelay);
				}
				else
				{
					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
				}
			}
			else
			{
				IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		public CmdResult SendPPSUserOffset(int PPSUserOffset)
		{
			CmdResult cmdResult = new CmdResult("Send PPS User Offset", eResult.OK);

			string answer;
			// As with the cable delay, the value is sent without a range check.
			string req_cmd = Utilities.Format("PPS_USER_OFFSET={0};", PPSUserOffset);

			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);

				if (cmdResult.ErrorCode == eResult.OK)
				{
					model.GPS.SetPPSUserOffset(PPSUserOffset);
				}
				else
				{
					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
				}
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		/// <summary>
		/// Sublclass for priorities retrieval
		/// </summary>
		/// <returns></returns>
		public virtual CmdResult RetrievePriorities()
		{
			CmdResult cmdResult = new CmdResult("Retrieve Input Priorities", eResult.OK);

			string answer;

			string req_cmd = "PRIORITIES;";
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				// Check the answer
				cmdResult = Utilities.CheckAnswer(answer, "PRIORITIES", cmdResult);

				// Check Syntax error
				if (cmdResult.ErrorCode != eResult.OK)
				{
					// To force FIFO UART update
					if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
					{
						Thread.Sleep(500);
						comm.FlushPort();
					}

					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				string[] param;
				if (Utilities.ParseAnswer(answer, out param) == false)
				{
					AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.SYNTAX_ERROR;
					return cmdResult;
				}
				else if (param.Length >= 2)
				{
					Boolean hasAnythingChanged = false;

					// The first two fields are the priorities of inputs 1 and 2. A field that
					// fails to convert is logged, and the other is still applied.
					for (int i = 0; i < 2; i++)
					{
						int iResult;
						if (MibConvert.ConvertToInt(param[i], out iResult))
						{
							if (model.InOut.SetPriority(i + 1, iResult))
								hasAnythingChanged = true;
						}
						else
							AddDebugLog("Cannot convert priority", Environment.StackTrace);
					}

					if (hasAnythingChanged)
						SetUpdateView();
				}
				else
					AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		/// <summary>
		/// Subclass for priorities sending
		/// </summary>
		/// <param name="pri"></param>
		/// <returns></returns>
		public virtual CmdResult SendPriorities(int[] pri)
		{
			CmdResult cmdResult = new CmdResult("Send Input Priorities", eResult.OK);

			if (pri == null)
			{
				AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.PARAM_ERROR;
				return cmdResult;
			}

			// Each entry must lie between 1 and the array length. Example: 2,1 passes and sends
			// PRIORITIES=2,1; while 3,1 fails because 3 exceeds the length of 2. Only the first
			// two entries are sent.
			for (int i = 0; i < pri.Length; i++)
			{
				if (pri[i] < 1 || pri[i] > pri.Length)
				{
					AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.PARAM_ERROR;
					return cmdResult;
				}
			}

			string answer;
			string req_cmd = Utilities.Format("PRIORITIES={0},{1};", pri[0], pri[1]);
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);

				if (cmdResult.ErrorCode == eResult.OK)
				{
					Boolean hasAnythingChanged = false;

					for (int i = 0; i < 2; i++)
					{
						if (model.InOut.SetPriority(i + 1, pri[i]))
							hasAnythingChanged = true;
					}

					if (hasAnythingChanged)
						SetUpdateView();
				}
				else
				{
					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
				}
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		public CmdResult SendMode(eOperatingMode mode)
		{
			CmdResult cmdResult = new CmdResult("Send Operating Mode", eResult.OK);

			string answer;
			string value;
			// Only Automatic and Holdover map to A and H; any other mode fails before sending.
			switch (mode)
			{
				case eOperatingMode.Automatic:
					value = "A";
					break;
				case eOperatingMode.Holdover:
					value = "H";
					break;
				default:
					AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.PARAM_ERROR;
					return cmdResult;
			}

			string req_cmd = Utilities.Format("MODE={0};", value);
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))

			{
                IsPolling = false;
                SetLossOfCommunication(false);

				cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);

				if (cmdResult.ErrorCode == eResult.OK)
				{
					model.OCX.SetOperatingModeUser(mode);
				}
				else
				{
					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
				}
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		public CmdResult RetrieveOneTODMessage()
		{
			CmdResult cmdResult = new CmdResult("Retrieve one Time of Day Message", eResult.OK);
			string answer;

			string req_cmd = "TOD;";
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				// No echo check is done and the parsed fields are not used here, so a successful
				// parse leaves the result OK. A timeout is counted but not logged.
				string[] param;
				if (Utilities.ParseAnswer(answer, out param) == false)
				{
					AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.SYNTAX_ERROR;
					return cmdResult;
				}
				else if (param != null)
				{
					if (param.Length >= 1)
					{
						// TOD Message parsing is performed by Clock Plugin
					}
				}
			}
			else
			{
                IsPolling = false;
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		public CmdResult RetrieveTODState()
		{
			CmdResult cmdResult = new CmdResult("Retrieve Time of Day State", eResult.OK);
			string answer;

			string req_cmd = "TOD_STATE;";
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				// Check the answer
				cmdResult = Utilities.CheckAnswer(answer, "TOD_STATE", cmdResult);

				// Check Syntax error
				if (cmdResult.ErrorCode != eResult.OK)
				{
					// To force FIFO UART update
					if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
					{
						Thread.Sleep(500);
						comm.FlushPort();
					}

					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				string[] param;
				if (Utilities.ParseAnswer(answer, out param) == false)
				{
					AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.SYNTAX_ERROR;
					return cmdResult;
				}
				else if (param.Length >= 1)
				{
					// 0 is Disable and 1 is Enable; anything else is logged and stored as Na, and
					// no view update is raised.
					if (param[0] == "0")
						model.GPS.SetTodState(eAdmState.Disable);
					else if (param[0] == "1")
						model.GPS.SetTodState(eAdmState.Enable);
					else
					{
						AddDebugLog("Invalid TOD state", Environment.StackTrace);
						model.GPS.SetTodState(eAdmState.Na);
					}
				}
				else
					AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		public virtual CmdResult RetrieveOutputType(int output)
		{
			CmdResult cmdResult = new CmdResult("Retrieve Output Type", eResult.OK);

			// Outputs are numbered from 1; no upper bound is applied here.
			if (output < 1)
			{
				AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.PARAM_ERROR;
				return cmdResult;
			}

			string answer;
			string req_cmd = Utilities.Format("OUTPUT({0});", output);
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				// Check the answer
				cmdResult = Utilities.CheckAnswer(answer, Utilities.Format("OUTPUT({0})", output), cmdResult);

				// Check Syntax error
				if (cmdResult.ErrorCode != eResult.OK)
				{
					// To force FIFO UART update
					if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
					{
						Thread.Sleep(500);
						comm.FlushPort();
					}

					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				string[] param;
				if (Utilities.ParseAnswer(answer, out param) == false)
				{
					AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.SYNTAX_ERROR;
					return cmdResult;
				}
				else if (param.Length >= 1)
				{
					// FR, E1 and DS1 map to frequency types; anything else, PP included, is stored
					// as Na.
					if (param[0] == "FR")
						model.InOut.SetOutputType(output, eFreqType.Mhz);
					else if (param[0] == "E1")
						model.InOut.SetOutputType(output, eFreqType.MbitE1);
					else if (param[0] == "DS1")
						model.InOut.SetOutputType(output, eFreqType.MBitDS1);
					else
					{
						AddDebugLog("Invalid frequency", Environment.StackTrace);
						model.InOut.SetOutputType(output, eFreqType.Na);
					}
				}
				else
					AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		public virtual CmdResult RetrieveOutputState()
		{
			CmdResult cmdResult = new CmdResult("Retrieve Output State", eResult.OK);
			string answer;

			string req_cmd = "OUTPUT_STATE;";
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				// Check the answer
				cmdResult = Utilities.CheckAnswer(answer, "OUTPUT_STATE", cmdResult);

				// Check Syntax error
				if (cmdResult.ErrorCode != eResult.OK)
				{
					// To force FIFO UART update
					if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
					{
						Thread.Sleep(500);
						comm.FlushPort();
					}

					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				string[] param;
				if (Utilities.ParseAnswer(answer, out param) == false)
				{
					AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.SYNTAX_ERROR;
					return cmdResult;
				}
				else if (param.Length >= 1)
				{
					eOutputState outputState;
					if (param[0] == "OK")
						outputState = eOutputState.OK; 
					else if (param[0] == "AL")
						outputState = eOutputState.AL; 
					else
					{
						AddDebugLog("Invalid output state", Environment.StackTrace);
						outputState = eOutputState.Na; 
					}
					
					// The state is always written to output 1, because this command carries no
					// output number.
					if (model.InOut.SetOutputState(1, outputState))
						SetUpdateView();
				}
				else
					AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}
	

		public virtual CmdResult SendOutputType(int output, eFreqType type)
		{
			CmdResult cmdResult = new CmdResult("Send Output Type", eResult.OK);

			if (output <1)
			{
				AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.PARAM_ERROR;
				return cmdResult;
			}

			string answer;
			string value;

			// DS1 is refused explicitly, so only E1 and FR are ever sent.
			switch (type)
			{
				case eFreqType.MBitDS1:
					AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.PARAM_ERROR;
					return cmdResult;
				case eFreqType.MbitE1:
					value = "E1";
					break;
				case eFreqType.Mhz:
					value = "FR";
					break;
				default:
					AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.PARAM_ERROR;
					return cmdResult;
			}

			// Example: output 2 with MbitE1 sends OUTPUT(2)=E1;.
			string req_cmd = Utilities.Format("OUTPUT({0})={1};", output, value);
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);

				if (cmdResult.ErrorCode == eResult.OK)
				{
					model.InOut.SetOutputType(output, type);
				}
				else
				{
					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
				}
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		/// <summary>
		/// Inputs are numbered from 1, and no upper bound is applied here.
		/// </summary>
		public virtual CmdResult RetrieveRTUState(int input)
		{
			CmdResult cmdResult = new CmdResult("Retrieve RTU State", eResult.OK);

			if (input < 1)
			{
				AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.PARAM_ERROR;
				return cmdResult;
			}

			string answer;
			string req_cmd = Utilities.Format("RTU_STATE({0});", input);
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				// Check the answer
				cmdResult = Utilities.CheckAnswer(answer, Utilities.Format("RTU_STATE({0})", input), cmdResult);

				// Check Syntax error
				if (cmdResult.ErrorCode != eResult.OK)
				{
					// To force FIFO UART update
					if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
					{
						Thread.Sleep(500);
						comm.FlushPort();
					}

					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				string[] param;
				if (Utilities.ParseAnswer(answer, out param) == false)
				{
					AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.SYNTAX_ERROR;
					return cmdResult;
				}
				else if (param.Length >= 4)
				{
					// Four fields, all for the given input: input, output and circuit operation
					// states (OK or AL, else Na), then the bypass state (0 or 1, else NA). One
					// UpdateView follows if any setter returned true.
					Boolean hasAnythingChanged = false;

					if (param[0] == "OK")
					{
						if (model.RTU.SetInputOpState(input, eRTUOpState.Ok))
							hasAnythingChanged = true;
					}
					else if (param[0] == "AL")
					{
						if (model.RTU.SetInputOpState(input, eRTUOpState.Al))
							hasAnythingChanged = true;
					}
					else
					{
						AddDebugLog("Invalid input opstate", Environment.StackTrace);
						if (model.RTU.SetInputOpState(input, eRTUOpState.Na))
							hasAnythingChanged = true;
					}

					if (param[1] == "OK")
					{
						if (model.RTU.SetOutputOpState(input, eRTUOpState.Ok))
							hasAnythingChanged = true;
					}
					else if (param[1] == "AL")
					{
						if (model.RTU.SetOutputOpState(input, eRTUOpState.Al))
							hasAnythingChanged = true;
					}
					else
					{
						AddDebugLog("Invalid output opstate", Environment.StackTrace);
						if (model.RTU.SetOutputOpState(input, eRTUOpState.Na))
							hasAnythingChanged = true;
					}

					if (param[2] == "OK")
					{
						if (model.RTU.SetCircuitOpState(input, eRTUOpState.Ok))
							hasAnythingChanged = true;
					}
					else if (param[2] == "AL")
					{
						if (model.RTU.SetCircuitOpState(input, eRTUOpState.Al))
							hasAnythingChanged = true;
					}
					else
					{
						AddDebugLog("Invalid circuit opstate", Environment.StackTrace);
						if (model.RTU.SetCircuitOpState(input, eRTUOpState.Na))
							hasAnythingChanged = true;
					}

					if (param[3] == "0")
					{
						if (model.RTU.SetBypassState(input, eOnOff.OFF))
							hasAnythingChanged = true;
					}
					else if (param[3] == "1")
					{
						if (model.RTU.SetBypassState(input, eOnOff.ON))
							hasAnythingChanged = true;
					}
					else
					{
						AddDebugLog("Invalid bypass state", Environment.StackTrace);
						if (model.RTU.SetBypassState(input, eOnOff.NA))
							hasAnythingChanged = true;
					}

					if (hasAnythingChanged)
						SetUpdateView();
				}
				else
					AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		public virtual CmdResult RetrieveRTUInput(int input)
		{
			CmdResult cmdResult = new CmdResult("Retrieve RTU Input", eResult.OK);

			if (input < 1)
			{
				AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.PARAM_ERROR;
				return cmdResult;
			}

			string answer;
			string req_cmd = Utilities.Format("RTU_INPUT({0});", input);
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				// Check the answer
				cmdResult = Utilities.CheckAnswer(answer, Utilities.Format("RTU_INPUT({0})", input), cmdResult);

				// Check Syntax error
				if (cmdResult.ErrorCode != eResult.OK)
				{
					// To force FIFO UART update
					if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
					{
						Thread.Sleep(500);
						comm.FlushPort();
					}

					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				string[] param;
				if (Utilities.ParseAnswer(answer, out param) == false)
				{
					AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.SYNTAX_ERROR;
					return cmdResult;
				}
				else if (param.Length >= 1)
				{
					// An unknown code is logged, but unlike most retrievals nothing is written to
					// the model.
					if (param[0] == "A")
						model.RTU.SetInputCode(input, eCode.AMI);
					else if (param[0] == "H")
						model.RTU.SetInputCode(input, eCode.HDB3);
					else if (param[0] == "B")
						model.RTU.SetInputCode(input, eCode.B8ZS);
					else
					{
						AddDebugLog("Invalid input code", Environment.StackTrace);
					}
				}
				else
					AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}
	
		public CmdResult SendRTUInput(int input, eCode code)
		{
			CmdResult cmdResult = new CmdResult("Send RTU Input", eResult.OK);

			if (input < 1)
			{
				AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.PARAM_ERROR;
				return cmdResult;
			}

			string answer;

			string codeCmd;
			switch (code)
			{
				case eCode.AMI:
					codeCmd = "A";
					break;
				case eCode.B8ZS:
					codeCmd = "B";
					break;
				case eCode.HDB3:
					codeCmd = "H";
					break;
				default:
					AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.PARAM_ERROR;
					return cmdResult;
			}

			string req_cmd = Utilities.Format("RTU_INPUT({0})={1};", input, codeCmd);
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);

				if (cmdResult.ErrorCode == eResult.OK)
					model.RTU.SetInputCode(input, code);
				else
				{
					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
				}
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }

			return cmdResult;
		}

		public CmdResult RetrieveSlipErrorRate(int circuit)
		{
			CmdResult cmdResult = new CmdResult("Retrieve Slip Error Rate", eResult.OK);

			if (circuit < 1)
			{
				AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.PARAM_ERROR;
				return cmdResult;
			}

			string answer;
			string req_cmd = Utilities.Format("SLIP_ER_RATE({0});", circuit);
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				// Check the answer
				cmdResult = Utilities.CheckAnswer(answer, Utilities.Format("SLIP_ER_RATE({0})", circuit), cmdResult);

				// Check Syntax error
				if (cmdResult.ErrorCode != eResult.OK)
				{
					// To force FIFO UART update
					if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
					{
						Thread.Sleep(500);
						comm.FlushPort();
					}

					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				string[] param;
				if (Utilities.ParseAnswer(answer, out param) == false)
				{
					AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.SYNTAX_ERROR;
					return cmdResult;
				}
				else if (param.Length >= 2)
				{
					if (param[0] == "H")
						model.RTU.SetTimeBase(circuit, eTimeBase.Hour);
					else if (param[0] == "D")
						model.RTU.SetTimeBase(circuit, eTimeBase.Day);
					else if (param[0] == "W")
						model.RTU.SetTimeBase(circuit, eTimeBase.Week);
					else
					{
						AddDebugLog("Invalid time base", Environment.StackTrace);
						model.RTU.SetTimeBase(circuit, eTimeBase.Na);
					}

					int iResult;
					if (MibConvert.ConvertToInt(param[1], out iResult))
					{
						// The first field, the time base, must be H, D or W, else Na. The rate is
						// clamped into 0..255 before it is stored: 300 becomes 255 and -4 becomes
						// 0.
						if (iResult < 0)
							model.RTU.SetSlipErrorRate(circuit, 0);
						else if (iResult > 255)
							model.RTU.SetSlipErrorRate(circuit, 255);
						else
							model.RTU.SetSlipErrorRate(circuit, iResult);
					}
					else
						AddDebugLog("Cannot convert slip error rate", Environment.StackTrace);
				}
				else
					AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		public CmdResult SendSlipErrorRate(int circuit, eTimeBase time, int ser)
		{
			CmdResult cmdResult = new CmdResult("Send Slip Error Rate", eResult.OK);

			string answer;

			string timeCmd;
			// Validation runs in this order: time base, then circuit, then rate. Only a negative
			// rate is refused; unlike the clamp applied on reading, no upper limit is applied
			// here.
			switch (time)
			{
				case eTimeBase.Hour:
					timeCmd = "H";
					break;
				case eTimeBase.Day:
					timeCmd = "D";
					break;
				case eTimeBase.Week:
					timeCmd = "W";
					break;
				default:
					AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.PARAM_ERROR;
					return cmdResult;
			}
			
			if (circuit < 1)
			{
				AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.PARAM_ERROR;
				return cmdResult;
			}

			if (ser < 0)
			{
				AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.PARAM_ERROR;
				return cmdResult;
			}

			// Example: circuit 1, Day, 12 sends SLIP_ER_RATE(1)=D,12;.
			string req_cmd = Utilities.Format("SLIP_ER_RATE({0})={1},{2};", circuit, timeCmd, ser);
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);

				if (cmdResult.ErrorCode == eResult.OK)
				{
					model.RTU.SetTimeBase(circuit, time);
					model.RTU.SetSlipErrorRate(circuit, ser);
				}
				else
				{
					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
				}
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		public CmdResult RetrieveSlipState(int circuit)
		{
			CmdResult cmdResult = new CmdResult("Retrieve Slip State", eResult.OK);

			if (circuit < 1)
			{
				AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.PARAM_ERROR;
				return cmdResult;
			}

			string answer;
			string req_cmd = Utilities.Format("SLIP_DETECT({0});", circuit);
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				// Check the answer
				cmdResult = Utilities.CheckAnswer(answer, Utilities.Format("SLIP_DETECT({0})", circuit), cmdResult);

				// Check Syntax error
				if (cmdResult.ErrorCode != eResult.OK)
				{
					// To force FIFO UART update
					if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
					{
						Thread.Sleep(500);
						comm.FlushPort();
					}

					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				string[] param;
				if (Utilities.ParseAnswer(answer, out param) == false)
				{
					AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.SYNTAX_ERROR;
					return cmdResult;
				}
				else if (param.Length >= 2)
				{
					Boolean hasAnythingChanged = false;

					// The first field is the measure validity (V or O, else Na); the second is the
					// slip count, and an unreadable count leaves the stored value as it was.
					if (param[0] == "V")
					{
						if (model.RTU.SetValidMeasure(circuit, eRTUValidMeasur.Valid))
							hasAnythingChanged = true;
					}
					else if (param[0] == "O")
					{
						if (model.RTU.SetValidMeasure(circuit, eRTUValidMeasur.Overflow))
							hasAnythingChanged = true;
					}
					else
					{
						AddDebugLog("Invalid valid measure", Environment.StackTrace);
						if (model.RTU.SetValidMeasure(circuit, eRTUValidMeasur.Na))
							hasAnythingChanged = true;
					}

					int slipValue;
					if (MibConvert.ConvertToInt(param[1], out slipValue))
					{
						if (model.RTU.SetSlipValue(circuit, slipValue))
							hasAnythingChanged = true;
					}
					else
						AddDebugLog("Invalid slip value", Environment.StackTrace);

					if (hasAnythingChanged)
						SetUpdateView();
				}
				else
					AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		public CmdResult RetrieveBypass(int circuit)
		{
			CmdResult cmdResult = new CmdResult("Retrieve Bypass", eResult.OK);

			if (circuit < 1)
			{
				AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.PARAM_ERROR;
				return cmdResult;
			}

			string answer;
			string req_cmd = Utilities.Format("BYPASS({0});", circuit);
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				// Check the answer
				cmdResult = Utilities.CheckAnswer(answer, Utilities.Format("BYPASS({0})", circuit), cmdResult);

				// Check Syntax error
				if (cmdResult.ErrorCode != eResult.OK)
				{
					// To force FIFO UART update
					if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
					{
						Thread.Sleep(500);
						comm.FlushPort();
					}

					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				string[] param;
				if (Utilities.ParseAnswer(answer, out param) == false)
				{
					AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.SYNTAX_ERROR;
					return cmdResult;
				}
				else if (param.Length >= 2)
				{
					Boolean hasAnythingChanged = false;

					// The first field is the user-forced bypass and the second the actual bypass
					// state; both use 0 or 1, else NA.
					if (param[0] == "0")	// StrConstants.ASK_OFF
					{
						if (model.RTU.SetBypassForced(circuit, eOnOff.OFF))
							hasAnythingChanged = true;
					}
					else if (param[0] == "1")	// StrConstants.ASK_ON
					{
						if (model.RTU.SetBypassForced(circuit, eOnOff.ON))
							hasAnythingChanged = true;
					}
					else
					{
						AddDebugLog("Invalid user bypass", Environment.StackTrace);
						if (model.RTU.SetBypassForced(circuit, eOnOff.NA))
							hasAnythingChanged = true;
					}

					if (param[1] == "0")	// StrConstants.ASK_OFF
					{
						if (model.RTU.SetBypassState(circuit, eOnOff.OFF))
							hasAnythingChanged = true;
					}
					else if (param[1] == "1")	// StrConstants.ASK_ON
					{
						if (model.RTU.SetBypassState(circuit, eOnOff.ON))
							hasAnythingChanged = true;
					}
					else
					{
						AddDebugLog("Invalid bypass state", Environment.StackTrace);
						if (model.RTU.SetBypassState(circuit, eOnOff.NA))
							hasAnythingChanged = true;
					}

					if (hasAnythingChanged)
						SetUpdateView();
				}
				else
					AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		public CmdResult SendForceBypass(int circuit, eOnOff forced)
		{
			CmdResult cmdResult = new CmdResult("Send Force Bypass", eResult.OK);

			if (circuit < 1)
			{
				AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.PARAM_ERROR;
				return cmdResult;
			}

			string answer;
			string value;
			switch (forced)
			{
				case eOnOff.ON:
					value = "1";
					break;
				case eOnOff.OFF:
					value = "0";
					break;
				default:
					AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.PARAM_ERROR;
					return cmdResult;
			}

			// Example: circuit 1 with ON sends BYPASS(1)=1;.
			string req_cmd = Utilities.Format("BYPASS({0})={1};", circuit, value);
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);

				if (cmdResult.ErrorCode == eResult.OK)
				{
					model.RTU.SetBypassForced(circuit, forced);

					// Only bypass on when user set Bypass forced ON to manage a TFO SYNC Mode otherwise it is an automatic mechanism
					if (forced == eOnOff.ON)
						model.RTU.SetBypassState(circuit, eOnOff.ON);

                    // Updated bypass forced state within GUI only
					// No need to wait for a BOARD CHANGE EXCEPTION in this case
					SetUpdateView();
				}
				else
				{
					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
				}
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		public virtual CmdResult ReadFlash(int address, out byte[] page)
		{
			// No flash access happens here: page is set to null and the result is OK.
			page = null;
			return new CmdResult("Read Flash", eResult.OK);
		}

		/// <summary>
		/// Method to send download command
		/// </summary>
		public virtual CmdResult SendDownload(Boolean Enable, eDownloadType type)
		{
            // Some module (STAR and possible others) may have IT exception with Remote STOP download command in Explotation Mode
            // Just update management CMD variables to STOP
            if (processorType == eProcessorType.STAR && Enable == false)
            {
                comm.SetIsDownloading(false);
				return new CmdResult("Deactivate Download", eResult.OK);
			}
			else
			{
				// STAR -> DOWNLOAD;
				// Others -> DOWNLOAD(ON);
				CmdResult cmdResult;
				if (Enable)
				    cmdResult = new CmdResult("Activate Download", eResult.OK);
				else
				   cmdResult = new CmdResult("Deactivate Download", eResult.OK);

				string answer;

				bool bSent;
				if (Enable)
				{
				    if (processorType == eProcessorType.STAR)
				    {
				        // Enable download
				        string [] answers;
				        // This overload collects several answer lines. All five must match the
				        // expected text exactly, line endings included. Each mismatch replaces
				        // cmdResult with a SYNTAX_ERROR, so one bad line is enough to fail.
				        bSent = comm.SendCmd("DOWNLOAD;", out answers, 5, IsPolling);
				        IsPolling = false;

				        // A send that failed or brought back fewer than five lines is a timeout.
				        if (!bSent || answers == null || answers.Length < 5)
				            cmdResult = new CmdResult("Activate Download", eResult.TIMEOUT);
				        else
				        {
				            if (answers[0] != "OK;\r\n")
				                cmdResult = new CmdResult("Activate Download", eResult.SYNTAX_ERROR);

				            if (answers[1] != "UART Initialization OK...;\r\n")
				                cmdResult = new CmdResult("Activate Download", eResult.SYNTAX_ERROR);

				            if (answers[2] != "CFI Information OK...;\r\n")
				                cmdResult = new CmdResult("Activate Download", eResult.SYNTAX_ERROR);

				            if (answers[3] != "FLASH Sector Erase OK...;\r\n")
				                cmdResult = new CmdResult("Activate Download", eResult.SYNTAX_ERROR);

				            if (answers[4] != "Please send SREC Image...;\r\n")
				                cmdResult = new CmdResult("Activate Download", eResult.SYNTAX_ERROR);
				        }

				        // A failed activation returns before SetIsDownloading, so comm is not
				        // marked as downloading.
				        if (cmdResult.ErrorCode != eResult.OK)
				            return cmdResult;

				        // Wait because subsequent CMD never happen once this DOWNLOAD command is issued
				        Thread.Sleep(1000);
				    }
				    else
				    {
				        // No answer is awaited and bSent is not checked, so the result stays OK
				        // even if the send failed.
				        bSent = comm.SendCmd("DOWNLOAD(ON);", out answer, false);		// Notification request without response
				    }
				}
				else
				{
				    // The acknowledgement of DOWNLOAD(OFF) is not checked either; the result stays
				    // OK and the flag is cleared regardless.
				    bSent = comm.SendCmd("DOWNLOAD(OFF);", out answer,true);
				}
					
				// Reached on every path except a failed STAR activation, so the flag follows
				// Enable even when the send itself failed.
				comm.SetIsDownloading(Enable);
				return cmdResult;
			}
		}

		#endregion SEND/RECEIVE COMMANDS

		/// <summary>
		/// Send the event
		/// </summary>
		public void SetUpdateView()
		{
			// Handlers run synchronously on the thread that called the command method, before that
			// method continues.
			if (UpdateView != null)
				UpdateView(this, EventArgs.Empty);
		}

		/// <summary>
		/// Send RESTART command.
		/// </summary>
		/// <param name="cold"></param>
		/// <returns></returns>
		public virtual CmdResult Restart(Boolean cold)
		{
			CmdResult cmdResult;
			if (cold)
				cmdResult = new CmdResult("Cold Restart (factory settings)", eResult.OK);
			else
				cmdResult = new CmdResult("Warm Restart", eResult.OK);

			string answer;
			string req_cmd;
			// A cold restart sends RESTART(C); and a warm one RESTART(W);. An acknowledgement
			// changes nothing locally; it is only checked and logged if wrong.
			if (cold)
				req_cmd = "RESTART(C);";
			else
				req_cmd = "RESTART(W);";
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				// Check the answer
				cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);

				if (cmdResult.ErrorCode == eResult.OK)
				{
				}
				else
				{
					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
				}
			}
			else
			{
                IsPolling = false;
				AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		/// <summary>
		/// Subclass for ATDC status retrieval
		/// </summary>
		/// <returns></returns>
		public virtual CmdResult RetrieveATDCStatus()
		{
			// Returns OK without sending anything.
			return new CmdResult("Retrieve ATDC Status", eResult.OK);
		}

		#region SEND/RECEIVE COMMANDS

		/// <summary>
		/// Subclass for ip configuration retrieval
		/// </summary>
		/// <returns></returns>
		public virtual CmdResult RetrieveIpConfig()
		{
			CmdResult cmdResult = new CmdResult("Retrieve Ip Config", eResult.OK);
			string answer;

			string req_cmd = "IP_SETTINGS;";
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				// Check the answer
				cmdResult = Utilities.CheckAnswer(answer, "IP_SETTINGS", cmdResult);

				// Check Syntax error
				if (cmdResult.ErrorCode != eResult.OK)
				{
					// To force FIFO UART update
					if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
					{
						Thread.Sleep(500);
						comm.FlushPort();
					}

					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				string[] param;
				if (Utilities.ParseAnswer(answer, out param) == false)
				{
					AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.SYNTAX_ERROR;
					return cmdResult;
				}
				else if (param.Length >= 3)
				{
					// The first field is the own address, the second the net mask, and every later
					// field a gateway. Gateways are cleared and rebuilt each time; for example,
					// four fields give two gateways.
					model.Network.SetOwnAddress(param[0]);
					model.Network.SetNetMask(param[1]);
					model.Network.ClearAllGateway();
					for (int i = 0; i < (param.Length - 2) ; i++)
						model.Network.AddGateway(param[i + 2]);
				}
				else
					AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		/// <summary>
		/// Subclass for ip configuration sending
		/// </summary>
		/// <param name="ownAddress"></param>
		/// <param name="netMask"></param>
		/// <param name="gateway"></param>
		/// <returns></returns>
		public virtual CmdResult SendIpConfig(string ownAddress, string netMask, List<string> gateway)
		{
			CmdResult cmdResult = new CmdResult("Send Ip Config", eResult.OK);

			// At least one gateway is required; the address and mask are not checked.
			if (gateway == null || gateway.Count < 1)
			{
				AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.PARAM_ERROR;
				return cmdResult;
			}

			// Gateways are appended one by one, each after a comma, before the closing semicolon.
			// Example: address A, mask M and gateways G1 and G2 give IP_SETTINGS=A,M,G1,G2;.
			string req_cmd = Utilities.Format("IP_SETTINGS={0},{1},{2}", ownAddress, netMask, gateway[0]);
			if (gateway.Count > 1)
			{
				for (int i = 0; i < (gateway.Count - 1); i++)
					req_cmd += Utilities.Format(",{0}", gateway[i + 1]);
			}
			req_cmd += ";";
			string answer;
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);

				if (cmdResult.ErrorCode == eResult.OK)
				{
					model.Network.SetOwnAddress(ownAddress);
					model.Network.SetNetMask(netMask);
					model.Network.ClearAllGateway();
					for (int i = 0; i < gateway.Count; i++)
						model.Network.AddGateway(gateway[i]);
				}
				else
				{
					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
				}
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		public virtual CmdResult RetrieveRTUAdmState(int input)
		{
			CmdResult cmdResult = new CmdResult("Retrieve ReTiming Channel Administrative State", eResult.OK);

			if (input < 1 || input > 2)
			{
				AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.PARAM_ERROR;
				return cmdResult;
			}

			string answer;
			string req_cmd = Utilities.Format("RTU_ADM_STATE({0});", input);
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				// Check the answer
				cmdResult = Utilities.CheckAnswer(answer, Utilities.Format("RTU_ADM_STATE({0})", input), cmdResult);

				// Check Syntax error
				if (cmdResult.ErrorCode != eResult.OK)
				{
					// To force FIFO UART update
					if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
					{
						Thread.Sleep(500);
						comm.FlushPort();
					}

					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				string[] param;
				if (Utilities.ParseAnswer(answer, out param) == false)
				{
					AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.SYNTAX_ERROR;
					return cmdResult;
				}
				else if (param.Length >= 1)
				{
					Boolean hasAnythingChanged = false;

					// 0 maps to Disable and 1 to Enable; anything else is logged and stored as Na.
					// The view is refreshed only if the setter returned true.
					if (param[0] == "0")	// StrConstants.ASK_DISABLE
					{
						if (model.RTU.SetCircuitAdmState(input, eAdmState.Disable))
							hasAnythingChanged = true;
					}
					else if (param[0] == "1")	// StrConstants.ASK_ENABLE
					{
						if (model.RTU.SetCircuitAdmState(input, eAdmState.Enable))
							hasAnythingChanged = true;
					}
					else
					{
						AddDebugLog("Invalid circuit adm state", Environment.StackTrace);
						if (model.RTU.SetCircuitAdmState(input, eAdmState.Na))
							hasAnythingChanged = true;
					}

					if (hasAnythingChanged)
						SetUpdateView();
				}
				else
					AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		public virtual CmdResult SendRTUAdmState(int Input, eAdmState AdmState)
		{
			CmdResult cmdResult = new CmdResult("Send ReTiming Circuit Administrative State", eResult.OK);

			string answer;
			string value;
			switch (AdmState)
			{
				case eAdmState.Enable:
					value = "1";
					break;
				case eAdmState.Disable:
					value = "0";
					break;
				default:
					AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.PARAM_ERROR;
					return cmdResult;
			}

			if (Input < 1)
			{
				AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.PARAM_ERROR;
				return cmdResult;
			}

			string req_cmd = Utilities.Format("RTU_ADM_STATE({0})={1};", Input, value);
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);

				if (cmdResult.ErrorCode == eResult.OK)
				{
					if (model.RTU.SetCircuitAdmState(Input, AdmState))
						SetUpdateView();
				}
				else
				{
					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
				}
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		/// <summary>
		/// Subclass for input type retrieval
		/// </summary>
		/// <param name="input"></param>
		/// <returns></returns>
		public virtual CmdResult RetrieveInputType(int input)
		{
			// Returns OK without sending anything, as SendInputType below does.
			return new CmdResult("Retrieve Input Type", eResult.OK);
		}

		/// <summary>
		/// Subclass for input type sending
		/// </summary>
		/// <param name="input"></param>
		/// <param name="type"></param>
		/// <returns></returns>
		public virtual CmdResult SendInputType(int input, eInputType type)
		{
			return new CmdResult("Send Input Type", eResult.OK);
		}

        /// <summary>
        /// Parent method to read inputs / outputs configurations
        /// Overridden by derivatives for syntax changes
        /// </summary>
        /// <returns></returns>
        public virtual CmdResult RetrieveOutputConfig(int cardNumber)
		{
			CmdResult cmdResult = new CmdResult("Retrieve Output Config", eResult.OK);

			string answer;
			string req_cmd;
			// Card number 0 is addressed as card 1 in the command and in the echo check, but the
			// model is updated under 0.
			if (cardNumber == 0)
				req_cmd = "OUTPUT_CODE(1);";
			else
				req_cmd = Utilities.Format("OUTPUT_CODE({0});", cardNumber);

			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				// Check the answer
				if (cardNumber == 0)
					cmdResult = Utilities.CheckAnswer(answer, "OUTPUT_CODE(1)", cmdResult);
				else
					cmdResult = Utilities.CheckAnswer(answer, Utilities.Format("OUTPUT_CODE({0})", cardNumber), cmdResult);

				// Check Syntax error
				if (cmdResult.ErrorCode != eResult.OK)
				{
					// To force FIFO UART update
					if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
					{
						Thread.Sleep(500);
						comm.FlushPort();
					}

					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				string[] param;
				if (Utilities.ParseAnswer(answer, out param) == false)
				{
					AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.SYNTAX_ERROR;
					return cmdResult;
				}
				else if (param.Length >= 4)
				{
					eCode code;
					// Four fields: line code, framing (CAS, CCS, D4 or ESF), CRC4 (NONE or CRC)
					// and idle code. Unknown values become Na or NA, an unreadable idle code
					// becomes 0, and the whole set goes to the model in one call. With fewer than
					// four fields, nothing is stored or logged.
					if (param[0] == "H")
						code = eCode.HDB3;
					else if (param[0] == "A")
						code = eCode.AMI;
					else if (param[0] == "B")
						code = eCode.B8ZS;
					else
					{
						AddDebugLog("Invalid output code", Environment.StackTrace);
						code = eCode.Na;
					}

					eFrame frame;
					if (param[1] == "CAS")
						frame = eFrame.CAS;
					else if (param[1] == "CCS")
						frame = eFrame.CCS;
					else if (param[1] == "D4")
						frame = eFrame.D4;
					else if (param[1] == "ESF")
						frame = eFrame.ESF;
					else
					{
						AddDebugLog("Invalid output frame", Environment.StackTrace);
						frame = eFrame.Na;
					}

					eOnOff crc4;
					if (param[2] == "NONE")
						crc4 = eOnOff.OFF;
					else if (param[2] == "CRC")
						crc4 = eOnOff.ON;
					else
					{
						AddDebugLog("Invalid output crc4 state", Environment.StackTrace);
						crc4 = eOnOff.NA;
					}

					int idleCode;
					if (!MibConvert.ConvertToInt(param[3], out idleCode))
					{
						AddDebugLog("Invalid output idle code", Environment.StackTrace);
						idleCode = 0;
					}

					if (model.InOut.SetOutputConfig(cardNumber, code, frame, crc4, idleCode))
						SetUpdateView();
				}
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		public virtual CmdResult SendOutputConfig(int cardNumber, eCode code, eFrame frame, eOnOff crc4, int idleCode)
		{
			CmdResult cmdResult = new CmdResult("Send Output Config", eResult.OK);

			string answer;

			string req_cmd = string.Empty;

			string codeCmd;
			// Each argument is validated in turn (code, frame, crc4, then an idle code within
			// 0..255), and the first failure returns a parameter error before anything is sent.
			switch (code)
			{
				case eCode.AMI:
					codeCmd = "A";
					break;
				case eCode.B8ZS:
					codeCmd = "B";
					break;
				case eCode.HDB3:
					codeCmd = "H";
					break;
				default:
					AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.PARAM_ERROR;
					return cmdResult;
			}

			string frameCmd;
			switch (frame)
			{
				case eFrame.CAS:
					frameCmd = "CAS";
					break;
				case eFrame.CCS:
					frameCmd = "CCS";
					break;
				case eFrame.D4:
					frameCmd = "D4";
					break;
				case eFrame.ESF:
					frameCmd = "ESF";
					break;
				default:
					AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.PARAM_ERROR;
					return cmdResult;
			}

			string crc4Cmd;
			switch (crc4)
			{
				case eOnOff.OFF:
					crc4Cmd = "NONE";
					break;
				case eOnOff.ON:
					crc4Cmd = "CRC";
					break;
				default:
					AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.PARAM_ERROR;
					return cmdResult;
			}

			if (idleCode < 0 || idleCode > 255)
			{
				AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.PARAM_ERROR;
				return cmdResult;
			}

			// Example: card 2 with HDB3, CCS, CRC on and idle code 85 sends
			// OUTPUT_CODE(2)=H,CCS,CRC,85;.
			if (cardNumber == 0)
				req_cmd = Utilities.Format("OUTPUT_CODE(1)={0},{1},{2},{3};", codeCmd, frameCmd, crc4Cmd, idleCode);
			else
			req_cmd = Utilities.Format("OUTPUT_CODE({0})={1},{2},{3},{4};", cardNumber, codeCmd, frameCmd, crc4Cmd, idleCode);
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);

				if (cmdResult.ErrorCode == eResult.OK)
				{
					if (model.InOut.SetOutputConfig(cardNumber, code, frame, crc4, idleCode))
						SetUpdateView();
				}
				else
				{
					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
				}
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		/// <summary>
		/// Send GNSS_MODE command and retrieves the GNSS mode.
		/// </summary>
		/// <returns></returns>
		public CmdResult RetrieveGnssMode()
		{
			CmdResult cmdResult = new CmdResult("Retrieve GNSS Mode", eResult.OK);
			string answer;

			string req_cmd = "GNSS_MODE;";
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				// Check the answer
				cmdResult = Utilities.CheckAnswer(answer, "GNSS_MODE", cmdResult);

				// Check Syntax error
				if (cmdResult.ErrorCode != eResult.OK)
				{
					// To force FIFO UART update
					if (cmdResult.ErrorCode == eResult.SYNTAX_ERROR)
					{
						Thread.Sleep(500);
						comm.FlushPort();
					}

					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				string[] param;
				if (Utilities.ParseAnswer(answer, out param) == false)
				{
					AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.SYNTAX_ERROR;
					return cmdResult;
				}
				else if (param.Length >= 1)
				{
					// Six mode names are recognised. Anything else stores Na, refreshes the view
					// if the setter returned true, and logs the text received. An answer with no
					// fields falls through with no log entry.
					if (param[0] == "GPGL")
					{
						if (model.GPS.SetMode(eGPSMode.GPGL))
							SetUpdateView();
					}
					else if (param[0] == "GP")
					{
						if (model.GPS.SetMode(eGPSMode.GP))
							SetUpdateView();
					}
					else if (param[0] == "GL")
					{
						if (model.GPS.SetMode(eGPSMode.GL))
							SetUpdateView();
					}
					else if (param[0] == "GPGLSB")
					{
						if (model.GPS.SetMode(eGPSMode.GPGLSB))
							SetUpdateView();
					}
					else if (param[0] == "GPSB")
					{
						if (model.GPS.SetMode(eGPSMode.GPSB))
							SetUpdateView();
					}
					else if (param[0] == "GLSB")
					{
						if (model.GPS.SetMode(eGPSMode.GLSB))
							SetUpdateView();
					}
					else
					{
						if (model.GPS.SetMode(eGPSMode.Na))
							SetUpdateView();
						AddDebugLog(Utilities.Format("Invalid GNSS Mode ({0})", param[0]), Environment.StackTrace);
					}
				}
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		public CmdResult SendGnssMode(eGPSMode mode)
		{
			CmdResult cmdResult = new CmdResult("Send GPS Mode", eResult.OK);

			string answer;
			string value;
			// Na or any other value outside the six named modes fails before sending, and its name
			// is logged.
			switch (mode)
			{
				case eGPSMode.GPGL:
					value = "GPGL";
					break;
				case eGPSMode.GP:
					value = "GP";
					break;
				case eGPSMode.GL:
					value = "GL";
					break;
				case eGPSMode.GPGLSB:
					value = "GPGLSB";
					break;
				case eGPSMode.GPSB:
					value = "GPSB";
					break;
				case eGPSMode.GLSB:
					value = "GLSB";
					break;
				default:
					AddDebugLog(Utilities.Format("Invalid GNSS Mode ({0})", mode.ToString()), Environment.StackTrace);
					cmdResult.ErrorCode = eResult.PARAM_ERROR;
					return cmdResult;
			}

			string req_cmd = Utilities.Format("GNSS_MODE={0};", value);
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
                IsPolling = false;
                SetLossOfCommunication(false);

				cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);

				if (cmdResult.ErrorCode == eResult.OK)
				{
					if (model.GPS.SetMode(mode))
						SetUpdateView();
				}
				else
				{
					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
				}
			}
			else
			{
                IsPolling = false;
                AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
                SetLossOfCommunication(true);
            }
			return cmdResult;
		}

		/// <summary>
		/// Subclass for production output configuration retrieval
		/// </summary>
		/// <returns></returns>
		public virtual CmdResult RetrieveProductionOutputConfiguration()
		{
			// From here to SendNTPApplyChanges, each method sends nothing and returns a CmdResult
			// built with its parameterless constructor.
			return new CmdResult();
		}

		/// <summary>
		/// Subclass for production output configuration sending
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		public virtual CmdResult SendProductionOutputConfiguration(eOutputSignalType[] type)
		{
			return new CmdResult();
		}

		/// <summary>
		/// Subclass for IP address retrieval
		/// </summary>
		/// <returns></returns>
		public virtual CmdResult RetrieveIPAddress()
		{
			return new CmdResult();
		}

		/// <summary>
		/// Subclass for IP address sending
		/// </summary>
		/// <param name="address"></param>
		/// <returns></returns>
		public virtual CmdResult SendIPAddress(string address)
		{
			return new CmdResult();
		}

		/// <summary>
		/// Subclass for IP net mask retrieval
		/// </summary>
		/// <returns></returns>
		public virtual CmdResult RetrieveIPNetMask()
		{
			return new CmdResult();
		}

		/// <summary>
		/// Subclass for IP net mask sending
		/// </summary>
		/// <param name="address"></param>
		/// <returns></returns>
		public virtual CmdResult SendIPNetMask(string address)
		{
			return new CmdResult();
		}

		/// <summary>
		/// Subclass for gateway retrieval
		/// </summary>
		/// <returns></returns>
		public virtual CmdResult RetrieveIPGateway()
		{
			return new CmdResult();
		}

		/// <summary>
		/// Subclass for gateway sending
		/// </summary>
		/// <param name="address"></param>
		/// <returns></returns>
		public virtual CmdResult SendIPGateway(string address)
		{
			return new CmdResult();
		}


		/// <summary>
		/// Subclass for DHCP status retrieval
		/// </summary>
		/// <returns></returns>
		public virtual CmdResult RetrieveDHCPMode()
		{
			return new CmdResult();
		}

		/// <summary>
		/// Subclass for DHCP mode sending
		/// </summary>
		/// <param name="mode"></param>
		/// <returns></returns>
		public virtual CmdResult SendDHCPMode(eOnOff mode)
		{
			return new CmdResult();
		}

		/// <summary>
		/// Subclass for DHCP ID retrieval
		/// </summary>
		/// <returns></returns>
		public virtual CmdResult RetrieveDHCPId()
		{
			return new CmdResult();
		}

		/// <summary>
		/// Subclass for DHCP ID sending
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public virtual CmdResult SendDHCPId(string id)
		{
			return new CmdResult();
		}


		/// <summary>
		/// Subclass for Ethernet mode retrieval
		/// </summary>
		/// <returns></returns>
		public virtual CmdResult RetrieveEthernetMode()
		{
			return new CmdResult();
		}

		/// <summary>
		/// Subclass for Ethernet mode sending
		/// </summary>
		/// <param name="mode"></param>
		/// <returns></returns>
		public virtual CmdResult SendEthernetMode(eEthernetMode mode)
		{
			return new CmdResult();
		}

		/// <summary>
		/// Subclass for Ethernet speed retrieval
		/// </summary>
		/// <returns></returns>
		public virtual CmdResult RetrieveEthernetSpeed()
		{
			return new CmdResult();
		}

		/// <summary>
		/// Subclass for Ethernet speed sending
		/// </summary>
		/// <param name="speed"></param>
		/// <returns></returns>
		public virtual CmdResult SendEthernetSpeed(int speed)
		{
			return new CmdResult();
		}

		/// <summary>
		/// Subclass for Ethernet duplex retrieval
		/// </summary>
		/// <returns></returns>
		public virtual CmdResult RetrieveEthernetDuplex()
		{
			return new CmdResult();
		}

		/// <summary>
		/// Subclass for Ethernet duplex sending
		/// </summary>
		/// <param name="duplex"></param>
		/// <returns></returns>
		public virtual CmdResult SendEthernetDuplex(eEthernetDuplex duplex)
		{
			return new CmdResult();
		}

		/// <summary>
		/// Subclass for SendNTPApplyChanges
		/// </summary>
		/// <returns></returns>
		public virtual CmdResult SendNTPApplyChanges()
		{
			return new CmdResult();
		}

		/// <summary>
		/// Send LOGIN command.
		/// This function shall not be overloaded by plugins
		/// </summary>
		/// <param name="username"></param>
		/// <param name="password"></param>
		/// <returns></returns>
		public virtual CmdResult Login(string username, string password)
		{
			CmdResult cmdResult = new CmdResult("Login", eResult.OK);
			string answer;

            // Build the request
            string req_cmd = Utilities.Format("LOGIN={0},{1};", username, password);

			// Send the request
			comm.FlushPort();

			// The port is flushed just before this send, so bytes left over from earlier traffic
			// are not read as the LOGIN answer.
			bool bSent = comm.SendCmd(req_cmd, out answer, true, IsPolling);

			// A failed send whose answer is CONNECTION_ABORTED gets one retry after the connection
			// is closed and reopened. Any other failure is treated as a timeout at once.
			if (bSent == true)
			{
				// Process the result
				cmdResult = ProcessLoginResult(username, password, cmdResult, answer);
			}
			else if (answer.Equals("CONNECTION_ABORTED"))
			{
				// A CONNECTION_ABORTED can occur with an cable without cts/rts
				comm.CloseConnection();
				// If the send after reopening also fails, it is counted as a single timeout toward
				// the loss-of-communication limit.
				comm.OpenConnection();

				// Try again
				bSent = comm.SendCmd(req_cmd, out answer, true, IsPolling);
				if (bSent == true)
				{
					// Process the result
					cmdResult = ProcessLoginResult(username, password, cmdResult, answer);
				}
				else
				{
					// Timeout
					IsPolling = false;
					AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
					cmdResult.ErrorCode = eResult.TIMEOUT;
					SetLossOfCommunication(true);
				}
			}
			else
			{
				// Timeout
				IsPolling = false;
				AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
				SetLossOfCommunication(true);
			}
			return cmdResult;
		}

		// Process result for Login()
		private CmdResult ProcessLoginResult(string username, string password, CmdResult cmdResult, string answer)
		{
			IsPolling = false;
			SetLossOfCommunication(false);

			// Check the answer
			cmdResult = Utilities.CheckAnswer(answer, "LOGGED", cmdResult);

			if (cmdResult.ErrorCode == eResult.OK)
			{
				// Process Session identifier number
				string substring = answer.Split(new Char[] { '[', ']' })[1];
				// The session number sits between the first pair of square brackets. Example:
				// LOGGED[42]; splits on the brackets into LOGGED, 42 and ;, and 42 becomes
				// sessionId.
				MibConvert.ConvertToInt(substring, out sessionId);
				// Credentials are stored only after the answer passed the LOGGED check.
				loggedUser.UserName = username;
				loggedUser.PassWord = password;
			}
			return cmdResult;
		}


		/// <summary>
		/// Send LOGOUT command.
		/// This function shall not be overloaded by plugins
		/// </summary>
		/// <returns></returns>
		public virtual CmdResult Logout()
		{
			CmdResult cmdResult = new CmdResult("Logout", eResult.OK);

            // NOT Logged in, no need to send cmd
            if (comm.IsPortOpen() == false)
                return cmdResult;

            // we do not want to see MSG BOX CM answer because if comm lost warm restart will close the port
            // the fake logout will do timeout and MSG BOX CM answer will fire again
            comm.SetCmdTimeout(1000);

			string answer;

			// The session number from the last login is sent back in brackets, for example
			// LOGOUT[42];.
			string req_cmd = Utilities.Format("LOGOUT[{0}];", sessionId);
			if (comm.SendCmd(req_cmd, out answer, true, IsPolling))
			{
				IsPolling = false;
                SetLossOfCommunication(false);

				// Check the answer
				cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);

				if (cmdResult.ErrorCode == eResult.OK)
				{
					// The local session is cleared only after the module acknowledged; on any
					// failure, the stored user and session number stay.
					loggedUser.UserName = string.Empty;
					loggedUser.PassWord = string.Empty;
					loggedUser.InactivityTime = 0;
					sessionId = 0;
				}
				else
				{
					AddDebugLog(Utilities.Format("{0}, {1}", req_cmd, answer), Environment.StackTrace);
				}
			}
			else
			{
				// Unlike the other commands, a timeout here neither clears IsPolling nor counts
				// toward loss of communication, so a logout on a dead link raises no ComLost.
				AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				cmdResult.ErrorCode = eResult.TIMEOUT;
			}
            // The 1000 ms timeout set above applies to the LOGOUT send only and is restored here
            // on both branches; the early return for a closed port happens before it is changed.
            comm.ResetCmdTimeout();
            return cmdResult;

        }

		#endregion
    }
}
