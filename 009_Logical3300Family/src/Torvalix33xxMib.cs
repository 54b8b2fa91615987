/*
 * Sends the device's monitoring and alarm commands over a CMCom link and writes what comes back
 * into the shared Model33xx. Most commands are built with the session id, sent through
 * comm.SendCmd and checked with Utilities.CheckAnswer. Live monitoring samples arrive in one of
 * two ways: on serial links the constructor attaches OnRsMonitoring to DataReceived, and on other
 * links InitiateMonitoringAcquisition starts a background thread that polls MON_DATA. Both paths
 * end in ParseMonitoringData, which uses Monitoring.IsFirst and Monitoring.LastMNGUCounter so that
 * each new sample is processed once. Failed sends go through SendCmdFailed, which can block the
 * caller for several seconds before it flags loss of communication.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Logical3300Family
{
	using CYMETRA;

	/// <summary>
	/// Class for managing the Torvalix33xx MIB.
	/// </summary>
	public partial class Torvalix33xxMib : CommonMibV2, ITorvalix33xxMib
	{
		#region Members

		/// <summary>
		/// Shared device model. The polling thread and the public commands both read and write its
		/// monitoring flags, counters, records, alarm history and alarm definitions.
		/// </summary>
		private Model33xx mModel33xx;

		/// <summary>
		/// Current polling thread. StartMonitoring compares it with Thread.CurrentThread on every
		/// pass, so assigning a new thread makes an older loop exit at its next check.
		/// </summary>
		private Thread mMonitoringThread;

		/// <summary>
		/// Stop flag for the polling loop. It is true from construction until
		/// InitiateMonitoringAcquisition clears it, and Disconnect sets it again.
		/// </summary>
		private bool _StopRequested;
		#endregion

		#region Constructor/Destructor

		/// <summary>
		/// The constructor starts with _StopRequested and IsFirst both true, so no polling runs and
		/// the first sample received is treated as a fresh start. On serial links OnRsMonitoring is
		/// attached to DataReceived only when comm is a CMSerialCom or a Torvalix33xxComStub; a
		/// serial comm of any other type gets no handler. Disconnect detaches from the same two
		/// types.
		/// </summary>
		public Torvalix33xxMib(Model33xx model, ICMCom comm, eUserMode userMode, IDebugLog debugLog, ICMClient client)
			: base(eProcessorType.OCP, model, comm, userMode, debugLog, client)
		{
            AsmName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
            mModel33xx     = model;
			polling        = new Polling(this, debugLog);
			_StopRequested = true;
			mModel33xx.Monitoring.IsFirst = true;
			mModel33xx.Monitoring.LastMNGUCounter = 0;

			RetrieveUserList();

			if (comm.IsRS)
			{
				var serialCom = comm as CMSerialCom;

				if (serialCom == null)
				{
					var o33Sr665StubCom = comm as Torvalix33xxComStub;
					if (o33Sr665StubCom != null)
						o33Sr665StubCom.DataReceived += OnRsMonitoring;
				}
				else
					serialCom.DataReceived += OnRsMonitoring;
			}
		}

		#endregion

		#region Public methods

		/// <summary>
		/// RetrieveMonitoringData reads this after a re-login to decide whether live monitoring
		/// must be enabled on the device again.
		/// </summary>
		public bool WasMonitoringEnabled
		{
			get { return mModel33xx.Monitoring.Enabled; }
		}

		public override string GetSupportedFamilyString()
		{
			return "Optical Cesium";
		}

		/// <summary>
		/// Returns the enum name only for the OBS, OA, ASE and OTP families; any other detected
		/// family gives an empty string.
		/// </summary>
		public override string GetDetectedFamilyString()
		{
			string tmp;
			eModuleFamily family;

			GetMibFamily(out family, out tmp);
			switch (family)
			{
				case eModuleFamily.OBS:
				case eModuleFamily.OA:
				case eModuleFamily.ASE:
				case eModuleFamily.OTP:
					return Utilities.EnumName(family);
				default:
					return string.Empty;
			}
		}

        /// <summary>
        /// Resets the counter and IsFirst so that the next sample is parsed as the first one. On
        /// serial links it stops there, because samples arrive through DataReceived. Otherwise it
        /// starts a highest-priority thread running StartMonitoring, which keeps running only while
        /// Monitoring.Enabled is true, so that flag must already be set, for example by
        /// SendMonitoring(true, ...).
        /// </summary>
        public void InitiateMonitoringAcquisition()
		{
            mModel33xx.Monitoring.LastMNGUCounter = 0;
            mModel33xx.Monitoring.IsFirst = true;
            if (comm.IsRS) return;
            // A loop left running by an earlier call stops after its current request, once it sees
            // that the monitoring thread has been replaced; it is not waited for.
			_StopRequested = false;
			mMonitoringThread = new Thread(() => StartMonitoring());
			mMonitoringThread.Priority = ThreadPriority.Highest;
			mMonitoringThread.Start();
		}

		/// <summary>
		/// Background polling loop. It runs until monitoring is disabled, _StopRequested is set or
		/// a newer thread replaces it, and calls MON_DATA every Globals.MonitoringPollingRate ms.
		/// The loop checks the elapsed time every 1 ms instead of sleeping for the full interval.
		/// </summary>
		private void StartMonitoring()
		{
			// Worked case: with an interval of 1000 ms, MON_DATA is sent about once a second. When
			// the reply is OLD it is retried every 500 ms until a newer sample (NEXT) or an ERROR
			// comes back. An interval of 1 gives Sleep(0) in the retry.
			int interval = Globals.MonitoringPollingRate;

			var sw = new System.Diagnostics.Stopwatch();
			sw.Start();
				// currentTime starts at the start time and diffTime at 0, so the first request
				// goes out only after one full interval has passed.
				var currentTime = sw.ElapsedMilliseconds;
				var diffTime = sw.ElapsedMilliseconds - currentTime;
			

			while (mModel33xx.Monitoring.Enabled && !_StopRequested && mMonitoringThread == Thread.CurrentThread)
			{
				diffTime = sw.ElapsedMilliseconds - currentTime;

				if (diffTime < interval)
				{
					Thread.Sleep(1);
				}
				else
				{
					// The timer restarts before each request, so the interval is measured from the
					// start of a request and not from its end.
					currentTime = sw.ElapsedMilliseconds;
					eMonitoringStatus status = RetrieveMonitoringData();
					// The retry checks the same three exit conditions as the outer loop, so
					// Disconnect, a disabled model or a replacing thread also ends a run of OLD
					// replies.
					while (status == eMonitoringStatus.OLD && mModel33xx.Monitoring.Enabled && !_StopRequested && mMonitoringThread == Thread.CurrentThread)
					{
						Thread.Sleep(interval/2);
						currentTime = sw.ElapsedMilliseconds;
						status = RetrieveMonitoringData();

					}
				}
			}
		}

		/// <summary>
		/// IsPolling is set only when the baud rate is not fixed, and it is then passed to most
		/// later SendCmd calls. A new CmdDescription is created on each start.
		/// </summary>
		public override void StartPolling(bool detectFunc, string NeName = "")
		{
			cmdDescription = new CmdDescription(this);
			if (!comm.FixedBaudRate) IsPolling = true;

			polling.Start(detectFunc, NeName);
			mModel33xx.Time.Start(true);
		}

		/// <summary>
		/// Unhooks the serial monitoring and disables the live monitoring.
		/// </summary>
		public override void Disconnect()
		{
			CmdResult cmdResult;

			if (comm.IsRS)
			{
				var csc = comm as CMSerialCom;
				if (csc == null)
				{
					var o33Sr665StubCom = comm as Torvalix33xxComStub;
					if (o33Sr665StubCom != null)
						o33Sr665StubCom.DataReceived -= OnRsMonitoring;
				}
				else
					csc.DataReceived -= OnRsMonitoring;
			}
			// The flag ends the polling loop at its next check. The device is told to disable live
			// monitoring only when the port is open and the model still has monitoring enabled.
			_StopRequested = true;
			if (comm.IsPortOpen())
			{
				if (mModel33xx.Monitoring.Enabled)
				{
					// IsPolling is forced on for this last command. SendMonitoring(false, ...)
					// also clears Monitoring.Enabled and resets LastMNGUCounter to 0.
					IsPolling = true;
					var result = string.Empty;
                    cmdResult = SendMonitoring(false, 1,string.Empty, out result);
                    if (cmdResult.ErrorCode != eResult.eOK)
                        AddDebugLog("Error when disabling monitoring on Cesium Clock", Environment.StackTrace);
				}
			}

		}

		#endregion

		#region Commands

		/// <summary>
		/// Local monitoring records are cleared only when the device answers with StrMsg.Ok; any
		/// other answer is logged and leaves the model unchanged.
		/// </summary>
		public CmdResult ClearAllMonitoring()
		{
			var cmdResult = new CmdResult("Clear All Monitoring Records");
			string answer;
            string cmd = string.Format("MON_CLEAR[{0}];", sessionId);
			if (comm.SendCmd(cmd, out answer, true, IsPolling))
			{
				SetLossOfCommunication(false);

				cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);
				if (cmdResult.ErrorCode == eResult.eOK)
				{
					mModel33xx.MonRecord.ClearAll();
				}
				else
					AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
			}
			else
			{
				SendCmdFailed(answer, cmd, cmdResult);
			}
			return cmdResult;
		}

	    /// <summary>
	    /// Takes the command name from the text before '[', for example "MON_DATA[3];" gives
	    /// "MON_DATA". If '[' is missing or at index 0, the whole string is used. Every path writes
	    /// the command, the answer and the error code to the debug log.
	    /// </summary>
	    private void SendCmdFailed(string answer, string pCmd, CmdResult cmdResult)
	    {
	        var cmdName = pCmd;
	        if (!string.IsNullOrWhiteSpace(cmdName))
	        {
	            var index = cmdName.IndexOf("[", StringComparison.Ordinal);
                if(index>0)
                    cmdName = cmdName.Substring(0, index);
	        }
       	    
            cmdResult = Utilities.CheckAnswer(answer,cmdName, cmdResult);

            // Unless the answer is bad-format, the calling thread blocks for 3 s, or 16 s while
            // live monitoring is enabled, and then loss of communication is flagged.
            if (cmdResult.ErrorCode != eResult.eBadFormat)
            {
                if (mModel33xx.Monitoring.Enabled)
                {
                    Thread.Sleep(13000);
                }
                Thread.Sleep(3000);
                SetLossOfCommunication(true);
            }

	        AddDebugLog(Utilities.Format("Cmd: {0} Answer: {1} Error: {2}", pCmd, answer, cmdResult.ErrorCode.ToString()),Environment.StackTrace);
	    }

		public CmdResult RetrieveNbMonitoringRecord()
		{
			var cmdResult = new CmdResult("Retrieve Nb Monitoring Record");
			string answer;
            string cmd = string.Format("MON_NB_RECORD[{0}];", sessionId);
			if (comm.SendCmd(cmd, out answer, true, IsPolling))
			{
				SetLossOfCommunication(false);

				cmdResult = Utilities.CheckAnswer(answer, "MON_NB_RECORD", cmdResult);
				if (cmdResult.ErrorCode != eResult.eOK)
				{
					// A malformed reply is followed by a 500 ms pause and a port flush before the
					// error is returned; other error codes are only logged.
					if (cmdResult.ErrorCode == eResult.eBadFormat)
					{
						Thread.Sleep(500);
						comm.FlushPort();
					}
					AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				string[] param;
				Utilities.ParseAnswer(answer, out param);
				if (param != null && param.Length >= 1)
				{
					// The first parameter is converted with a default of 0, so an unparsable count
					// stores 0 records before the view is refreshed.
					var nbRecord = param[0].ConvertWithDefault(0);
					mModel33xx.MonRecord.NbRecordInfoInFlash = nbRecord ;
					SetUpdateView();
				}
				else
					AddDebugLog("Invalid number of parameters in response",Environment.StackTrace);
			}
			else
			{
				SendCmdFailed(answer, cmd, cmdResult);
			}

			return cmdResult;
		}

		/// <summary>
		/// Empty messages are ignored, and the parse status is discarded because serial samples
		/// have no retry loop.
		/// </summary>
		private void OnRsMonitoring(object sender, CommEventArgs e)
		{
			if (!string.IsNullOrEmpty(e.RawMessage))
			{
				ParseMonitoringData(e.RawMessage);
			}
				
		}

		private void OnRsMonitoring(string data)
		{
			ParseMonitoringData(data);
		}

		private eMonitoringStatus ParseMonitoringData(string answer)
		{
			var retVal = eMonitoringStatus.ERROR;
            // Replies shorter than 778 characters are logged and give ERROR without touching the
            // monitoring state.
            if (answer.Length >= 778)
            {
                // The eight hex characters starting at index 9 are read as an unsigned 32-bit
                // counter. A counter of 0 gives ERROR and changes no state.
                var bytes = HexaHelper.HexStr2Bytes(answer.Substring(9, 8), 8, true);
                var counter = ByteConvert.BytesToUInt32(bytes, true);
                if (counter != 0)
                {
                    if (mModel33xx.Monitoring.IsFirst)
                    {
                        // For the first sample, four hex characters at index 713 are read as a
                        // UInt16 and Version is their integer quotient by 4096; for example, 8197
                        // gives 2, and any value below 4096 gives 0.
                        var indexVersion = 713;
                        var bytesVersion = HexaHelper.HexStr2Bytes(answer.Substring(indexVersion, 4), 4, true);
                        var idAndVersion = ByteConvert.BytesToUInt16(bytesVersion, true);
                        if (idAndVersion >= (4096))
                        {
                            mModel33xx.Monitoring.Version = idAndVersion/4096;
                        }
                        else
                        {
                            mModel33xx.Monitoring.Version = 0;
                        }
                        mModel33xx.Monitoring.IsFirst = false;
                        mModel33xx.Monitoring.OnMonitoring(answer);
                        // Storing the counter here makes later samples be compared against it.
                        mModel33xx.Monitoring.LastMNGUCounter = counter;
                        retVal = eMonitoringStatus.NEXT;
                    }
                    else
                    {
                        // Worked case: with a stored counter of 5 and a received counter of 8,
                        // OnMonitoring runs three times (for 6, 7 and 8) with the same answer,
                        // with a 1 ms sleep after each call because the gap is above 1. Since 5 +
                        // 2 < 8, "From 6 To 7" is logged, and the stored counter becomes 8.
                        if (counter > (mModel33xx.Monitoring.LastMNGUCounter))
                        {
                            var diffCounter = counter - mModel33xx.Monitoring.LastMNGUCounter;
                            for (var index = mModel33xx.Monitoring.LastMNGUCounter + 1; index <= counter; index++)
                            {
                                mModel33xx.Monitoring.OnMonitoring(answer);

                                if (diffCounter > 1) Thread.Sleep(1);
                            }

                            if (mModel33xx.Monitoring.LastMNGUCounter + 2 < counter)
                            {
                                AddDebugLog(
                                    string.Format("Missing Monitorings Processed, counters From :{0} To:{1}",
                                        mModel33xx.Monitoring.LastMNGUCounter + 1, counter - 1),
                                    "In ParseMonitoringData");
                            }

                            mModel33xx.Monitoring.LastMNGUCounter = counter;
                            retVal = eMonitoringStatus.NEXT;
                        }
                        else
                        {
                            // A counter equal to or below the stored one is reported as OLD and is
                            // not processed.
                            retVal = eMonitoringStatus.OLD;
                        }
                    }
                }
            }
            else
                AddDebugLog("Monitoring String: " + answer + " is not long enough ", Environment.StackTrace);
			return retVal;
		}

		private eMonitoringStatus RetrieveMonitoringData()
		{
			var cmdResult = new CmdResult("Retrieve Monitoring Data");
			string answer;
            string cmd = string.Format("MON_DATA[{0}];", sessionId);

			// The last SendCmd argument is fixed to true here, while the other commands pass
			// IsPolling.
			if (comm.SendCmd(cmd, out answer, true, true))
			{
				SetLossOfCommunication(false);
				cmdResult = Utilities.CheckAnswer(answer, "MON_DATA", cmdResult);
				if (cmdResult.ErrorCode != eResult.eOK)
				{
					// After a lost session it logs in again with the stored user's credentials. If
					// the model still has monitoring enabled, it resends MON_LIVE enable through
					// SendMonitoringCommand, which leaves the model alone. ERROR is still
					// returned, so the poll loop waits a full interval before the next request.
					if (cmdResult.ErrorCode == eResult.eUnknownSession)
					{
						AddDebugLog(
							"Session has been lost, need to login again !",
							"Executing RetrieveMonitoringData");

						Login(loggedUser.UserName, loggedUser.PassWord);
						if (WasMonitoringEnabled )
						{
							AddDebugLog(
                            "Monitoring was enabled, reenable Monitoring, send MON_LIVE[sid]=ENABLED;",
								"Executing RetrieveMonitoringData");

							string error;
							SendMonitoringCommand(true, out error);
						}
					}

					AddDebugLog(Utilities.Format("Retrieve monitoring failed .. {0}, {1}", cmd, answer), Environment.StackTrace);
					return eMonitoringStatus.ERROR;
				}
				// The parse status is returned so that StartMonitoring can retry on OLD.
				return ParseMonitoringData(answer);
			}

			SendCmdFailed(answer, cmd, cmdResult);
			return eMonitoringStatus.ERROR;
		}

		public CmdResult RetrieveMonitoringRecordInfo(int record)
		{
			var cmdResult = new CmdResult("Retrieve Monitoring Record Info");
            string answer;
            string cmd = string.Format("MON_RECORD_INFO[{0}]({1});", sessionId, record);

            if (comm.SendCmd(cmd, out answer, true, IsPolling))
			{
				SetLossOfCommunication(false);
				// The expected reply header includes the record number; for example, record 3 is
				// checked against "MON_RECORD_INFO(3)".
				cmdResult = Utilities.CheckAnswer(answer, string.Format("MON_RECORD_INFO({0})",record), cmdResult);
				if (cmdResult.ErrorCode != eResult.eOK)
				{
					if (cmdResult.ErrorCode == eResult.eBadFormat)
					{
						Thread.Sleep(500);
						comm.FlushPort();
					}
					AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				// Any non-empty accepted answer is appended to the model's record info.
				if (answer.Length > 0)
				{
					mModel33xx.MonRecord.AddRecordInfo(answer);
				}
			}
			else
			{
				SendCmdFailed(answer, cmd, cmdResult);
			}
			return cmdResult;
		}

        public List<string> RetrieveMonitoringFlash(int bloc, int startRecord, out int lastId)
        {
            var validCmds = new List<string>();


            var cmdResult = new CmdResult("Retrieve  Monitoring Flash content");
            // bloc goes in the parentheses and startRecord after '='. The reply is not checked
            // with CheckAnswer but parsed directly, and that parse sets lastId.
            var cmd = string.Format("MON_RECORD_BULK_PACKET[{0}]({1})={2};", sessionId, bloc, startRecord);
            string answer;

            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                SetLossOfCommunication(false);
                validCmds = Utilities.ParseMonitoringFlashAnswer(answer, out lastId);
            }
            else
                lastId = -1;

            return validCmds;
        }

		public CmdResult RetrieveMonitoringRecordPacket(int record, int packet, bool process = true)
		{
			var cmdResult = new CmdResult("Retrieve Nb Monitoring Record");
			string answer;
            string cmd = string.Format("MON_RECORD_PACKET[{0}]({1})={2};", sessionId, record, packet);
			if (comm.SendCmd(cmd, out answer, true, IsPolling))
			{
				SetLossOfCommunication(false);
				// A reply counts as valid only if it contains the command name. Otherwise the
				// method pauses, flushes the port and reports eBadFormat.
				if (!answer.Contains("MON_RECORD_PACKET"))
				{
					Thread.Sleep(500);
					comm.FlushPort();
					cmdResult.ErrorCode = eResult.eBadFormat;
					return cmdResult;
				}

				// With process true the packet is converted and added to the live monitoring data;
				// with false the raw answer is stored against its record.
				if (process)
				{
					var data = mModel33xx.MonRecord.GetMonitoringFormat(answer);

					mModel33xx.Monitoring.AddData(data, false);
				}
				else
				{
					mModel33xx.MonRecord.AddDataForRecord(answer);
				}
			}
			else
			{
				SendCmdFailed(answer, cmd, cmdResult);
			}
			return cmdResult;
		}

		public CmdResult RetrieveMonitoring()
		{
			var cmdResult = new CmdResult("Retrieve Monitoring");
			string answer;
            string cmd = string.Format("MON_LIVE[{0}];", sessionId);
			if (comm.SendCmd(cmd, out answer, true, IsPolling))
			{
				SetLossOfCommunication(false);
				cmdResult = Utilities.CheckAnswer(answer, "MON_LIVE", cmdResult);
				if (cmdResult.ErrorCode != eResult.eOK)
				{
					if (cmdResult.ErrorCode == eResult.eBadFormat)
					{
						Thread.Sleep(500);
						comm.FlushPort();
					}
					AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				string[] param;
				Utilities.ParseAnswer(answer, out param);
				if (param != null && param.Length >= 1)
				{
					// Only the exact text "ENABLED" sets Enabled. Any other value clears it, which
					// also ends the polling loop at its next check.
					var enabled = param[0];
					if (enabled == "ENABLED")
						mModel33xx.Monitoring.Enabled = true;
					else
						mModel33xx.Monitoring.Enabled = false;
				}
				else
					AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
			}
			else
			{
				SendCmdFailed(answer, cmd, cmdResult);
			}
			return cmdResult;
		}

		/// <summary>
		/// The model is updated before the command is sent. When disabling, local monitoring is
		/// stopped, the counter is reset to 0 and Enabled is cleared, whatever the device answers.
		/// </summary>
		public CmdResult SendMonitoring(bool enable, int period, string filePath, out string error)
		{
			var cmdResult = new CmdResult("Send Monitoring");
			error = string.Empty;


			string answer, cmd; 
			if (enable)
			{
				cmd = string.Format("MON_LIVE[{0}]=ENABLED;", sessionId);

				// The model must accept the period and file path first; if it does not,
				// eInvalidValue is returned and nothing is sent.
				if (!mModel33xx.Monitoring.EnableMonitoring(true, period, filePath, out error))
				{
					cmdResult.ErrorCode = eResult.eInvalidValue;
					return cmdResult;
				}

                if (!mModel33xx.Monitoring.Enabled)
                    mModel33xx.Monitoring.Enabled = true;

                
			}
			else
			{
				cmd = string.Format("MON_LIVE[{0}]=DISABLED;", sessionId);

				mModel33xx.Monitoring.EnableMonitoring(false, period, string.Empty, out error);
                mModel33xx.Monitoring.LastMNGUCounter = 0;
				if (mModel33xx.Monitoring.Enabled)
                    mModel33xx.Monitoring.Enabled = false;
			}

			if (comm.SendCmd(cmd , out answer, true, IsPolling))
			{
				SetLossOfCommunication(false);
				cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);
				if (cmdResult.ErrorCode != eResult.eOK)
				{
                    // If the device rejects the enable, the local monitoring started above is
                    // stopped again with EnableMonitoring(false, ...).
                    if(enable)
                    {
                        mModel33xx.Monitoring.EnableMonitoring(false, period, string.Empty, out error);
                    }
					AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
				}
			}
			else
			{
				SendCmdFailed(answer, cmd, cmdResult);
			}
			return cmdResult;
		}

        /// <summary>
        /// Sends the same MON_LIVE command as SendMonitoring but changes nothing in the model, so
        /// RetrieveMonitoringData can re-enable the device after a re-login while keeping the
        /// current model state.
        /// </summary>
        public CmdResult SendMonitoringCommand(bool enable, out string error)
        {
            var cmdResult = new CmdResult("Send Monitoring");
            error = string.Empty;


            string answer, cmd;
            if (enable)
            {
                cmd = string.Format("MON_LIVE[{0}]=ENABLED;", sessionId);

            }
            else
            {
                cmd = string.Format("MON_LIVE[{0}]=DISABLED;", sessionId);
            }

            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                SetLossOfCommunication(false);
                cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);
                if (cmdResult.ErrorCode != eResult.eOK)
                {
                    
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
                }
            }
            else
            {
                SendCmdFailed(answer, cmd, cmdResult);
            }
            return cmdResult;
        }

		/// <summary>
		/// Forces the Torvalix to return the alarm status .
		/// </summary>
		/// <returns>cmd result.</returns>
		public override CmdResult RetrieveAlarms()
		{
			var cmdResult = new CmdResult("Retrieve Alarms");
			string answer;
            string cmd = string.Format("ALARM[{0}];", sessionId);

			// When offline and fewer than two alarm events are logged, ALARM0 is sent instead of
			// ALARM.
			if (comm.IsOffline() && mModel33xx.AlarmHistory.NbAlarmEventInLog < 2)
			{
				cmd = string.Format("ALARM0[{0}];", sessionId);
			}

			if (comm.SendCmd(cmd, out answer, true, IsPolling))
			{
				SetLossOfCommunication(false);
				cmdResult = Utilities.CheckAnswer(answer, "ALARM", cmdResult);
				if (cmdResult.ErrorCode != eResult.eOK)
				{
					if (cmdResult.ErrorCode == eResult.eBadFormat)
					{
						Thread.Sleep(500);
						comm.FlushPort();
					}
					AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				string[] param;
				Utilities.ParseAnswer(answer, out param);
				if (param != null)
				{
					// The last alarm id is read only when at least one alarm definition is loaded;
					// otherwise it is -1.
					var lastAlarmId = mModel33xx.Alarmdefinition.Count > 0 ? mModel33xx.Alarmdefinition[mModel33xx.Alarmdefinition.Count - 1].Id : -1;

					// A first parameter of "N" clears the current alarms, stamped with the current
					// time. Otherwise the parameters are read in groups of four: id, severity, day
					// and time.
					if (param[0] == "N")
					{
						mModel33xx.AlarmHistory.ClearAllAlarms(DateTime.Now);
					}
					else
					{
						var alarmEvent = new List<AlarmEvent>();
						for (var index = 0; index < param.Length; index += 4)
						{
							var alm = new AlarmEvent();
							// Parts missing from the day or time strings keep these defaults: day
							// 1, month 1, year 1, 00:00:00.
							int day = 1, month = 1, year = 1, hour = 0, min = 0, sec = 0;

							int alarmId = param[index].Trim().ConvertWithDefault(0);
							alm.AlarmId = alarmId;
							{
								alm.Slogan = mModel33xx.GetAlarmEventSlogan().GetAlarmSlogan(alarmId);
							}
							
                            alm.Severity = AlarmInfo.ParseSeverity(param[index + 1].Trim());
							var strDay = param[index + 2].Trim();
							var strTime = param[index + 3].Trim();

							// The day is read as DD?MM?YYYY and the time as HH?MM?SS by character
							// position; for example, a five-character time HH:MM leaves the
							// seconds at 0.
							if (strDay.Length >= 2) day = strDay.Substring(0, 2).ConvertWithDefault(day);
							if (strDay.Length >= 5) month = strDay.Substring(3, 2).ConvertWithDefault(month);
							if (strDay.Length >= 10) year = strDay.Substring(6, 4).ConvertWithDefault(year);

							if (strTime.Length >= 2) hour = strTime.Substring(0, 2).ConvertWithDefault(hour);
							if (strTime.Length >= 5) min = strTime.Substring(3, 2).ConvertWithDefault(min);
							if (strTime.Length >= 8) sec = strTime.Substring(6, 2).ConvertWithDefault(sec);

							alm.SetTime = new DateTime(year, month, day, hour, min, sec);
							alarmEvent.Add(alm);
						}

						// Current alarms are added only when at least one group was parsed.
						if (alarmEvent.Count > 0)
						{
							mModel33xx.AlarmHistory.AddCurrent(alarmEvent);
						}
					}
				}
				else
					AddDebugLog("Invalid parameter number in response", Environment.StackTrace);
			}
			else
			{
				SendCmdFailed(answer, cmd, cmdResult);
				return cmdResult;
			}
			return cmdResult;
		}

		/// <summary>
		/// The request is sent for startIndex. ParseAlarmLog then overwrites both startIndex and
		/// lastIndex from the reply. On an error both keep their values and the list stays empty.
		/// </summary>
		private CmdResult RetrieveAlarmLog(out List<string> alarm, ref int startIndex, ref int lastIndex)
		{
			alarm = new List<string>();
			var cmdResult = new CmdResult("Retrieve Alarm Log");
            string cmd = string.Format("ALARM_HISTORY[{0}]({1});", sessionId, startIndex);
            string answer;


			if (comm.SendCmd(cmd , out answer, true, IsPolling))
			{
				SetLossOfCommunication(false);
				cmdResult = Utilities.CheckAnswer(answer, string.Format("ALARM_HISTORY({0})", startIndex), cmdResult);
				if (cmdResult.ErrorCode != eResult.eOK)
				{
					if (cmdResult.ErrorCode == eResult.eBadFormat)
					{
						Thread.Sleep(500);
						comm.FlushPort();
					}
					AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				alarm = Utilities.ParseAlarmLog(answer, out startIndex, out lastIndex);
			}
			else
			{
			}
			return cmdResult;
		}

		public CmdResult RetrieveAlarmHistory()
		{
			var alarmHistory = new List<string>();
			var startIndex = 0;
			var lastIndex = 0;
			var alarm = new List<string>();
			var cmdResult = RetrieveAlarmLog(out alarm, ref startIndex, ref lastIndex);
			if (alarm.Count > 0)
			{
				alarmHistory.AddRange(alarm);
			}
			// Each further page starts one past the index the last reply reported; for example, a
			// reply giving 4 and 9 makes the next request 5. The loop ends once startIndex reaches
			// lastIndex, and only the last page's result is returned.
			while (startIndex < lastIndex)
			{
				startIndex++;
				cmdResult = RetrieveAlarmLog(out alarm, ref startIndex, ref lastIndex);
				if (alarm.Count > 0)
				{
					alarmHistory.AddRange(alarm);
				}
			}

			var alarmEvent = new List<AlarmEvent>();
			foreach (var alarmEntry in alarmHistory)
			{
				// Each entry needs at least six comma-separated fields: id, severity, set date,
				// set time, clear date and clear time. Shorter entries are skipped.
				string[] elem = alarmEntry.Split(',');

				if (elem.Length < 6)
				{
				}
				else
				{
					var alm = new AlarmEvent();
					int day = 1, month = 1, year = 2000, hour = 0, min = 0, sec = 0;

					int alarmId = elem[0].Trim().ConvertWithDefault(0);
					alm.AlarmId = alarmId;
					alm.Slogan = mModel33xx.GetAlarmEventSlogan().GetAlarmSlogan(alarmId);
					alm.Severity = AlarmInfo.ParseSeverity(elem[1].Trim());
					var strDay = elem[2].Trim();
					var strTime = elem[3].Trim();
					if (strDay.Length >= 2) day = strDay.Substring(0, 2).ConvertWithDefault(day);
					if (strDay.Length >= 5) month = strDay.Substring(3, 2).ConvertWithDefault(month);
					if (strDay.Length >= 10) year = strDay.Substring(6, 4).ConvertWithDefault(year);

					if (strTime.Length >= 2) hour = strTime.Substring(0, 2).ConvertWithDefault(hour);
					if (strTime.Length >= 5) min = strTime.Substring(3, 2).ConvertWithDefault(min);
					if (strTime.Length >= 8) sec = strTime.Substring(6, 2).ConvertWithDefault(sec);

					alm.SetTime = new DateTime(year, month, day, hour, min, sec);

					var checkDate = elem[4].Trim();
					var checkTime = elem[5].Trim();
					// A "-" in either clear field gives an empty ClearTime.
					if (checkDate == "-" || checkTime == "-")
					{
						alm.ClearTime = string.Empty;
					}
					else
					{
						// A ten-character DD/MM/YYYY clear date is reordered to YYYY-MM-DD before
						// the time is appended; clear dates of other lengths are kept as sent.
						if (checkDate.Length == 10)
						{
							checkDate = checkDate.Substring(6, 4) + "-" + checkDate.Substring(3, 2) + "-" + checkDate.Substring(0, 2);
						}

						alm.ClearTime = checkDate + " " + checkTime;
					}

					alarmEvent.Add(alm);
				}
			}

			// Archived alarms are added only when at least one entry was parsed.
			if (alarmEvent.Count > 0)
			{
				mModel33xx.AlarmHistory.AddArchive(alarmEvent);
			}

			return cmdResult;
			
		}

		public CmdResult RetrieveAlarmInfo()
		{
			var cmdResult = new CmdResult("Retrieve Alarm Info");

			// Offline, nothing is sent and a fresh result is returned.
			if (comm.IsOffline())
				return cmdResult;

			var lastId = -1;
			cmdResult = RetrieveMaxAlarmInfo(out lastId);
		    if (cmdResult.ErrorCode == eResult.eOK)
		    {
		        var param = new List<AlarmInfo>();
		        var startRecord = 0;
		        var record = 0;
		        // Worked case: with lastId 40, a first batch ending at id 19 sets the next start
		        // to 20, and a batch ending at 40 stops the loop. A failure or an empty batch also
		        // stops it. A lastId of -1 or 0 skips the loop entirely.
		        while (record < lastId )
		        {
		            List<AlarmInfo> alarmParam;
		            cmdResult = RetrieveAlarmDefinition(startRecord, out alarmParam);
		            if (cmdResult.ErrorCode == eResult.eOK)
		            {
		                if (alarmParam.Count > 0)
		                {
		                    record = alarmParam[alarmParam.Count - 1].Id;
		                    startRecord = record+1;
		                    param.AddRange(alarmParam);
		                }
		                else
		                {
		                    break;
		                }
		            }
		            else
		            {
		                break;
		            }
		        }

		        // Definitions gathered before a mid-loop failure still replace the model's list,
		        // but an empty result leaves the old list in place.
		        if (param.Count > 0)
		        {
		            mModel33xx.Alarmdefinition = param;
		        }
		    }
		    return cmdResult;
		}

		private CmdResult RetrieveAlarmDefinition(int startRecord, out List<AlarmInfo> param)
		{
            param = new List<AlarmInfo>();
            var cmdResult = new CmdResult("Retrieve Alarm Info");
            string cmd = string.Format("GET_ALARMS_DEFINITION[{0}]({1});", sessionId, startRecord);
            string answer;


			if (comm.SendCmd(cmd, out answer, true, IsPolling))
			{
				SetLossOfCommunication(false);
				// The expected reply header includes the start record; on success the parsed
				// definitions are returned through param.
				cmdResult = Utilities.CheckAnswer(answer, string.Format("GET_ALARMS_DEFINITION({0})", startRecord), cmdResult);
				if (cmdResult.ErrorCode != eResult.eOK)
				{
					if (cmdResult.ErrorCode == eResult.eBadFormat)
					{
						Thread.Sleep(500);
						comm.FlushPort();
					}
					AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

			    param = Utilities.ParseAlarmDefinition(answer);
			}
			else
			{
			    SendCmdFailed(answer,cmd, cmdResult);
			}

			return cmdResult;
		}

		private CmdResult RetrieveMaxAlarmInfo(out int lastId)
		{
			var cmdResult = new CmdResult("Retrieve Alarm Info");
            var cmd = string.Format("GET_ALARMS_MAX_ID[{0}];", sessionId);
            string answer;

			if (comm.SendCmd(cmd, out answer, true, IsPolling))
			{
				SetLossOfCommunication(false);
				cmdResult = Utilities.CheckAnswer(answer, "GET_ALARMS_MAX_ID", cmdResult);
				if (cmdResult.ErrorCode != eResult.eOK)
				{
					if (cmdResult.ErrorCode == eResult.eBadFormat)
					{
						Thread.Sleep(500);
						comm.FlushPort();
					}
					AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
					lastId = -1;
					return cmdResult;
				}

				string[] param;
				Utilities.ParseAnswer(answer, out param);
				if (param != null && param.Length >= 1)
				{
					// An unparsable id gives -1 while the result stays eOK. Every failure path
					// also sets lastId to -1, so RetrieveAlarmInfo's loop is skipped.
					lastId = param[0].ConvertWithDefault(-1);
				}
				else
				{
					cmdResult.ErrorCode = eResult.eInvalidNbParameters;
					lastId = -1;
					AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
				}
			}
			else
			{
				lastId = -1;
			    SendCmdFailed(answer, cmd, cmdResult);
			}

			return cmdResult;
		}

		#endregion
	}
}
