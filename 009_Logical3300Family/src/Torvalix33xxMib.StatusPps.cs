/*
 * Exchanges text commands with a timing device and mirrors the replies into the in-memory model
 * `mModel33xx`. Each method builds a command tagged with `sessionId`, sends it through
 * `comm.SendCmd`, checks the reply with `Utilities.CheckAnswer`, and only then touches the model.
 * The Retrieve methods split the reply into tokens and push each parsed value into a model setter.
 * The Send methods write one value and copy that value into the model only after the device
 * acknowledges with `StrMsg.Ok`. Setters whose true return sets `hasChanged` lead to at most one
 * `SetUpdateView` per call, while the NTP methods update `SysTimeInfo` without requesting a view
 * refresh.
 */
using CYMETRA;
using System;
using System.Threading;

namespace Logical3300Family
{
	public partial class Torvalix33xxMib : CommonMibV2, ITorvalix33xxMib
	{
		/// <summary>
		/// Maps the flag to ENABLED or DISABLED. The model's LCD setting changes only once the
		/// device has acknowledged, and the view is refreshed only when `SetPowerOffEnable` returns
		/// true.
		/// </summary>
		public CmdResult SendLCDPowerOff(bool enable)
		{
			CmdResult result = new CmdResult("Send LCD Power Off");

			string answer;
			string sndCmd;
			if (enable) sndCmd = string.Format("LCD_POWER_OFF[{0}]=ENABLED;", sessionId);
			else sndCmd = string.Format("LCD_POWER_OFF[{0}]=DISABLED;", sessionId);
			// A true return only means a reply came back. Its content can still be an error, which
			// `CheckAnswer` decides below.
			if (comm.SendCmd(sndCmd, out answer, true, IsPolling))
			{
				// The loss-of-communication flag is cleared as soon as any reply arrives, even if
				// that reply later fails the answer check.
				SetLossOfCommunication(false);

				// The reply must match `StrMsg.Ok`. Any other ErrorCode leaves the model untouched
				// and only logs the command with its answer.
				result = Utilities.CheckAnswer(answer, StrMsg.Ok, result);
				if (result.ErrorCode == eResult.OK)
				{
					if (mModel33xx.Lcd.SetPowerOffEnable(enable)) SetUpdateView();
				}
				else AddDebugLog(Utilities.Format("{0}, {1}", sndCmd, answer), Environment.StackTrace);
			}
			else
			{
				// If the exchange fails, `SendCmdFailed` receives the raw answer and the command,
				// and the model is not changed.
				SendCmdFailed(answer, sndCmd, result);
			}
			return result;
		}

