/*
 * Drives a device over a line-based text protocol: each public call sends a semicolon-terminated
 * command through comm.SendCmd, validates the reply with Utilities.CheckAnswer, splits it with
 * Utilities.ParseAnswer and stores the values in Model. The alarm, alarm-mask and configuration
 * methods share one pattern. A reply clears IsPolling and the loss-of-communication state, a
 * missing reply sets loss of communication and returns Timeout, and an Error check pauses 500 ms
 * and flushes the port before returning. Alarm numbers on the wire are 1-based, while model
 * indices run from 0 to 10. Download mode uses a separate command sequence on X88 processors.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Collections;
using System.Globalization;
using CYMETRA;

namespace Logical4500Family
{
	public class GPS4500Mib : CommonMibV2, IGPS4500Mib
	{
		#region Public methods

		/// <summary>
		/// Besides wiring the command description and polling helper, construction puts the model's
		/// GPS into Silent mode.
		/// </summary>
		public GPS4500Mib(eProcessorType procType, IModel model, ICMCom comm, eUserMode userMode, IDebugLog debugLog) :
			base(procType, model, comm, userMode, debugLog, null)
		{
			AsmName = Assembly.GetExecutingAssembly().GetName().Name;
			cmdDescription = new CmdDescription();
			polling = new Polling(this, debugLog);
			
			model.GPS.SetMode(eGPSMode.Silent);
		}


		/// <summary>
		/// Drops the first three characters of the family name and prefixes "GPS "; names shorter
		/// than three characters come back unchanged. A name of exactly three characters yields
		/// "GPS " followed by an empty string.
		/// </summary>
		public override string GetSupportedFamilyString()
		{
			if (this.moduleFamily.ToString().Length < 3)
				return moduleFamily.ToString();

			string s = this.moduleFamily.ToString().Substring(3, this.moduleFamily.ToString().Length-3);
			return Utilities.Format("GPS {0}", s);
		}

		/// <summary>
		/// Same trimming as above without the prefix.
		/// </summary>
		public override string GetDetectedFamilyString()
		{
			if (moduleFamily.ToString().Length < 3)
				return moduleFamily.ToString();

			return moduleFamily.ToString().Substring(3, moduleFamily.ToString().Length - 3);
		}

		/// <summary>
		/// On X88, disabling sends no command and only clears the comm download flag. Enabling
		/// sends DOWNLOAD; and requires five exact reply lines. Other processors send DOWNLOAD(ON);
		/// or DOWNLOAD(OFF); and return Ok without checking the answer.
		/// </summary>
		public override CmdResult SendDownload(bool Enable, eDownloadType type)
		{
			if (this.ProcessorType == eProcessorType.X88 && Enable == false)
			{
				comm.SetIsDownloading(false);
				return new CmdResult("Deactivate Download", eResult.Ok);	
			}

			CmdResult res;
			
			if (Enable == true)
				res = new CmdResult("Activate Download", eResult.Ok);
			else
				res = new CmdResult("Deactivate Download", eResult.Ok);

			string answer;
			if(Enable)
			{
				if (this.ProcessorType == eProcessorType.X88)
				{
					string[] arrayCmds;
					comm.SendCmd("DOWNLOAD;", out arrayCmds, 5);
					// Guards the fixed indexes below; a short or missing reply returns Error
					// before any line is compared.
					if (arrayCmds == null || arrayCmds.Length < 5)
					{
						Console.WriteLine("BAD Answer for DOWNLOAD");
						res.ErrorCode = eResult.Error;
						return res;
					}
					// Every line is compared even after a mismatch, and any mismatch returns an
					// error without setting the download flag.
					if (arrayCmds[0] !=  "OK;\r\n") res = new CmdResult("Activate Download", eResult.Error);
					if (arrayCmds[1] !=  "UART Initialization OK...;\r\n") res = new CmdResult("Activate Download", eResult.Error);
					if (arrayCmds[2] !=  "CFI Information OK...;\r\n") res = new CmdResult("Activate Download", eResult.Error);
					if (arrayCmds[3] !=  "FLASH Sector Erase OK...;\r\n") res = new CmdResult("Activate Download", eResult.Error);
					if (arrayCmds[4] !=  "Please send SREC Image...;\r\n") res = new CmdResult("Activate Download", eResult.Error);
					
					if (res.ErrorCode != eResult.Ok)
					{
						return res;		
					}		
					// init done
					Thread.Sleep(1000);
				}
				else
				{
					comm.SendCmd("DOWNLOAD(ON);", out answer, false);
				}
			}
			else
			{
				comm.SendCmd("DOWNLOAD(OFF);", out answer, true);
			}
			// Reached only on success paths, so comm is never left in download mode after a failed
			// X88 handshake.
			comm.SetIsDownloading(Enable);

			return res;
		}

		#endregion Public Methods

		#region Public Alarm/AlarmMask/TAG methods

		/// <summary>
		/// A first parameter "N" clears all eleven alarms. Otherwise each numeric parameter n sets
		/// alarm n-1 and every other index is cleared. For example, parameters {"2","5"} set 1 and
		/// 4 and clear 0, 2, 3 and 5–10, while non-numeric entries are ignored.
		/// </summary>
		public override CmdResult RetrieveAlarms()
		{
			CmdResult res = new CmdResult("Retrieve Alarms", eResult.Ok);			

			string	answer;
			string	question = "ALARM;";
			if(comm.SendCmd(question, out answer, true, IsPolling))
			{
				IsPolling = false;
				SetLossOfCommunication(false);

				res = Utilities.CheckAnswer(answer, "ALARM", res);
				if(res.ErrorCode != eResult.Ok)
				{
					if(res.ErrorCode == eResult.Error)
					{
						Thread.Sleep(500);
						comm.FlushPort();
					}
					AddDebugLog(Utilities.Format("{0}, {1}", question, answer), Environment.StackTrace);
					return res;
				}
				
				string[] arrayParams = null;
				if(!Utilities.ParseAnswer(answer, out arrayParams))
				{
					AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
					res.ErrorCode = eResult.Error;
					return res;
				}

				int		size = arrayParams.Length;
				if(arrayParams[0] == "N")
				{
					Model.AlarmHistory.ClearAlarm(0);
					Model.AlarmHistory.ClearAlarm(1);
					Model.AlarmHistory.ClearAlarm(2);
					Model.AlarmHistory.ClearAlarm(3);
					Model.AlarmHistory.ClearAlarm(4);
					Model.AlarmHistory.ClearAlarm(5);
					Model.AlarmHistory.ClearAlarm(6);
					Model.AlarmHistory.ClearAlarm(7);
					Model.AlarmHistory.ClearAlarm(8);
					Model.AlarmHistory.ClearAlarm(9);
					Model.AlarmHistory.ClearAlarm(10);
				}
				else
				{
					ArrayList activeAlarms = new ArrayList();
					for(int i = 0;i < size;i++)
					{
						int val = 0;
						if(MibConvert.ConvertToInt(arrayParams[i], out val))
						{
							// Values outside 1..11 are passed to SetAlarm as they are and never
							// match the clearing loop below.
							Model.AlarmHistory.SetAlarm(val - 1);
							activeAlarms.Add(val - 1);
						}
					}

					// Clearing runs after setting, so an index listed twice is still set only once
					// and is not cleared.
					for(int i = 0;i < 11;i++)
					{
						if(!activeAlarms.Contains(i))
						{
							Model.AlarmHistory.ClearAlarm(i);
						}
					}
				}
			}
			else
			{
				IsPolling = false;
				AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				res.ErrorCode = eResult.Timeout;
				SetLossOfCommunication(true);
			}

			return res;
		}


		/// <summary>
		/// Rebuilds all eleven model mask entries from the reply. An empty list or "N" turns every
		/// entry Off, and unconvertible numbers are logged and skipped. Numbers outside 1..11 land
		/// in maskList but match no index.
		/// </summary>
		public override CmdResult RetrieveAlarmMask()
		{
			CmdResult res = new CmdResult("Retrieve Alarm Mask", eResult.Ok);
			string	answer;
			string	question = "ALARM_MASK;";
			if(comm.SendCmd(question, out answer, true, IsPolling))
			{
				IsPolling = false;
				SetLossOfCommunication(false);

				res = Utilities.CheckAnswer(answer, "ALARM_MASK", res);
				if(res.ErrorCode != eResult.Ok)
				{
					if(res.ErrorCode == eResult.Error)
					{
						Thread.Sleep(500);
						comm.FlushPort();
					}
					AddDebugLog(Utilities.Format("{0}, {1}", question, answer), Environment.StackTrace);
					return res;
				}
				
				string[]	arrayParams = null;
				if(!Utilities.ParseAnswer(answer, out arrayParams))
				{
					AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
					res.ErrorCode = eResult.Error;
					return res;
				}

				int			size	 = arrayParams.Length;
				
				ArrayList maskList = new ArrayList();
				if(arrayParams.Length > 0 && arrayParams[0] != "N")
				{
					for(int i = 0;i < size;++i)
					{
						int val = 0;
						if(MibConvert.ConvertToInt(arrayParams[i], out val))
						{
							maskList.Add(val - 1);
						}
						else
						{
							AddDebugLog(Utilities.Format("Cannot convert Alarm Mask Number ({0})", arrayParams[i]), Environment.StackTrace);
						}
					}
				}
				for(int i = 0;i < 11;i++)
				{
					if(maskList.Contains(i))
					{
						Model.SetAlarmMask(i,  eOnOff.On);
					}
					else
					{
						Model.SetAlarmMask(i,  eOnOff.Off);
					}
				}
			}
			else
			{
				IsPolling = false;
				AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				res.ErrorCode = eResult.Timeout;
				SetLossOfCommunication(true);
			}

			return res;
		}
		
		
		/// <summary>
		/// Builds "ALARM_MASK=" plus the 1-based indices of On entries, separated by commas, or "N"
		/// when none is On. For example, On at 0 and 9 gives "ALARM_MASK=1,10;", and all Off gives
		/// "ALARM_MASK=N;". Entries beyond index 10 are ignored.
		/// </summary>
		public override CmdResult SendAlarmMask(eOnOff[] mask)
		{
			CmdResult res = new CmdResult("Send Alarm Mask", eResult.Ok);

			if(mask == null || mask.Length < 11)
			{
				AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
				res.ErrorCode = eResult.ParamError;
				return res;
			}

			string	answer;
			int		i = 0;

			string	question = "ALARM_MASK=";
			// Stays true until the first On entry is written; it both suppresses the comma before
			// the first number and selects the "N" suffix when it never flips.
			bool	AllOn = true;
			for(i = 0;i < 11;i++)
			{
				if(mask[i] == eOnOff.On)
				{
					if(!AllOn)
						question += ",";
					else
						AllOn = false;
					question += (i + 1).ToString(CultureInfo.InvariantCulture);
				}
				else if(mask[i] != eOnOff.Off)
				{
					AddDebugLog(StrMsg.ParamError, Environment.StackTrace);
					res.ErrorCode = eResult.ParamError;
					return res;
				}
			}
			if(AllOn)
				question += "N";
			question += ";";

			if(comm.SendCmd(question, out answer, true, IsPolling))
			{
				IsPolling = false;
				SetLossOfCommunication(false);

				res = Utilities.CheckAnswer(answer, CYMETRA.StrMsg.Ok, res);
				// The model is updated only after the device acknowledges, so a rejected or
				// timed-out send leaves the previous mask in Model.
				if(res.ErrorCode == eResult.Ok)
				{
					for(i = 0;i < 11;i++)
						Model.SetAlarmMask(i, mask[i]);
				}
				else
				{
					AddDebugLog(Utilities.Format("{0}, {1}", question, answer), Environment.StackTrace);
				}
			}
			else
			{
				IsPolling = false;
				AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				res.ErrorCode = eResult.Timeout;
				SetLossOfCommunication(true);
			}

			return res;
		}

		#endregion

		#region Public Configuration

		/// <summary>
		/// Needs at least three parameters: user tau, real tau and an operating-mode letter (A or
		/// H). An optional fourth holds a signed UTC offset and an optional fifth a PPS correction.
		/// Each unconvertible field is logged and stored as 0 or Unknown.
		/// </summary>
		public override CYMETRA.CmdResult RetrieveConfiguration()
		{
			CYMETRA.CmdResult res = new CYMETRA.CmdResult("Retrieve Configuration", eResult.Ok);
			string	answer;
			string	question = "CONF;";
			if(comm.SendCmd(question, out answer, true, IsPolling))
			{
				IsPolling = false;
				SetLossOfCommunication(false);

				res = Utilities.CheckAnswer(answer, "CONF", res);
				if(res.ErrorCode != eResult.Ok)
				{
					if(res.ErrorCode == eResult.Error)
					{
						Thread.Sleep(500);
						comm.FlushPort();
					}
					AddDebugLog(Utilities.Format("{0}, {1}", question, answer), Environment.StackTrace);
					return res;
				}
				string[]	arrayParams = null;
				if(!Utilities.ParseAnswer(answer, out arrayParams))
				{
					AddDebugLog(StrMsg.SyntaxError, Environment.StackTrace);
					res.ErrorCode = eResult.Error;
					return res;
				}
				if(arrayParams.Length >= 3)
				{
					int val = 0;
					if(!MibConvert.ConvertToInt(arrayParams[0], out val))
					{
						AddDebugLog(Utilities.Format("Cannot convert Tau User ({0})", arrayParams[0]), Environment.StackTrace);
						Model.OCX.SetTauUser(0);
					}
					else
					{
						Model.OCX.SetTauUser(val);
					}
					if(!MibConvert.ConvertToInt(arrayParams[1], out val))
					{
						AddDebugLog(Utilities.Format("Cannot convert Real Tau ({0})", arrayParams[1]), Environment.StackTrace);
						Model.OCX.SetTauReal(0);
					}
					else
					{
						Model.OCX.SetTauReal(val);
					}

					if(arrayParams[2] == "A")
					{
						Model.OCX.SetOperatingModeUser(eOperatingMode.Auto);
					}
					else if(arrayParams[2] == "H")
					{
						Model.OCX.SetOperatingModeUser(eOperatingMode.Holdover);
					}
					else
					{
						AddDebugLog(Utilities.Format("Invalid Operating Mode ({0})", arrayParams[2]), Environment.StackTrace);
						Model.OCX.SetOperatingModeUser(eOperatingMode.Unknown);
					}

					if(arrayParams.Length > 3)
					{
						// The sign is taken only from a leading '+'; any other first character,
						// including an empty field, stores a non-positive offset.
						if(arrayParams[3].Length > 0 && arrayParams[3].Substring(0, 1) == "+")
						{
							Model.GPS.SetUTCOffsetPositive(true);
						}
						else
						{
							Model.GPS.SetUTCOffsetPositive(false);
						}

						// For "+05:30", pos is 3, so the hour text is "05" (5) and the minute text
						// is "30" (30). Without a colon the hour becomes 0 and pos stays -1, so
						// the minute step below parses the whole field.
						int pos = arrayParams[3].IndexOf(":", StringComparison.Ordinal);
						if(pos == -1)
						{
							Model.GPS.SetUTCOffsetHour(0);
						}
						else
						{
							string strVal = arrayParams[3].Substring(1, pos - 1);
							if(!MibConvert.ConvertToInt(strVal, out val))
							{
								AddDebugLog(Utilities.Format("Cannot convert Hour of UTC offset ({0})", strVal), Environment.StackTrace);
								Model.GPS.SetUTCOffsetHour(0);
							}
							else
							{
								Model.GPS.SetUTCOffsetHour(val);
							}

						}
						try
						{
							string strVal = arrayParams[3].Substring(pos + 1, arrayParams[3].Length - (pos + 1));
							if(!MibConvert.ConvertToInt(strVal, out val))
							{
								AddDebugLog(Utilities.Format("Cannot convert Minute of UTC offset ({0})", strVal), Environment.StackTrace);
								Model.GPS.SetUTCOffsetMinute(0);
							}
							else
							{
								Model.GPS.SetUTCOffsetMinute(val);
							}
						} 
						catch(Exception)
						{
							AddDebugLog(Utilities.Format("Cannot convert Minute of UTC offset ({0})", arrayParams[3]), Environment.StackTrace);
							Model.GPS.SetUTCOffsetMinute(0);
						}
					}
					if(arrayParams.Length > 4)
					{
						if(!MibConvert.ConvertToInt(arrayParams[4], out val))
						{
							AddDebugLog(Utilities.Format("Cannot convert PPS correction ({0})", arrayParams[4]), Environment.StackTrace);
							Model.GPS.SetPPSCorrection(0);
						}
						else
						{
							Model.GPS.SetPPSCorrection(val);
						}
					}
				}
				else
				{
					// Fewer than three parameters leaves the model untouched and only logs, so the
					// result still reports Ok.
					AddDebugLog("Invalid number of parameter in response", Environment.StackTrace);
				}
			}
			else
			{
				IsPolling = false;
				AddDebugLog(StrMsg.Timeout, Environment.StackTrace);
				res.ErrorCode = eResult.Timeout;
				SetLossOfCommunication(true);
			}

			return res;
		}

		#endregion

	}
}
