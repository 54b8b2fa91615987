/*
 * Each method here reads or writes one device setting through a text command that carries the
 * session id, and mirrors the result into the shared model mModel33xx (Tcp, Metu, Lcd, buzzer and
 * battery fields). The steps run in a fixed order: build the command, send it with comm.SendCmd,
 * check the answer with Utilities.CheckAnswer, then parse or apply values. Retrieve methods expect
 * the setting's keyword in the answer and store the parsed values. Send methods expect StrMsg.Ok
 * and store the sent value only after that acknowledgement. When the device reports an error the
 * command and answer are logged; a failed send goes to SendCmdFailed.
 */
using System;
using CYMETRA;
namespace Logical3300Family
{
	/// <summary>
	/// TORVALIX33xx mib 
	/// </summary>
	public partial class Torvalix33xxMib : CommonMibV2, ITorvalix33xxMib
	{
		#region Network
		/// <summary>
		/// Reads the device MAC address into the Tcp settings of the model. With sessionId 7 the
		/// request is "MAC_ADDRESS[7];". The returned CmdResult starts as NO_ERROR and is replaced
		/// by the one CheckAnswer returns, so callers see the device's error code.
		/// </summary>
		public CmdResult RetrieveMACAddress()
		{
			CmdResult cmdResult = new CmdResult("Retrieve MAC Address", eResult.NO_ERROR);
			string answer;

			string cmd = string.Format("MAC_ADDRESS[{0}];", sessionId);

			// The loss-of-communication flag is cleared only after SendCmd returns true; when it
			// returns false this method does not clear it.
			if (comm.SendCmd(cmd, out answer, true, IsPolling))
			{
                SetLossOfCommunication(false);
                // The answer must carry the MAC_ADDRESS keyword. The CmdResult returned here
                // drives every later branch in this method.
                cmdResult = Utilities.CheckAnswer(answer, "MAC_ADDRESS", cmdResult);

				if (cmdResult.ErrorCode != eResult.NO_ERROR)
				{
					// On a cancelled session the method waits 500 ms and flushes the port before
					// returning, so pending input from the cancelled exchange is discarded before
					// the next command is sent.
					if (cmdResult.ErrorCode == eResult.SESSION_CANCELLED)
					{
						System.Threading.Thread.Sleep(500);
						comm.FlushPort();
					}

					// Environment.StackTrace is passed so the log entry records the call path that
					// produced the error.
					AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				string[] answerVals;
				// ParseAnswer splits the answer into its values. Only the first value is used
				// here.
				Utilities.ParseAnswer(answer, out answerVals);

				// A null or empty value array is logged and leaves the model unchanged, yet the
				// method still returns the NO_ERROR result from CheckAnswer.
				if (answerVals != null && answerVals.Length >= 1)
				{
					TCPSettings tcp = mModel33xx.Tcp;
					// SetUpdateView runs only when the setter returns true, so a value the setter
					// reports as unchanged does not refresh the view.
					if (tcp.SetMACAddress(answerVals[0]))
						SetUpdateView();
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
        /// Writes a MAC address. The string goes into the command as given, so session 7 and text X
        /// produce "MAC_ADDRESS[7]=X;". No format check is made before sending.
        /// </summary>
        public CmdResult SendMACAddress(string macaddress)
		{
			CmdResult cmdResult = new CmdResult("Send MAC Address", eResult.NO_ERROR);
			string answer;

			string cmd = string.Format("MAC_ADDRESS[{0}]={1};", sessionId, macaddress);

			if (comm.SendCmd(cmd, out answer, true, IsPolling))
			{
                SetLossOfCommunication(false);
                // Write commands are checked against StrMsg.Ok rather than the keyword. A failed
                // write is only logged; unlike the retrieve path, there is no sleep-and-flush for
                // SESSION_CANCELLED.
                cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);

				// The model takes the sent value only after the device acknowledges it, so a
				// refused write leaves the model holding its previous value.
				if (cmdResult.ErrorCode == eResult.NO_ERROR)
				{
					TCPSettings tcp = mModel33xx.Tcp;
					if (tcp.SetMACAddress(macaddress))
						SetUpdateView();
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
		/// Overrides the base-class version with the same request pattern as RetrieveMACAddress.
		/// The first parsed value becomes the Tcp net mask.
		/// </summary>
		public override CmdResult RetrieveIPNetMask()
		{
			CmdResult cmdResult = new CmdResult("Retrieve Net Mask address", eResult.NO_ERROR);
			string answer;

			string cmd = string.Format("NET_MASK_ADDRESS[{0}];", sessionId);

			if (comm.SendCmd(cmd, out answer, true, IsPolling))
			{
                SetLossOfCommunication(false);
                cmdResult = Utilities.CheckAnswer(answer, "NET_MASK_ADDRESS", cmdResult);

				if (cmdResult.ErrorCode != eResult.NO_ERROR)
				{
					if (cmdResult.ErrorCode == eResult.SESSION_CANCELLED)
					{
						System.Threading.Thread.Sleep(500);
						comm.FlushPort();
					}

					AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				string[] answerVals;
				Utilities.ParseAnswer(answer, out answerVals);

				if (answerVals != null && answerVals.Length >= 1)
				{
					TCPSettings tcp = mModel33xx.Tcp;
					
					if (tcp.SetNetMask(answerVals[0]))
						SetUpdateView();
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
        /// Overrides the base-class version. The address text is inserted unchanged into
        /// NET_MASK_ADDRESS and stored in the model once the device answers Ok.
        /// </summary>
        public override CmdResult SendIPNetMask(string address)
		{
			CmdResult cmdResult = new CmdResult("Send Net Mask", eResult.NO_ERROR);
			string answer;
			
			string cmd = string.Format("NET_MASK_ADDRESS[{0}]={1};", sessionId, address);

			if (comm.SendCmd(cmd, out answer, true, IsPolling))
			{
                SetLossOfCommunication(false);
				cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);

				if (cmdResult.ErrorCode == eResult.NO_ERROR)
				{
					TCPSettings tcp = mModel33xx.Tcp;
					if (tcp.SetNetMask(address))
						SetUpdateView();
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
		/// Overrides the base-class DHCP read. The first answer value selects the mode, and only
		/// the Tcp DHCP mode is updated.
		/// </summary>
		public override CmdResult RetrieveDHCPMode()
		{
			CmdResult cmdResult = new CmdResult("Retrieve DHCP State", eResult.NO_ERROR);
			string answer;

			string cmd = string.Format("DHCP[{0}];", sessionId);

			if (comm.SendCmd(cmd, out answer, true, IsPolling))
			{
                SetLossOfCommunication(false);
				cmdResult = Utilities.CheckAnswer(answer, "DHCP", cmdResult);

				if (cmdResult.ErrorCode != eResult.NO_ERROR)
				{
					if (cmdResult.ErrorCode == eResult.SESSION_CANCELLED)
					{
						System.Threading.Thread.Sleep(500);
						comm.FlushPort();
					}

					AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				string[] answerVals;
				Utilities.ParseAnswer(answer, out answerVals);

				if (answerVals != null && answerVals.Length >= 1)
				{
					TCPSettings tcp = mModel33xx.Tcp;
					eOnOff dhcpMode = eOnOff.Off;
					// Only the exact string "ENABLED" maps to On. Any other text, including an
					// unknown or lowercase word, maps to Off.
					if (answerVals[0] == "ENABLED")
						dhcpMode = eOnOff.On;

					if (tcp.SetDHCPMode(dhcpMode))
						SetUpdateView();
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

		public override CmdResult SendDHCPMode(eOnOff mode)
		{
			CmdResult cmdResult = new CmdResult("Send DHCP Mode", eResult.NO_ERROR);
			string answer;

			string cmd;
			// eOnOff.On is sent as ENABLED and every other value is sent as DISABLED. With session
			// 7 and On, the request is "DHCP[7]=ENABLED;".
			if (mode == eOnOff.On)
				cmd = string.Format("DHCP[{0}]=ENABLED;", sessionId);
			else
				cmd = string.Format("DHCP[{0}]=DISABLED;", sessionId);
		
			if (comm.SendCmd(cmd, out answer, true, IsPolling))
			{
                SetLossOfCommunication(false);
				cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);

				if (cmdResult.ErrorCode == eResult.NO_ERROR)
				{
					TCPSettings tcp = mModel33xx.Tcp;
					if (tcp.SetDHCPMode(mode))
						SetUpdateView();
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
		/// Reads the DHCP mode together with the DHCP address, gateway and net mask in one request.
		/// It needs at least four values and ignores any extras.
		/// </summary>
		public CmdResult RetrieveDHCPInfo()
		{
			CmdResult cmdResult = new CmdResult("Retrieve DHCP Info", eResult.NO_ERROR);
			string answer;

			string cmd = string.Format("DHCP_INFO[{0}];", sessionId);
			
			if (comm.SendCmd(cmd, out answer, true, IsPolling))
			{
                SetLossOfCommunication(false);
                cmdResult = Utilities.CheckAnswer(answer, "DHCP_INFO", cmdResult);

				if (cmdResult.ErrorCode != eResult.NO_ERROR)
				{
					if (cmdResult.ErrorCode == eResult.SESSION_CANCELLED)
					{
						System.Threading.Thread.Sleep(500);
						comm.FlushPort();
					}

					AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				string[] answerVals;
				Utilities.ParseAnswer(answer, out answerVals);

				if (answerVals != null && answerVals.Length >= 4)
				{
					// changed collects the results of all four setters. The view is refreshed
					// once, after every value is applied, and only if at least one setter returned
					// true.
					bool changed = false;

					TCPSettings tcp = mModel33xx.Tcp;

					eOnOff dhcpMode = eOnOff.Off;
					if (answerVals[0] == "ENABLED")
						dhcpMode = eOnOff.On;
					if (tcp.SetDHCPMode(dhcpMode))
						changed = true;

					// Values one to three arrive as name=value pairs. Split('=') followed by index
					// 1 keeps the text after the first '=', so "KEY=VALUE" gives "VALUE". The
					// order is DHCP address, then gateway, then net mask.
					string[] s = answerVals[1].Split('=');
					if (tcp.SetDHCPIpAddress(s[1])) changed = true;

					s = answerVals[2].Split('=');
					if (tcp.SetDHCPGateway(s[1])) changed = true;

					s = answerVals[3].Split('=');
					if (tcp.SetDHCPNetMask(s[1])) changed = true;


					if (changed)
						SetUpdateView();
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
       
		#endregion // Network Interface

        #region VLAN

        /// <summary>
        /// Send VLAN parameters to the device
        /// </summary>
        public CmdResult SendVlanParameters(eOnOff untagged, int pTag)
        {
            // Writes the VLAN tagging mode and tag together. This method uses the HandleSendResult
            // helper instead of inline error handling.
            CmdResult cmdResult = new CmdResult("Send VLAN Parameters", eResult.NO_ERROR);
            // eOnOff.On means untagged, and any other value is sent as TAGGED. With session 7, Off
            // and tag 100, the request is "VLAN[7]=TAGGED,100;".
            string untaggedStr = (untagged == eOnOff.On) ? "UNTAGGED" : "TAGGED";
            string answer;
            string cmd = string.Format("VLAN[{0}]={1},{2};", sessionId, untaggedStr, pTag);

            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);
                // HandleSendResult clears the loss-of-communication flag and logs a device error.
                // It returns true only for NO_ERROR, which gates the model update.
                if (HandleSendResult(cmdResult, cmd, answer))
                {
                    TCPSettings tcp = mModel33xx.Tcp;
					// Both fields are written and the view is refreshed on every acknowledged
					// send, without the change check used elsewhere in this file.
					tcp.SetVlanTag(pTag);
					tcp.SetVlanUntagged(untagged);
                    SetUpdateView();
                }
            }
            else
            {
                SendCmdFailed(answer, cmd, cmdResult);
            }

            return cmdResult;
        }

        /// <summary>
        /// Reads the VLAN settings. The answer must hold exactly four values in this order: tagging
        /// mode, tag, priority and Ethernet type. A count other than four is logged and the model
        /// is left untouched.
        /// </summary>
        public CmdResult RetrieveVlanParameters()
        {
            CmdResult cmdResult = new CmdResult("Retrieve VLAN Parameters", eResult.NO_ERROR);
            string answer;

            string cmd = string.Format("VLAN[{0}];", sessionId);

            if (comm.SendCmd(cmd, out answer, true, IsPolling))
            {
                cmdResult = Utilities.CheckAnswer(answer, "VLAN", cmdResult);

                // Parsing starts only when HandleRetrieveResult returns true. That helper has
                // already logged the error and done session-cancel recovery on the failure path.
                if (HandleRetrieveResult(cmdResult, cmd, answer))
                {
                    string[] answerVals;
                    Utilities.ParseAnswer(answer, out answerVals);

                    // A null value array gets its own log message, separate from the wrong-count
                    // message below.
                    if (answerVals != null)
                    {
                        if (answerVals.Length == 4)
                        {
                            TCPSettings tcp = mModel33xx.Tcp;

                            int pTag;
                            if (!Int32.TryParse(answerVals[1], out pTag))
                            {
                                AddDebugLog("Failed to parse Vlan Tag value", Environment.StackTrace);
                            }

                            eOnOff pTagOnOff = eOnOff.Off;
                            // "UNTAGGED" maps to On, which matches the encoding used by
                            // SendVlanParameters. Any other text maps to Off.
                            if (answerVals[0].Equals("UNTAGGED"))
                                pTagOnOff = eOnOff.On;
                            tcp.SetVlanUntagged(pTagOnOff);
                            tcp.SetVlanTag(pTag);

                            int priority;
                            if(!Int32.TryParse(answerVals[2], out priority))
                            {
                                AddDebugLog("Failed to parse Vlan priority value", Environment.StackTrace);
                            }
                            // The priority comes from the third value and, like the tag, is passed
                            // to the model after its parse attempt.
                            tcp.SetVlanPriority(priority);
                            // The Ethernet type is stored as raw text, without any parsing.
                            tcp.SetVlanEthernetType(answerVals[3]);
                        }
                        else
                        {
                            AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                        }
                    }
                    else
                    {
                        AddDebugLog("lParam = NULL, no Answer", Environment.StackTrace);
                    }
                    
                }
            }
            else
            {
                SendCmdFailed(answer, cmd, cmdResult);
            }

            return cmdResult;
        }

        /// <summary>
        /// Shared result handling for VLAN sends. It clears the loss-of-communication flag whenever
        /// the exchange completed, and on a device error it logs the command and answer and returns
        /// false. Unlike HandleRetrieveResult, it does no sleep-and-flush.
        /// </summary>
        private bool HandleSendResult(CmdResult pCmdResult, string pCmd, string pAnswer)
        {
            SetLossOfCommunication(false);

            if (pCmdResult.ErrorCode != eResult.NO_ERROR)
            {
                AddDebugLog(Utilities.Format("{0}, {1}", pCmd, pAnswer), Environment.StackTrace);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Shared result handling for VLAN reads. It holds the same steps that the other retrieve
        /// methods write inline: clear the communication-loss flag, wait 500 ms and flush the port
        /// on SESSION_CANCELLED, log the error, and return false so the caller skips parsing.
        /// </summary>
        private bool HandleRetrieveResult(CmdResult pCmdResult, string pCmd, string pAnswer)
        {
            SetLossOfCommunication(false);

            if (pCmdResult.ErrorCode != eResult.NO_ERROR)
            {
                if (pCmdResult.ErrorCode == eResult.SESSION_CANCELLED)
                {
                    System.Threading.Thread.Sleep(500);
                    comm.FlushPort();
                }

                AddDebugLog(Utilities.Format("{0}, {1}", pCmd, pAnswer), Environment.StackTrace);
                return false;
            }

            return true;
        }

        #endregion

		#region Output channels and signal properties 

        /// <summary>
        /// Retrieve a flag indicating if the output squelch is on
        /// </summary>
        /// <param name="output">Output number</param>
		public CmdResult RetrieveOutputSquelch(int output)
		{
			CmdResult cmdResult = new CmdResult("Retrieve Output Squelch", eResult.NO_ERROR);
			string answer;

			// The output number goes in parentheses after the session id. With session 7 and
			// output 2, the request is "OUTPUT_SQUELCH[7](2);".
			string cmd = string.Format("OUTPUT_SQUELCH[{0}]({1});", sessionId, output);

			if (comm.SendCmd(cmd, out answer, true, IsPolling))
			{
                SetLossOfCommunication(false);
				// The expected keyword includes the output number, for example
				// "OUTPUT_SQUELCH(2)". An answer carrying a different output number therefore
				// fails the check.
				cmdResult = Utilities.CheckAnswer(answer, string.Format("OUTPUT_SQUELCH({0})", output), cmdResult);

				if (cmdResult.ErrorCode != eResult.NO_ERROR)
				{
					if (cmdResult.ErrorCode == eResult.SESSION_CANCELLED)
					{
						System.Threading.Thread.Sleep(500);
						comm.FlushPort();
					}

					AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				string[] answerVals;
				Utilities.ParseAnswer(answer, out answerVals);

				if (answerVals != null && answerVals.Length >= 1)
				{
					// Extract values
					eOnOff state = Utilities.ConvertWithDefault<eOnOff>(answerVals[0].Trim(), eOnOff.na);

					// The first value is trimmed and converted to eOnOff, with eOnOff.na given as
					// the default. The result is stored for this output in the Metu part of the
					// model.
					if (mModel33xx.Metu.SetSquelch(output, state))
						SetUpdateView();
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
        /// Send a flag indicating if the output squelch is on
        /// </summary>
        /// <param name="output">Output number</param>
		/// <param name="squelch">eOnOff {0:On, 1:Off}</param>
		public CmdResult SendOutputSquelch(int output, eOnOff squelch)
		{
			CmdResult cmdResult = new CmdResult("Send Output Squelch", eResult.NO_ERROR);
			string answer;
			string cmd;

            // On is sent as ON and every other value as OFF. With session 7, output 2 and On, the
            // request is "OUTPUT_SQUELCH[7](2)=ON;".
            if (squelch == eOnOff.On)
                cmd = Utilities.Format("OUTPUT_SQUELCH[{0}]({1})=ON;", sessionId, output);
			else
                cmd = Utilities.Format("OUTPUT_SQUELCH[{0}]({1})=OFF;", sessionId, output);

			if (comm.SendCmd(cmd, out answer, true, IsPolling))
			{
                SetLossOfCommunication(false);
				cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);

				if (cmdResult.ErrorCode == eResult.NO_ERROR)
				{
					// The squelch state passed in is stored for this output only after the device
					// answers Ok.
					if (mModel33xx.Metu.SetSquelch(output, squelch))
						SetUpdateView();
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
		#endregion

		#region Alarms

		/// <summary>
		/// Retrieve the buzzer state
		/// </summary>
		public CmdResult RetrieveBuzzer()
		{
			CmdResult cmdResult = new CmdResult("Retrieve Buzzer", eResult.NO_ERROR);
			string answer;

			string cmd = string.Format("BUZZER[{0}];", sessionId);

			if (comm.SendCmd(cmd, out answer, true, IsPolling))
			{
                SetLossOfCommunication(false);
				cmdResult = Utilities.CheckAnswer(answer, "BUZZER", cmdResult);

				if (cmdResult.ErrorCode != eResult.NO_ERROR)
				{
					if (cmdResult.ErrorCode == eResult.SESSION_CANCELLED)
					{
						System.Threading.Thread.Sleep(500);
						comm.FlushPort();
					}

					AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				string[] answerVals;
				Utilities.ParseAnswer(answer, out answerVals);

				if (answerVals != null && answerVals.Length >= 1)
				{
					bool changed = false;

					// DISABLED maps to Off and ON_BATTERY maps to OnBattery. Any other text stores
					// Na, so an unrecognised reply still overwrites the model's buzzer value.
					switch (answerVals[0])
					{
						case "DISABLED":
							if (mModel33xx.SetBuzzer(eBuzzer.Off))
								changed = true;
							break;

						case "ON_BATTERY":
							if (mModel33xx.SetBuzzer(eBuzzer.OnBattery))
								changed = true;
							break;

						default:
							if (mModel33xx.SetBuzzer(eBuzzer.Na))
								changed = true;
							break;
					}

					if (changed)
						SetUpdateView();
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
		/// Set the buzzer on and off
		/// </summary>
		public CmdResult SendBuzzer(eBuzzer buzzer)
		{
			CmdResult cmdResult = new CmdResult("Send Buzzer", eResult.NO_ERROR);
			string answer;

			string cmd;
			// OnBattery is sent as ON_BATTERY. Every other eBuzzer value, including Off and Na, is
			// sent as DISABLED.
			if (buzzer == eBuzzer.OnBattery)
				cmd = string.Format("BUZZER[{0}]=ON_BATTERY;", sessionId);
			else
				cmd = string.Format("BUZZER[{0}]=DISABLED;", sessionId);
		
			if (comm.SendCmd(cmd, out answer, true, IsPolling))
			{
                SetLossOfCommunication(false);
				cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);

				if (cmdResult.ErrorCode == eResult.NO_ERROR)
				{
					if (mModel33xx.SetBuzzer(buzzer))
						SetUpdateView();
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
		/// Retrieve the state of the battery
		/// </summary>
		public CmdResult RetrieveBatteryState()
		{
			CmdResult cmdResult = new CmdResult("Retrieve Battery State", eResult.NO_ERROR);
			string answer;

			string cmd = string.Format("BATTERY_STATE[{0}];", sessionId);

			if (comm.SendCmd(cmd, out answer, true, IsPolling))
			{
                SetLossOfCommunication(false);
				cmdResult = Utilities.CheckAnswer(answer, "BATTERY_STATE", cmdResult);

				if (cmdResult.ErrorCode != eResult.NO_ERROR)
				{
					if (cmdResult.ErrorCode == eResult.SESSION_CANCELLED)
					{
						System.Threading.Thread.Sleep(500);
						comm.FlushPort();
					}

					AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				string[] answerVals;
				Utilities.ParseAnswer(answer, out answerVals);

				// Needs at least two values: the charge state first, then the power source.
				if (answerVals != null && answerVals.Length >= 2)
				{
					bool changed = false;

					// The two values are mapped independently. Unrecognised text in either one
					// stores Na for that field only, and the other field is still applied.
					string state = answerVals[0];
					string source = answerVals[1];

                    // Battery state
					switch (state)
					{
						case "NO_BATT":
							if (mModel33xx.SetBatteryState(eBatteryState.NoBattery))
								changed = true;
							break;

						case "CHARGE_SUSPEND":
							if (mModel33xx.SetBatteryState(eBatteryState.ChargeSuspend))
								changed = true;
							break;

						case "CHARGE_IN_PROGRESS":
							if (mModel33xx.SetBatteryState(eBatteryState.ChargeInProgress))
								changed = true;
							break;

						case "CHARGE_SLEEP_MODE":
							if (mModel33xx.SetBatteryState(eBatteryState.ChargeSleepMode))
								changed = true;
							break;

						case "CHARGE_COMPLETE":
							if (mModel33xx.SetBatteryState(eBatteryState.ChargeComplete))
								changed = true;
							break;

						case "EXTRACTED":
							if (mModel33xx.SetBatteryState(eBatteryState.Extracted))
								changed = true;
							break;

						default:
							if (mModel33xx.SetBatteryState(eBatteryState.Na))
								changed = true;
							break;
					}

                    // Power source
					switch (source)
					{
						case "DC":
							// "DC" maps to DC and "BATT" maps to Battery. The default branch
							// stores Na for any other source text.
							if (mModel33xx.SetPowerSource(ePowerSource.DC))
								changed = true;
							break;

						case "BATT":
							if (mModel33xx.SetPowerSource(ePowerSource.Battery))
								changed = true;
							break;

						default:
							if (mModel33xx.SetPowerSource(ePowerSource.Na))
								changed = true;
							break;
					}

					// changed combines both setter results, so the view is refreshed at most once
					// per answer.
					if (changed)
						SetUpdateView();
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
		#endregion

		#region LCD

		/// <summary>
		/// Retrieve the delay until the low brightness mode of LCD is activated
		/// </summary>
		public CmdResult RetrieveLCDLowBrightnessDelay()
		{
			CmdResult cmdResult = new CmdResult("Retrieve LCD Low Brightness Delay", eResult.NO_ERROR);
			string answer;

			string cmd = string.Format("LCD_LOW_BRIGHTNESS_DELAY[{0}];", sessionId);

			if (comm.SendCmd(cmd, out answer, true, IsPolling))
			{
                SetLossOfCommunication(false);
				cmdResult = Utilities.CheckAnswer(answer, "LCD_LOW_BRIGHTNESS_DELAY", cmdResult);

				if (cmdResult.ErrorCode != eResult.NO_ERROR)
				{
					if (cmdResult.ErrorCode == eResult.SESSION_CANCELLED)
					{
						System.Threading.Thread.Sleep(500);
						comm.FlushPort();
					}

					AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				string[] answerVals;
				Utilities.ParseAnswer(answer, out answerVals);

				if (answerVals != null && answerVals.Length >= 1)
				{
					string sdelay = answerVals[0];

					int delay;
					// If the first value does not convert to an integer, the model is not changed,
					// nothing is logged, and the method still returns NO_ERROR.
					if (MibConvert.ConvertToInt(sdelay, out delay))
					{
						if (mModel33xx.Lcd.SetLowBrightnessDelay(delay))
							SetUpdateView();
					}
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
		/// Sets the delay until the low brightness mode of LCD is activated
		/// </summary>
		public CmdResult SendLCDLowBrightnessDelay(int delay)
		{
			CmdResult cmdResult = new CmdResult("Send LCD Low Brighness Delay", eResult.NO_ERROR);
			string answer;

			// The delay is written as a decimal integer, for example
			// "LCD_LOW_BRIGHTNESS_DELAY[7]=30;" for session 7 and 30. No range check is made here.
			string cmd = string.Format("LCD_LOW_BRIGHTNESS_DELAY[{0}]={1};", sessionId, delay);

			if (comm.SendCmd(cmd, out answer, true, IsPolling))
			{
                SetLossOfCommunication(false);
				cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);

				if (cmdResult.ErrorCode == eResult.NO_ERROR)
				{
					if (mModel33xx.Lcd.SetLowBrightnessDelay(delay))
						SetUpdateView();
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
		/// Retrieve the delay before the LCD is automatically powered off
		/// </summary>
		public CmdResult RetrieveLCDPowerOffDelay()
		{
			CmdResult cmdResult = new CmdResult("Retrieve LCD Power Off Delay", eResult.NO_ERROR);
			string answer;

			string cmd = string.Format("LCD_POWER_OFF_DELAY[{0}];", sessionId);

			if (comm.SendCmd(cmd, out answer, true, IsPolling))
			{
                SetLossOfCommunication(false);
				cmdResult = Utilities.CheckAnswer(answer, "LCD_POWER_OFF_DELAY", cmdResult);

				if (cmdResult.ErrorCode != eResult.NO_ERROR)
				{
					if (cmdResult.ErrorCode == eResult.SESSION_CANCELLED)
					{
						System.Threading.Thread.Sleep(500);
						comm.FlushPort();
					}

					AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				string[] answerVals;
				Utilities.ParseAnswer(answer, out answerVals);

				if (answerVals != null && answerVals.Length >= 1)
				{
					string sdelay = answerVals[0];

					int delay;
					// As with the low-brightness delay, a value that does not convert leaves the
					// power-off delay unchanged, and nothing is logged.
					if (MibConvert.ConvertToInt(sdelay, out delay))
					{
						if (mModel33xx.Lcd.SetPowerOffDelay(delay))
							SetUpdateView();
					}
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
		/// Sets the delay before the LCD is automatically powered off
		/// </summary>
		public CmdResult SendLCDPowerOffDelay(int delay)
		{
			CmdResult cmdResult = new CmdResult("Send LCD Power Off Delay", eResult.NO_ERROR);
			string answer;

			// The delay is inserted unchanged and copied into the Lcd model after Ok.
			string cmd = string.Format("LCD_POWER_OFF_DELAY[{0}]={1};", sessionId, delay);

			if (comm.SendCmd(cmd, out answer, true, IsPolling))
			{
                SetLossOfCommunication(false);
				cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);

				if (cmdResult.ErrorCode == eResult.NO_ERROR)
				{
					if (mModel33xx.Lcd.SetPowerOffDelay(delay))
						SetUpdateView();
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
		/// Retrieve the maximum LCD brightness mode
		/// </summary>
		public CmdResult RetrieveLCDMaxBrightness()
		{
			CmdResult cmdResult = new CmdResult("Retrieve LCD Max Brightness", eResult.NO_ERROR);
			string answer;

			string cmd = string.Format("LCD_MAX_BRIGHTNESS[{0}];", sessionId);

			if (comm.SendCmd(cmd, out answer, true, IsPolling))
			{
                SetLossOfCommunication(false);
				cmdResult = Utilities.CheckAnswer(answer, "LCD_MAX_BRIGHTNESS", cmdResult);

				if (cmdResult.ErrorCode != eResult.NO_ERROR)
				{
					if (cmdResult.ErrorCode == eResult.SESSION_CANCELLED)
					{
						System.Threading.Thread.Sleep(500);
						comm.FlushPort();
					}

					AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				string[] answerVals;
				Utilities.ParseAnswer(answer, out answerVals);

				if (answerVals != null && answerVals.Length >= 1)
				{
					string spercent = answerVals[0];

					int percent;
					// The brightness percentage is parsed with MibConvert.ConvertToInt. Text that
					// does not convert is skipped without a log entry.
					if (MibConvert.ConvertToInt(spercent, out percent))
					{
						if (mModel33xx.Lcd.SetMaxBrightness(percent))
							SetUpdateView();
					}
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
		/// Set the maximum LCD brightness mode
		/// </summary>
		public CmdResult SendLCDMaxBrightness(int percent)
		{
			CmdResult cmdResult = new CmdResult("Send LCD Max Brightness", eResult.NO_ERROR);
			string answer;

			// The percent value is sent and then stored without clamping. Any range rule is left
			// to the device and to the Lcd setter.
			string cmd = string.Format("LCD_MAX_BRIGHTNESS[{0}]={1};", sessionId, percent);

			if (comm.SendCmd(cmd, out answer, true, IsPolling))
			{
                SetLossOfCommunication(false);
				cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);

				if (cmdResult.ErrorCode == eResult.NO_ERROR)
				{
					if (mModel33xx.Lcd.SetMaxBrightness(percent))
						SetUpdateView();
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
		/// Retrieve the minimum LCD brightness mode
		/// </summary>
		public CmdResult RetrieveLCDMinBrightness()
		{
			CmdResult cmdResult = new CmdResult("Retrieve LCD Min Brightness", eResult.NO_ERROR);
			string answer;

			string cmd = string.Format("LCD_MIN_BRIGHTNESS[{0}];", sessionId);

			if (comm.SendCmd(cmd, out answer, true, IsPolling))
			{
                SetLossOfCommunication(false);
				cmdResult = Utilities.CheckAnswer(answer, "LCD_MIN_BRIGHTNESS", cmdResult);

				if (cmdResult.ErrorCode != eResult.NO_ERROR)
				{
					if (cmdResult.ErrorCode == eResult.SESSION_CANCELLED)
					{
						System.Threading.Thread.Sleep(500);
						comm.FlushPort();
					}

					AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				string[] answerVals;
				Utilities.ParseAnswer(answer, out answerVals);

				if (answerVals != null && answerVals.Length >= 1)
				{
					string spercent = answerVals[0];

					int percent;
					// This follows the same conversion rule as maximum brightness, but the value
					// is stored through SetMinBrightness.
					if (MibConvert.ConvertToInt(spercent, out percent))
					{
						if (mModel33xx.Lcd.SetMinBrightness(percent))
							SetUpdateView();
					}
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
		/// Sets the minimum LCD brightness mode
		/// </summary>
		public CmdResult SendLCDMinBrightness(int percent)
		{
			CmdResult cmdResult = new CmdResult("Send LCD Min Brightness", eResult.NO_ERROR);
			string answer;

			// With session 7 and 20, the request is "LCD_MIN_BRIGHTNESS[7]=20;". The model is
			// updated only after StrMsg.Ok.
			string cmd = string.Format("LCD_MIN_BRIGHTNESS[{0}]={1};", sessionId, percent);

			if (comm.SendCmd(cmd, out answer, true, IsPolling))
			{
                SetLossOfCommunication(false);
				cmdResult = Utilities.CheckAnswer(answer, StrMsg.Ok, cmdResult);

				if (cmdResult.ErrorCode == eResult.NO_ERROR)
				{
					if (mModel33xx.Lcd.SetMinBrightness(percent))
						SetUpdateView();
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
		/// Retrieve the LCD Power Off Mode
		/// </summary>
		public CmdResult RetrieveLCDPowerOff()
		{
			CmdResult cmdResult = new CmdResult("Retrieve LCD Power Off", eResult.NO_ERROR);
			string answer;

			string cmd = string.Format("LCD_POWER_OFF[{0}];", sessionId);

			if (comm.SendCmd(cmd, out answer, true, IsPolling))
			{
                SetLossOfCommunication(false);
				cmdResult = Utilities.CheckAnswer(answer, "LCD_POWER_OFF", cmdResult);

				if (cmdResult.ErrorCode != eResult.NO_ERROR)
				{
					if (cmdResult.ErrorCode == eResult.SESSION_CANCELLED)
					{
						System.Threading.Thread.Sleep(500);
						comm.FlushPort();
					}

					AddDebugLog(Utilities.Format("{0}, {1}", cmd, answer), Environment.StackTrace);
					return cmdResult;
				}

				string[] answerVals;
				Utilities.ParseAnswer(answer, out answerVals);

				if (answerVals != null && answerVals.Length >= 1)
				{
					string sstatus = answerVals[0];

					bool status;
					// Only the exact text "ENABLED" enables automatic power-off. Any other value,
					// including an unknown one, stores false.
					if (sstatus == "ENABLED")
						status = true;
					else
						status = false;

					// The enable flag goes to the Lcd model. The view is refreshed only when the
					// setter returns true.
					if (mModel33xx.Lcd.SetPowerOffEnable(status))
						SetUpdateView();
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
        #endregion
	}
}