		/// <summary>
		/// Polls overall status. The reply must carry seven leading tokens: three LED codes, the
		/// PPS input state, the clock state and two power-supply states. Every setter result is
		/// ORed into `hasChanged` so the view is refreshed once at the end rather than per field.
		/// </summary>
		public override CmdResult RetrieveStatus()
		{
			CmdResult result = new CmdResult("Retrieve Status");

			string answer;
			string sndCmd = string.Format("STATUS[{0}];", sessionId);
			if (comm.SendCmd(sndCmd, out answer, true, IsPolling))
			{
				SetLossOfCommunication(false);

				// The reply must start with the STATUS header for the check to pass. A reply to
				// some other command fails here and skips parsing.
				result = Utilities.CheckAnswer(answer, "STATUS", result);
				if (result.ErrorCode != eResult.OK)
				{
					// After a timeout the method waits 500 ms and flushes the port. Bytes of a
					// late reply are discarded there rather than read as the answer to the next
					// command.
					if (result.ErrorCode == eResult.ERROR_TIMEOUT)
					{
						Thread.Sleep(500);
						comm.FlushPort();
					}
					AddDebugLog(Utilities.Format("{0}, {1}", sndCmd, answer), Environment.StackTrace);
					// The early return skips all parsing, so the model keeps its previous values
					// and the caller sees the error code in `result`.
					return result;
				}
				string[] tokens;
				Utilities.ParseAnswer(answer, out tokens);
				// 3 + 2 + 2 = 7 tokens are needed because indices 0 to 6 are read below. Any extra
				// tokens are ignored. A shorter reply updates nothing and is only logged.
				if (tokens != null && tokens.Length >= 3 + 2 + 2)
				{
					bool hasChanged = false;

					// Parse Alarms State
					int alarmRaw;
					// LED indices are passed zero-based (0, 1, 2), unlike the power supplies
					// further down, which use 1 and 2.
					for (int i = 0; i < 3; i++)	// 3 LEDs
					{
						// A token that is not an integer leaves that LED's state as it was. It is
						// not reset to Na.
						if (MibConvert.ConvertToInt(tokens[i], out alarmRaw))
						{
							// Numeric codes 0 to 6 each select a state. Any other integer, for
							// example 7 or -1, sets Na.
							switch (alarmRaw)
							{
								case 0:
									if (mModel33xx.SetLedState(i, eLedState.OK)) hasChanged = true;
									break;
								case 1:
									if (mModel33xx.SetLedState(i, eLedState.Alarm)) hasChanged = true;
									break;
								case 2:
									if (mModel33xx.SetLedState(i, eLedState.AckAlarm)) hasChanged = true;
									break;
								case 3:
									if (mModel33xx.SetLedState(i, eLedState.InAlarm)) hasChanged = true;
									break;
								case 4:
									if (mModel33xx.SetLedState(i, eLedState.NotAckAlarm)) hasChanged = true;
									break;
								case 5:
									if (mModel33xx.SetLedState(i, eLedState.Disabled)) hasChanged = true;
									break;
								case 6:
									if (mModel33xx.SetLedState(i, eLedState.EXTRACTED)) hasChanged = true;
									break;
								default:
									if (mModel33xx.SetLedState(i, eLedState.Na)) hasChanged = true;
									break;
							}
						}
					}
					// Parse PPS Input State
					eInputOpState inputState = eInputOpState.Na;
					// The comparisons are exact and case-sensitive, so "ok" or " OK" would map to
					// Na. Note that the input uses the short code EX.
					if (tokens[3] == "OK") inputState = eInputOpState.Normal;
					else if (tokens[3] == "DIS") inputState = eInputOpState.Disabled;
					else if (tokens[3] == "AL") inputState = eInputOpState.Alarm;
					else if (tokens[3] == "EX") inputState = eInputOpState.Extracted;
					else inputState = eInputOpState.Na;
					// The input state is written even when it is Na, so an unknown code overwrites
					// the previous state.
					if (mModel33xx.Pps.SetInputState(inputState)) hasChanged = true;
					// Parse Clock State
					switch (tokens[4])
					{
						// The clock token must be one of the four exact words. Anything else,
						// including an empty token, sets the clock to Na.
						case "WARMUP": if (mModel33xx.SetClockState(eClockState.Warmup)) hasChanged = true; break;
						case "LOCKED": if (mModel33xx.SetClockState(eClockState.Locked)) hasChanged = true; break;
						case "STANDBY": if (mModel33xx.SetClockState(eClockState.StandBy)) hasChanged = true; break;
						case "ALARM": if (mModel33xx.SetClockState(eClockState.Alarm)) hasChanged = true; break;
						default: if (mModel33xx.SetClockState(eClockState.Na)) hasChanged = true; break;
					}
					// Parse Power Supplies State
					ePSUState[] psuState = new ePSUState[2];
					// The two supply states come from tokens 5 and 6.
					for (int i = 0; i < 2; i++)	// 2 sockets para supply
					{
						// The supplies use the long word EXTRACTED, where the PPS input uses EX.
						// An EX token here would therefore yield Na.
						if (tokens[5 + i] == "OK") psuState[i] = ePSUState.OK;
						else if (tokens[5 + i] == "AL") psuState[i] = ePSUState.Alarm;
						else if (tokens[5 + i] == "DIS") psuState[i] = ePSUState.Disabled;
						else if (tokens[5 + i] == "EXTRACTED") psuState[i] = ePSUState.Extracted;
						else psuState[i] = ePSUState.Na;
					}
					// Model supply numbers are one-based: `psuState[0]` becomes supply 1 and
					// `psuState[1]` becomes supply 2.
					if (mModel33xx.SetPSUState(1, psuState[0])) hasChanged = true;
					if (mModel33xx.SetPSUState(2, psuState[1])) hasChanged = true;
					// One refresh covers all LED, input, clock and supply changes found in this
					// reply.
					if (hasChanged) SetUpdateView();
				}
				else AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
			}
			else
			{
				SendCmdFailed(answer, sndCmd, result);
			}
			return result;
		}

		/// <summary>
		/// The reply holds an output count in token 0, followed by one triple per output. Only the
		/// second and third token of each triple, the type and the state, are read; the first is
		/// skipped. Example with count 2 and seven tokens: i=0, j=1 reads tokens 2 and 3, then i=1,
		/// j=4 reads tokens 5 and 6, then j=7 ends the loop.
		/// </summary>
		public override CmdResult RetrieveOutputState()
		{
			CmdResult result = new CmdResult("Retrieve Output State");

			string answer;
			string sndCmd = string.Format("OUTPUT_STATE[{0}];", sessionId);
			if (comm.SendCmd(sndCmd, out answer, true, IsPolling))
			{
				SetLossOfCommunication(false);

				result = Utilities.CheckAnswer(answer, "OUTPUT_STATE", result);
				if (result.ErrorCode != eResult.OK)
				{
					if (result.ErrorCode == eResult.ERROR_TIMEOUT)
					{
						Thread.Sleep(500);
						comm.FlushPort();
					}
					AddDebugLog(Utilities.Format("{0}, {1}", sndCmd, answer), Environment.StackTrace);
					return result;
				}
				string[] tokens;
				Utilities.ParseAnswer(answer, out tokens);
				// A single token, the count alone, passes this check but parses no outputs.
				if (tokens != null && tokens.Length >= 1)
				{
					bool hasChanged = false;

					// Parse Outputs
					int i = 0;
					int j = 1;
					int nrOutputs;
					MibConvert.ConvertToInt(tokens[0], out nrOutputs);
					// The loop stops at the stated count or when fewer than three tokens remain
					// after j. A truncated reply therefore updates only its complete triples, and
					// a count larger than the triples sent is not reported.
					while (i < nrOutputs && j + 2 < tokens.Length)
					{
						// The first four outputs (i 0 to 3) belong to the PPS part and use
						// one-based numbers i + 1, so i=0 is PPS output 1.
						if (i < 4)
						{
							// PPS Outputs
							switch (tokens[j + 1])
							{
								// Type words are exact. An unrecognised word sets the output type
								// to Na rather than keeping the previous type.
								case "PPS": if (mModel33xx.Pps.SetOutputType(i + 1, eOutType.PPS)) hasChanged = true; break;
								case "5M_S": if (mModel33xx.Pps.SetOutputType(i + 1, eOutType.SIN_5_MHZ)) hasChanged = true; break;
								case "10M_S": if (mModel33xx.Pps.SetOutputType(i + 1, eOutType.SIN_10_MHZ)) hasChanged = true; break;
								case "100M_S": if (mModel33xx.Pps.SetOutputType(i + 1, eOutType.SIN_100_MHZ)) hasChanged = true; break;
								default: if (mModel33xx.Pps.SetOutputType(i + 1, eOutType.Na)) hasChanged = true; break;
							}
							// State codes match those of the PPS input, plus SQ for a squelched
							// output.
							switch (tokens[j + 2])
							{
								case "OK": if (mModel33xx.Pps.SetOutputState(i + 1, eOutState.OK)) hasChanged = true; break;
								case "AL": if (mModel33xx.Pps.SetOutputState(i + 1, eOutState.Alarm)) hasChanged = true; break;
								case "DIS": if (mModel33xx.Pps.SetOutputState(i + 1, eOutState.Disabled)) hasChanged = true; break;
								case "EX": if (mModel33xx.Pps.SetOutputState(i + 1, eOutState.Extracted)) hasChanged = true; break;
								case "SQ": if (mModel33xx.Pps.SetOutputState(i + 1, eOutState.Squelched)) hasChanged = true; break;
								default: if (mModel33xx.Pps.SetOutputState(i + 1, eOutState.Na)) hasChanged = true; break;
							}
						}
						else if (nrOutputs == 8)
						{
							// Othe type of outputs
							switch (tokens[j + 1])
							{
								// Outputs past the fourth go to `Metu` only when the count is
								// exactly 8, numbered i - 3. For example, i=4 becomes Metu output
								// 1 and i=7 becomes output 4.
								case "PPS": if (mModel33xx.Metu.SetOutputType(i - 3, eOutType.PPS)) hasChanged = true; break;
								case "5M_S": if (mModel33xx.Metu.SetOutputType(i - 3, eOutType.SIN_5_MHZ)) hasChanged = true; break;
								case "10M_S": if (mModel33xx.Metu.SetOutputType(i - 3, eOutType.SIN_10_MHZ)) hasChanged = true; break;
								case "100M_S": if (mModel33xx.Metu.SetOutputType(i - 3, eOutType.SIN_100_MHZ)) hasChanged = true; break;
								default: if (mModel33xx.Metu.SetOutputType(i - 3, eOutType.Na)) hasChanged = true; break;
							}
							switch (tokens[j + 2])
							{
								case "OK": if (mModel33xx.Metu.SetOutputState(i - 3, eOutState.OK)) hasChanged = true; break;
								case "AL": if (mModel33xx.Metu.SetOutputState(i - 3, eOutState.Alarm)) hasChanged = true; break;
								case "DIS": if (mModel33xx.Metu.SetOutputState(i - 3, eOutState.Disabled)) hasChanged = true; break;
								case "EX": if (mModel33xx.Metu.SetOutputState(i - 3, eOutState.Extracted)) hasChanged = true; break;
								case "SQ": if (mModel33xx.Metu.SetOutputState(i - 3, eOutState.Squelched)) hasChanged = true; break;
								default: if (mModel33xx.Metu.SetOutputState(i - 3, eOutState.Na)) hasChanged = true; break;
							}
						}
						else
						{
							// Tel U type of outputs
							switch (tokens[j + 1])
							{
								// Any other count above four routes the extra outputs to `Telu`,
								// also numbered i - 3. For example, with a count of 6, i=4 and i=5
								// become Telu outputs 1 and 2. This branch accepts its own type
								// vocabulary, and 5M_S and 10M_S map to different enum members
								// than in the PPS and Metu branches.
								case "E1": if (mModel33xx.Telu.SetOutputType(i - 3, eOutType.E1)) hasChanged = true; break;
								case "T1": if (mModel33xx.Telu.SetOutputType(i - 3, eOutType.T1)) hasChanged = true; break;
								case "2048K": if (mModel33xx.Telu.SetOutputType(i - 3, eOutType.KHZ_2048)) hasChanged = true; break;
								case "10M_S": if (mModel33xx.Telu.SetOutputType(i - 3, eOutType.MHZ_10_S)) hasChanged = true; break;
								case "5M_S": if (mModel33xx.Telu.SetOutputType(i - 3, eOutType.MHZ_5_S)) hasChanged = true; break;
								case "100K_L": if (mModel33xx.Telu.SetOutputType(i - 3, eOutType.KHZ_100_L)) hasChanged = true; break;
								case "1M_L": if (mModel33xx.Telu.SetOutputType(i - 3, eOutType.MHZ_1_L)) hasChanged = true; break;
								case "1544K_L": if (mModel33xx.Telu.SetOutputType(i - 3, eOutType.KHZ_1544_L)) hasChanged = true; break;
								case "2048K_L": if (mModel33xx.Telu.SetOutputType(i - 3, eOutType.KHZ_2048_L)) hasChanged = true; break;
								case "5M_L": if (mModel33xx.Telu.SetOutputType(i - 3, eOutType.MHZ_5_L)) hasChanged = true; break;
								case "10M_L": if (mModel33xx.Telu.SetOutputType(i - 3, eOutType.MHZ_10_L)) hasChanged = true; break;
								case "25M_L": if (mModel33xx.Telu.SetOutputType(i - 3, eOutType.MHZ_25_L)) hasChanged = true; break;
								case "50M_L": if (mModel33xx.Telu.SetOutputType(i - 3, eOutType.MHZ_50_L)) hasChanged = true; break;
								default: if (mModel33xx.Telu.SetOutputType(i - 3, eOutType.Na)) hasChanged = true; break;
							}
							// Telu outputs share the same state codes as the other two groups.
							switch (tokens[j + 2])
							{
								case "OK": if (mModel33xx.Telu.SetOutputState(i - 3, eOutState.OK)) hasChanged = true; break;
								case "AL": if (mModel33xx.Telu.SetOutputState(i - 3, eOutState.Alarm)) hasChanged = true; break;
								case "DIS": if (mModel33xx.Telu.SetOutputState(i - 3, eOutState.Disabled)) hasChanged = true; break;
								case "EX": if (mModel33xx.Telu.SetOutputState(i - 3, eOutState.Extracted)) hasChanged = true; break;
								case "SQ": if (mModel33xx.Telu.SetOutputState(i - 3, eOutState.Squelched)) hasChanged = true; break;
								default: if (mModel33xx.Telu.SetOutputState(i - 3, eOutState.Na)) hasChanged = true; break;
							}
						}
						// Moves to the next triple. j always equals 3 × i + 1 at the top of the
						// loop.
						j += 3;
						i++;
					}
					// Only a change in at least one output's type or state triggers the view
					// refresh.
					if (hasChanged) SetUpdateView();
				}
				else AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
			}
			else
			{
				SendCmdFailed(answer, sndCmd, result);
			}
			return result;
		}

		/// <summary>
		/// Reads width, delay, polarity and squelch for one numbered output. The same number is
		/// used in the command, in the expected reply header and as the model index.
		/// </summary>
		public CmdResult RetrievePPSOutput(int output)
		{
			CmdResult result = new CmdResult("Retrieve PPS Output");

			string answer;
			string sndCmd = string.Format("PPS_OUTPUT[{0}]({1});", sessionId, output);
			if (comm.SendCmd(sndCmd, out answer, true, IsPolling))
			{
				SetLossOfCommunication(false);

				// Because the header includes the output number, a reply for a different output
				// fails the check and nothing is parsed.
				result = Utilities.CheckAnswer(answer, string.Format("PPS_OUTPUT({0})", output), result);
				if (result.ErrorCode != eResult.OK)
				{
					if (result.ErrorCode == eResult.ERROR_TIMEOUT)
					{
						Thread.Sleep(500);
						comm.FlushPort();
					}
					AddDebugLog(Utilities.Format("{0}, {1}", sndCmd, answer), Environment.StackTrace);
					return result;
				}
				string[] tokens;
				Utilities.ParseAnswer(answer, out tokens);
				// Four tokens are needed, in order: width, delay, polarity, squelch.
				if (tokens != null && tokens.Length >= 4)
				{
					bool hasChanged = false;

					// Parse output width
					int width;
					// A width that does not parse is logged and the model keeps its old width. The
					// remaining fields are still parsed.
					if (!MibConvert.ConvertToInt(tokens[0], out width))
					{
						AddDebugLog("Cannot convert PPS Output Width", Environment.StackTrace);
					}
					else if (mModel33xx.Pps.SetOutputWidth(output, width)) hasChanged = true;
					// Parse output delay
					int delay;
					// Delay gets the same treatment as width: a bad token only logs and leaves the
					// stored delay alone.
					if (!MibConvert.ConvertToInt(tokens[1], out delay))
					{
						AddDebugLog("Cannot convert PPS Output Delay", Environment.StackTrace);
					}
					else if (mModel33xx.Pps.SetOutputDelay(output, delay)) hasChanged = true;
					// Parse ouput polarity
					switch (tokens[2])
					{
						// Only POS and NEG are recognised. Any other token stores Na.
						case "POS": if (mModel33xx.Pps.SetOutputPolarity(output, ePolarity.Positive)) hasChanged = true; break;
						case "NEG": if (mModel33xx.Pps.SetOutputPolarity(output, ePolarity.Negative)) hasChanged = true; break;
						default: if (mModel33xx.Pps.SetOutputPolarity(output, ePolarity.Na)) hasChanged = true; break;
					}
					// Parse output squeltch
					eOnOff squelch = Utilities.ConvertWithDefault<eOnOff>(tokens[3].Trim(), eOnOff.NA);
					if (mModel33xx.Pps.SetOutputSquelch(output, squelch)) hasChanged = true;
					if (hasChanged) SetUpdateView();
				}
				else AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
			}
			else
			{
				SendCmdFailed(answer, sndCmd, result);
			}
			return result;
		}

		/// <summary>
		/// Writes the delay, and after acknowledgement stores the requested value in the model. The
		/// value is not read back from the device.
		/// </summary>
		public CmdResult SendPPSOutputDelay(int output, int delay)
		{
			CmdResult result = new CmdResult("Send PPS Output Delay");

			string answer;
			string sndCmd = string.Format("PPS_OUTPUT_DELAY[{0}]({1})={2};", sessionId, output, delay);
			if (comm.SendCmd(sndCmd, out answer, true, IsPolling))
			{
				SetLossOfCommunication(false);

				result = Utilities.CheckAnswer(answer, StrMsg.Ok, result);
				if (result.ErrorCode == eResult.OK)
				{
					if (mModel33xx.Pps.SetOutputDelay(output, delay)) SetUpdateView();
				}
				else AddDebugLog(Utilities.Format("{0}, {1}", sndCmd, answer), Environment.StackTrace);
			}
			else
			{
				SendCmdFailed(answer, sndCmd, result);
			}
			return result;
		}

		/// <summary>
		/// Follows the same write-then-mirror pattern as the delay: the model gets the width
		/// argument only after the OK reply.
		/// </summary>
		public CmdResult SendPPSOutputWidth(int output, int width)
		{
			CmdResult result = new CmdResult("Send PPS Output Width");

			string answer;
			string sndCmd = string.Format("PPS_OUTPUT_WIDTH[{0}]({1})={2};", sessionId, output, width);
			if (comm.SendCmd(sndCmd, out answer, true, IsPolling))
			{
				SetLossOfCommunication(false);

				result = Utilities.CheckAnswer(answer, StrMsg.Ok, result);
				if (result.ErrorCode == eResult.OK)
				{
					if (mModel33xx.Pps.SetOutputWidth(output, width)) SetUpdateView();
				}
				else AddDebugLog(Utilities.Format("{0}, {1}", sndCmd, answer), Environment.StackTrace);
			}
			else
			{
				SendCmdFailed(answer, sndCmd, result);
			}
			return result;
		}

		/// <summary>
		/// Any polarity other than Positive is sent as NEG, while the model afterwards receives the
		/// argument exactly as passed.
		/// </summary>
		public CmdResult SendPPSOutputPolarity(int output, ePolarity polarity)
		{
			CmdResult result = new CmdResult("Send PPS Output Polarity");

			string answer;
			string sndCmd;
			if (polarity == ePolarity.Positive) sndCmd = string.Format("PPS_OUTPUT_POLARITY[{0}]({1})=POS;", sessionId, output);
			else sndCmd = string.Format("PPS_OUTPUT_POLARITY[{0}]({1})=NEG;", sessionId, output);
			if (comm.SendCmd(sndCmd, out answer, true, IsPolling))
			{
				SetLossOfCommunication(false);

				result = Utilities.CheckAnswer(answer, StrMsg.Ok, result);
				if (result.ErrorCode == eResult.OK)
				{
					if (mModel33xx.Pps.SetOutputPolarity(output, polarity)) SetUpdateView();
				}
				else AddDebugLog(Utilities.Format("{0}, {1}", sndCmd, answer), Environment.StackTrace);
			}
			else
			{
				SendCmdFailed(answer, sndCmd, result);
			}
			return result;
		}

		/// <summary>
		/// Only `eOnOff.ON` is sent as ON. OFF and any other value are sent as OFF.
		/// </summary>
		public CmdResult SendPPSOutputSquelch(int output, eOnOff squelch)
		{
			CmdResult result = new CmdResult("Send PPS Output Squelch");

			string answer;
			string sndCmd;
			if (squelch == eOnOff.ON) sndCmd = string.Format("PPS_OUTPUT_SQUELCH[{0}]({1})=ON;", sessionId, output);
			else sndCmd = string.Format("PPS_OUTPUT_SQUELCH[{0}]({1})=OFF;", sessionId, output);
			if (comm.SendCmd(sndCmd, out answer, true, IsPolling))
			{
				SetLossOfCommunication(false);

				result = Utilities.CheckAnswer(answer, StrMsg.Ok, result);
				if (result.ErrorCode == eResult.OK)
				{
					if (mModel33xx.Pps.SetOutputSquelch(output, squelch)) SetUpdateView();
				}
				else AddDebugLog(Utilities.Format("{0}, {1}", sndCmd, answer), Environment.StackTrace);
			}
			else
			{
				SendCmdFailed(answer, sndCmd, result);
			}
			return result;
		}

		/// <summary>
		/// Reads three PPS input settings in order: polarity, impedance and administrative state.
		/// Unrecognised tokens store Na for that setting.
		/// </summary>
		public CmdResult RetrievePPSInput()
		{
			CmdResult result = new CmdResult("Retrieve PPS Input");

			string answer;
			string sndCmd = string.Format("PPS_INPUT[{0}];", sessionId);
			if (comm.SendCmd(sndCmd, out answer, true, IsPolling))
			{
				SetLossOfCommunication(false);

				result = Utilities.CheckAnswer(answer, "PPS_INPUT", result);
				if (result.ErrorCode != eResult.OK)
				{
					if (result.ErrorCode == eResult.ERROR_TIMEOUT)
					{
						Thread.Sleep(500);
						comm.FlushPort();
					}
					AddDebugLog(Utilities.Format("{0}, {1}", sndCmd, answer), Environment.StackTrace);
					return result;
				}
				string[] tokens;
				Utilities.ParseAnswer(answer, out tokens);
				if (tokens != null && tokens.Length >= 3)
				{
					bool hasChanged = false;

					// Parse PPS input polarity
					switch (tokens[0])
					{
						case "POS": if (mModel33xx.Pps.SetInputPolarity(ePolarity.Positive)) hasChanged = true; break;
						case "NEG": if (mModel33xx.Pps.SetInputPolarity(ePolarity.Negative)) hasChanged = true; break;
						default: if (mModel33xx.Pps.SetInputPolarity(ePolarity.Na)) hasChanged = true; break;
					}
					// Parse PPS input impedance
					switch (tokens[1])
					{
						// Impedance words are exact: 50_OHM or 1_MOHM, and anything else sets Na.
						case "50_OHM": if (mModel33xx.Pps.SetInputImpedance(eImpedance.IMP_50_OHM)) hasChanged = true; break;
						case "1_MOHM": if (mModel33xx.Pps.SetInputImpedance(eImpedance.IMP_1_MOHM)) hasChanged = true; break;
						default: if (mModel33xx.Pps.SetInputImpedance(eImpedance.Na)) hasChanged = true; break;
					}
					// Parse PPS input state
					switch (tokens[2])
					{
						// The device reports ENABLED or DISABLED, which map to ON or OFF in the
						// model.
						case "ENABLED": if (mModel33xx.Pps.SetInputAdmState(eOnOff.ON)) hasChanged = true; break;
						case "DISABLED": if (mModel33xx.Pps.SetInputAdmState(eOnOff.OFF)) hasChanged = true; break;
						default: if (mModel33xx.Pps.SetInputAdmState(eOnOff.NA)) hasChanged = true; break;
					}
					if (hasChanged) SetUpdateView();
				}
				else AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
			}
			else
			{
				SendCmdFailed(answer, sndCmd, result);
			}
			return result;
		}

		/// <summary>
		/// Any polarity other than Positive is sent as NEG. The model stores the argument after the
		/// OK reply.
		/// </summary>
		public CmdResult SendPPSInputPolarity(ePolarity polarity)
		{
			CmdResult result = new CmdResult("Send PPS Output Polarity");

			string answer;
			string sndCmd;
			if (polarity == ePolarity.Positive) sndCmd = string.Format("PPS_INPUT_POLARITY[{0}]=POS;", sessionId);
			else sndCmd = string.Format("PPS_INPUT_POLARITY[{0}]=NEG;", sessionId);
			if (comm.SendCmd(sndCmd, out answer, true, IsPolling))
			{
				SetLossOfCommunication(false);

				result = Utilities.CheckAnswer(answer, StrMsg.Ok, result);
				if (result.ErrorCode == eResult.OK)
				{
					if (mModel33xx.Pps.SetInputPolarity(polarity)) SetUpdateView();
				}
				else AddDebugLog(Utilities.Format("{0}, {1}", sndCmd, answer), Environment.StackTrace);
			}
			else
			{
				SendCmdFailed(answer, sndCmd, result);
			}
			return result;
		}

		/// <summary>
		/// Any impedance other than `IMP_50_OHM` is sent as 1_MOHM, while the model later stores
		/// the argument as passed.
		/// </summary>
		public CmdResult SendPPSInputImpedance(eImpedance impedance)
		{
			CmdResult result = new CmdResult("Send PPS Output Polarity");

			string answer;
			string sndCmd;
			if (impedance == eImpedance.IMP_50_OHM) sndCmd = string.Format("PPS_INPUT_IMPEDANCE[{0}]=50_OHM;", sessionId);
			else sndCmd = string.Format("PPS_INPUT_IMPEDANCE[{0}]=1_MOHM;", sessionId);
			if (comm.SendCmd(sndCmd, out answer, true, IsPolling))
			{
				SetLossOfCommunication(false);

				result = Utilities.CheckAnswer(answer, StrMsg.Ok, result);
				if (result.ErrorCode == eResult.OK)
				{
					if (mModel33xx.Pps.SetInputImpedance(impedance)) SetUpdateView();
				}
				else AddDebugLog(Utilities.Format("{0}, {1}", sndCmd, answer), Environment.StackTrace);
			}
			else
			{
				SendCmdFailed(answer, sndCmd, result);
			}
			return result;
		}

		/// <summary>
		/// ON is sent as ENABLED and every other value as DISABLED, matching the words
		/// `RetrievePPSInput` parses.
		/// </summary>
		public CmdResult SendPPSInputAdmState(eOnOff admState)
		{
			CmdResult result = new CmdResult("Send PPS Input Adm State");

			string answer;
			string sndCmd;
			if (admState == eOnOff.ON) sndCmd = string.Format("PPS_INPUT_ADM_STATE[{0}]=ENABLED;", sessionId);
			else sndCmd = string.Format("PPS_INPUT_ADM_STATE[{0}]=DISABLED;", sessionId);
			if (comm.SendCmd(sndCmd, out answer, true, IsPolling))
			{
				SetLossOfCommunication(false);

				result = Utilities.CheckAnswer(answer, StrMsg.Ok, result);
				if (result.ErrorCode == eResult.OK)
				{
					if (mModel33xx.Pps.SetInputAdmState(admState)) SetUpdateView();
				}
				else AddDebugLog(Utilities.Format("{0}, {1}", sndCmd, answer), Environment.StackTrace);
			}
			else
			{
				SendCmdFailed(answer, sndCmd, result);
			}
			return result;
		}

        /// <summary>
        /// PRIMARY queries NTP_ADDRESS and every other role queries NTP_BACKUP_ADDRESS. The address
        /// is stored only for PRIMARY or BACKUP, so any other role sends the backup query but
        /// stores nothing.
        /// </summary>
        public CmdResult RetrieveNTPAddress(eNTPRole ntpRole)
        {
            string cmd = (ntpRole == eNTPRole.PRIMARY) ? "NTP_ADDRESS" : "NTP_BACKUP_ADDRESS";
            CmdResult result = new CmdResult("Retrieve NTP IP Address");
            string answer;
            string sndCmd = string.Format("{0}[{1}];", cmd, sessionId);
            if (comm.SendCmd(sndCmd, out answer, true, IsPolling))
            {
                SetLossOfCommunication(false);

                result = Utilities.CheckAnswer(answer, cmd, result);
                if (result.ErrorCode != eResult.OK)
                {
                    if (result.ErrorCode == eResult.ERROR_TIMEOUT)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    AddDebugLog(Utilities.Format("{0}, {1}", sndCmd, answer), Environment.StackTrace);
                    return result;
                }
                string[] tokens;
                Utilities.ParseAnswer(answer, out tokens);
                // The first token is stored as given, without any format check, and no view
                // refresh is requested.
                if (tokens != null && tokens.Length >= 1)
                {
                    if (ntpRole == eNTPRole.PRIMARY) mModel33xx.SysTimeInfo.SetNTPPrimaryIPAddress(tokens[0]);
                    else if (ntpRole == eNTPRole.BACKUP) mModel33xx.SysTimeInfo.SetNTPBackupIPAddress(tokens[0]);
                }
                else AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
            }
            else
            {
                SendCmdFailed(answer, sndCmd, result);
            }
            return result;
        }

        /// <summary>
        /// The address text is placed into the command unchanged, and the command name also serves
        /// as the result label.
        /// </summary>
        public CmdResult SendNTPAddress(string address, eNTPRole ntpRole)
        {
            string cmd = (ntpRole == eNTPRole.PRIMARY) ? "NTP_ADDRESS" : "NTP_BACKUP_ADDRESS";
            CmdResult result = new CmdResult(cmd);
            string answer;
            string sndCmd = string.Format("{0}[{1}]={2};", cmd, sessionId, address);
            if (comm.SendCmd(sndCmd, out answer, true, IsPolling))
            {
                SetLossOfCommunication(false);

                result = Utilities.CheckAnswer(answer, StrMsg.Ok, result);
                // The model takes the new address only after the device replies OK. As in the
                // retrieve method, a role other than PRIMARY or BACKUP changes nothing.
                if (result.ErrorCode == eResult.OK)
                {
                    if (ntpRole == eNTPRole.PRIMARY) mModel33xx.SysTimeInfo.SetNTPPrimaryIPAddress(address);
                    else if (ntpRole == eNTPRole.BACKUP) mModel33xx.SysTimeInfo.SetNTPBackupIPAddress(address);
                }
                else AddDebugLog(Utilities.Format("{0}, {1}", sndCmd, answer), Environment.StackTrace);
            }
            else
            {
                SendCmdFailed(answer, sndCmd, result);
            }
            return result;
        }

        /// <summary>
        /// Reads which NTP server is in use and stores it as an `eNTPRole`, with NONE passed as the
        /// default value for an unrecognised token.
        /// </summary>
        public CmdResult RetrieveNTPActiveServer()
        {
            CmdResult result = new CmdResult("Retrieve NTP_ACTIVE_SERVER");
            string answer;
            string sndCmd = string.Format("{0}[{1}];", "NTP_ACTIVE_SERVER", sessionId);
            if (comm.SendCmd(sndCmd, out answer, true, IsPolling))
            {
                SetLossOfCommunication(false);

                result = Utilities.CheckAnswer(answer, "NTP_ACTIVE_SERVER", result);
                if (result.ErrorCode != eResult.OK)
                {
                    if (result.ErrorCode == eResult.ERROR_TIMEOUT)
                    {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    AddDebugLog(Utilities.Format("{0}, {1}", sndCmd, answer), Environment.StackTrace);
                    return result;
                }
                string[] tokens;
                Utilities.ParseAnswer(answer, out tokens);
                // The role is assigned straight to the property. No change tracking or
                // `SetUpdateView` follows.
                if (tokens != null && tokens.Length >= 1)
                    mModel33xx.SysTimeInfo.NTPActiveServer = Utilities.ConvertWithDefault<eNTPRole>(tokens[0], eNTPRole.NONE);
                else AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
            }
            else
            {
                SendCmdFailed(answer, sndCmd, result);
            }
            return result;
        }
	}
}
