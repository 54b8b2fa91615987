/*
 * Simulates a serial-link module connection for the ICMCom interface without using any port, so
 * code above it can run with no device attached. SendCmd looks at each command string and returns
 * a canned answer. Any command containing '=' is acknowledged with "OK;". Exact query strings map
 * to fixed or generated replies, and the remaining queries are searched for known prefixes whose
 * arguments are parsed and echoed back in the answer. The TYPE; reply depends on the family set in
 * the constructor or by SetModuleFamily, and the INV; reply depends on the static IsCtrlV3 flag,
 * while connection, logging and port members do nothing and report fixed values.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CYMETRA;
using Logical3230BFamily;

namespace Logical3230BFamily
{
    // RS version
    public class CM3230BComStub : ICMCom
    {
        /// <summary>
        /// Null until SetDownload is called; the Download property returns whatever was stored
        /// last.
        /// </summary>
        private ICMDownload download;
        /// <summary>
        /// Selects which TYPE= reply SendCmd returns; set by the constructor and replaced by
        /// SetModuleFamily.
        /// </summary>
        private eModuleFamily family;
        /// <summary>
        /// Static, so every instance shares it: once any stub is built with hardware version 3 or
        /// higher, GetInventory returns the longer inventory string for all of them.
        /// </summary>
        public static bool IsCtrlV3 = false;
		
		public event SpontaneousEventHandler SpontaneousReceived;
    	
    	/// <summary>
    	/// A HardwareVersion of 3 or more turns IsCtrlV3 on; lower values leave the flag as it was,
    	/// so a version 2 stub keeps whatever an earlier instance set.
    	/// </summary>
    	public CM3230BComStub(int HardwareVersion, eModuleFamily family)
    	{
    		if (HardwareVersion >= 3)
    			IsCtrlV3 = true;
    		this.family = family;
    	}

        #region ICMCom Members

        /// <summary>
        /// Reports the serial variant of the connection.
        /// </summary>
        public bool IsRS
        {
            get { return true; }
        }
        
        /// <summary>
        /// Reads as false and ignores any value assigned.
        /// </summary>
        public bool AutoReconnect
        {
            get
            {
                return false;
            }
            set
            {
            }
        }
        
        public void SetIPAddress(System.Net.IPAddress address, int port)
        {
        }
		
		public int MaxNbBytesInBuffer
		{
			get { return 0; }
		}

        /// <summary>
        /// These diagnostic members return null or zero, so callers that read DebugInfoList or
        /// CommHistory must accept null.
        /// </summary>
        public List<CYMETRA.DebugInfo> DebugInfoList
        {
            get { return null;  }
        }

        /// <summary>
        /// Reads as false; assignments are ignored.
        /// </summary>
        public bool FixedBaudRate
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

		public bool BinarySpontaneous { get { return false; } set { } }
		public int BinarySpontaneousSize { get { return 0; } set { } }
		
		public CommEventArgs[] CommHistory { get { return null; } }
		public UInt64 CommHistoryLastId { get { return 0; } }

		/// <summary>
		/// Reports offline even though IsPortOpen and OpenConnection report success, so callers
		/// that branch on IsOffline take the offline path.
		/// </summary>
		public bool IsOffline()
		{
			return true;
		}

        public void InitializeLogFile(bool enable, CYMETRA.IPreferences prefs)
        {}

        public void LogToFile(bool enable)
        {}

        /// <summary>
        /// The polling flag is dropped, so both overloads give the same answer.
        /// </summary>
        public bool SendCmd(string toSend, out string answer, bool waitAnswer, bool isPolling)
        {
            return SendCmd(toSend, out answer, waitAnswer);
        }

        /// <summary>
        /// Returns true for every input, including unknown commands, so this method never signals
        /// failure through its return value and the reply text carries the result.
        /// </summary>
        public bool SendCmd(string toSend, out string answer, bool waitAnswer)
        {           
            // Any string with '=' is treated as a write and acknowledged before the switch, so set
            // forms such as "OUTPUT_TYPE(1,2)=3;" never reach the prefix parsing below.
            if (toSend.IndexOf("=") != -1)
            {
                answer = "OK;";
                return true;
            }

            switch (toSend)
            {
                // Families not listed here fall back to the 3230B reply; for example, Family5585
                // gives "TYPE=5585,BASE;\r\n".
                case "TYPE;":
                    if (family == eModuleFamily.Family3230B)
                        answer = "TYPE=3230B,BASE;\r\n";
                    else if (family == eModuleFamily.Family5585)
                        answer = "TYPE=5585,BASE;\r\n";
                    else if (family == eModuleFamily.Family3235B)
                        answer = "TYPE=3235B,BASE;\r\n";
                    else if (family == eModuleFamily.Family3030B)
                        answer = "TYPE=3030B,BASE;\r\n";
                    else
                        answer = "TYPE=3230B,BASE;\r\n";
                    break;

                case "FUNC;":
                    answer = "FUNC=DWNLD;";
                    break;

                case "ALARM0;":
                    answer = "ALARM=1,6,9;";
                    break;

                // Unlike ALARM0;, this reply is drawn at random on each call; see GetAlarms.
                case "ALARM;":
                    answer = GetAlarms();
                    break;

                case "ALARM_MASK;":
                    answer = "ALARM_MASK=N;";
                    break;
                    
                case "INV;":
                    answer = GetInventory();
                    break;
                    
                case "EXP_STATUS;":
                    answer = "EXP_STATUS=OK,AL;";
                    break;

                case "STATUS;":
                    answer = "STATUS=3,3,3,OK,OK,LOCKED;";
                    break;

                case "OUTPUT_STATE;":
                    answer = GetOutputState();
                    break;

                case "BATTERY_STATE;":
                    answer = "BATTERY_STATE=NO_BATT,DC";
                    break;

                case "OUTPUT_FREQ;":
                    answer = "OUTPUT_FREQ=00CCCCCCCCCC;";
                    break;

                case "SSM_MODE;":
                    answer = "SSM_MODE=ON,PRC;";
                    break;

                case "PPS_INPUT;":
                    answer = "PPS_INPUT=POS;";
                    break;

                case "ACCURACY;":
                    answer = "ACCURACY=0;";
                    break;

                case "BATTERY_INFO;":
                    answer = "BATTERY_INFO=14000,0;";
                    break;

                case "STATE_MACHINE;":
                    answer = "STATE=LOCKED,NO;";
                    break;

                // The exact matches here run before the prefix searches in default, so
                // "PSU_ADM_STATE(1);" and "PSU_ADM_STATE(2);" get these replies instead of
                // reaching the ADM_STATE( branch, which would also find them.
                case "MONITOR(-1);":
                    answer = "MONITOR(-1)=0;";
                    break;
                case "PSU_ADM_STATE(1);":
                    answer = "PSU_ADM_STATE(1)=1;";
                    break;
                case "PSU_ADM_STATE(2);":
                    answer = "PSU_ADM_STATE(2)=1;";
                    break;
                case "PSU_STATE;":
                    answer = "PSU_STATE=OK,OK;";
                    break;
                default:
                    // Queries not matched exactly are checked against prefixes in a fixed order;
                    // the first prefix found builds the answer and returns, and anything left gets
                    // an empty answer.
                    int idx;
                    int output;
                    int card;
                    int type;
                    string str;
                    int input;

                    idx = toSend.IndexOf("OUTPUT_TYPE(");
                    if (idx != -1)
                    {
                        int idx2 = toSend.IndexOf(")");
                        // The text between the prefix and the first ')' is the argument list: for
                        // "OUTPUT_TYPE(2,3);" idx is 0 and idx2 is 15, so Substring(12, 3) yields
                        // "2,3". A missing token or a non-numeric one makes the indexing or
                        // Convert.ToInt32 throw to the caller.
                        toSend = toSend.Substring(idx + 12, idx2 - idx - 12);
                        string[] tokens = toSend.Split(',');
                        card = Convert.ToInt32(tokens[0]);
                        type = Convert.ToInt32(tokens[1]);
                        // The second argument is echoed as a type code: 1 to 4 map to named
                        // signals, and every other value, including 0, maps to 10MHZ, so type 3
                        // yields "OUTPUT_TYPE(2,3)=2048KHZ;".
                        switch (type)
                        {
                            case 1:
                                str = "E1";
                                break;
                            case 2:
                                str = "T1";
                                break;
                            case 3:
                                str = "2048KHZ";
                                break;
                            case 4:
                                str = "PPS";
                                break;
                            default:
                                str = "10MHZ";
                                break;
                        }
                        answer = string.Format("OUTPUT_TYPE({0},{1})={2};", card, type, str);
                        return true;
                    }

                    idx = toSend.IndexOf("OUTPUT_SQ(");
                    if (idx != -1)
                    {
                        int idx2 = toSend.IndexOf(")");
                        // 10 is the length of "OUTPUT_SQ("; the same offset serves OUTPUT_E1(,
                        // OUTPUT_T1( and ADM_STATE(, while PPS_OUTPUT( uses 11.
                        toSend = toSend.Substring(idx + 10, idx2 - idx - 10);
                        string[] tokens = toSend.Split(',');
                        card = Convert.ToInt32(tokens[0]);
                        output = Convert.ToInt32(tokens[1]);
                        answer = string.Format("OUTPUT_SQ({0},{1})=OFF;", card, output);
                        return true;
                    }

                    idx = toSend.IndexOf("OUTPUT_E1(");
                    if (idx != -1)
                    {
                        int idx2 = toSend.IndexOf(")");
                        toSend = toSend.Substring(idx + 10, idx2 - idx - 10);
                        string[] tokens = toSend.Split(',');
                        card = Convert.ToInt32(tokens[0]);
                        output = Convert.ToInt32(tokens[1]);
                        answer = string.Format("OUTPUT_E1({0},{1})=AMI,CRC_ON,CCS,AIS_ON,OFF,OFF,OFF,OFF,OFF,10;", card, output);
                        return true;
                    }

                    idx = toSend.IndexOf("OUTPUT_T1(");
                    if (idx != -1)
                    {
                        int idx2 = toSend.IndexOf(")");
                        toSend = toSend.Substring(idx + 10, idx2 - idx - 10);
                        string[] tokens = toSend.Split(',');
                        card = Convert.ToInt32(tokens[0]);
                        output = Convert.ToInt32(tokens[1]);
                        answer = string.Format("OUTPUT_T1({0},{1})=AMI,D4,AIS_ON,20;", card, output);
                        return true;
                    }
                    
                    idx = toSend.IndexOf("PPS_OUTPUT(");
                    if (idx != -1)
                    {
                        int idx2 = toSend.IndexOf(")");
                        toSend = toSend.Substring(idx + 11, idx2 - idx - 11);
                        string[] tokens = toSend.Split(',');
                        card = Convert.ToInt32(tokens[0]);
                        output = Convert.ToInt32(tokens[1]);
                        // Width 10, delay 5 and polarity POS are fixed; only card and output are
                        // echoed.
                        answer = string.Format("PPS_OUTPUT({0},{1})={2},{3},{4};", card, output, 10, 5, "POS");
                        return true;
                    }
                    
                    idx = toSend.IndexOf("ADM_STATE(");
                    if (idx != -1)
                    {
                        int idx2 = toSend.IndexOf(")");
                        toSend = toSend.Substring(idx + 10, idx2 - idx - 10);
                        // ADM_STATE takes a single input number, so the whole argument is
                        // converted without splitting; "ADM_STATE(4);" yields "ADM_STATE(4)=1;".
                        input = Convert.ToInt32(toSend);
                        answer = string.Format("ADM_STATE({0})=1;", input);
                        return true;
                    }
                    
                    // Restart and PPS sync queries are acknowledged and have no effect on the
                    // stub's state.
                    idx = toSend.IndexOf("RESTART(W);");
                    if (idx != -1)
                    {
                        answer = "OK;";
                        return true;
                    }

                    idx = toSend.IndexOf("SYNC_PPS(");
                    if (idx != -1)
                    {
                        answer = "OK;";
                        return true;
                    }

                    idx = toSend.IndexOf("READ_FLASH(");
                    if (idx != -1)
                    {
                        // The reply echoes the command up to its first ';', then 256 "00" pairs
                        // (512 zero characters) and a closing ';'; for "READ_FLASH(0);" the answer
                        // begins "READ_FLASH(0)=00".
                        int idx2 = toSend.IndexOf(";");
                        answer = String.Format("{0}=", toSend.Substring(0, idx2));
                        for (var i = 0; i < 256; ++i)
                        {
                            answer += "00";
                        }
                        answer += ";";
                        return true;
                    }

                    // Unrecognised queries still succeed, with an empty answer.
                    answer = string.Empty;
                    return true;
            }
            
            return true;
        }

        /// <summary>
        /// rand.Next(1, 500) yields 1 to 499. The ranges 1–49, 50–99 and 100–149 (49, 50 and 50
        /// values) each give one alarm list, and 150–499 (350 values) give "ALARM=N;", which is
        /// about 70 percent of calls.
        /// </summary>
        private string GetAlarms()
        {
            string ret = string.Empty;
            Random rand = new Random();
            int a = rand.Next(1, 500);
            if (1 <= a && a < 50)
            {
                ret = "ALARM=1,9;";
            }
            else if (50 <= a && a < 100)
            {
                ret = "ALARM=9;";
            }
            else if (100 <= a && a < 150)
            {
                ret = "ALARM=1;";
            }
            else
            {
                ret = "ALARM=N;";
            }
            return ret;
        }

        /// <summary>
        /// Builds a six-entry reply spread over several lines, each ending in \r\n; the first line
        /// carries the count 6, and the last entry closes with ';'.
        /// </summary>
        private string GetOutputState()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("OUTPUT_STATE=6,\r\n");
            sb.Append("1,10M_S,OK,\r\n");
            sb.Append("2,5M_S,OK,\r\n");
            sb.Append("3,100K_T,OK,\r\n");
            sb.Append("4,1PPS,OK,\r\n");
            sb.Append("5,5M_T,OK,\r\n");
            sb.Append("6,DDS,OK;\r\n");
            return sb.ToString();
        }

        /// <summary>
        /// The first variant has one more comma-separated field than the second; which one is
        /// returned depends only on IsCtrlV3.
        /// </summary>
        private string GetInventory()
        {
            StringBuilder sb = new StringBuilder();

            if (IsCtrlV3)
                sb.Append("INV=TORVALIX-3230B,A016745,11111,1,A0Beta01,1.09,09122011,8788,3.01,A016282,702-035,1.01,3,1.00;\r\n");
            else
            	sb.Append("INV=TORVALIX-3230B,A016745,11111,1,A0Beta01,1.09,09122011,8788,2.05,A016282,702-035,1.01,1;\r\n");
            
            return sb.ToString();
        }

        public bool SendCmd(string toSend, out string[] answers, int nbAnswers, bool isPolling)
        {
            return SendCmd(toSend, out answers, nbAnswers);
        }

        /// <summary>
        /// Every multi-answer request gets a one-element array holding an empty string and a result
        /// of true, whatever nbAnswers asks for.
        /// </summary>
        public bool SendCmd(string toSend,out string[] answers, int nbAnswers)
        {
            answers = new string[1] { string.Empty };
            return true;
        }
  
        /// <summary>
        /// Connection calls succeed without opening anything, which matches IsPortOpen reporting
        /// true.
        /// </summary>
        public bool OpenConnection()
        {
            return true;
        }
		
		public bool OpenConnectionWithoutSync()
		{
			return true;
		}
		
        public void CloseConnection()
        {
        }

 		public void FlushPort() {}
 		
        public void SetCmdTimeout(int timeout) {}

        public void ResetCmdTimeout() {}


        public void SetComPort(string Port,
                               int Baud,
                               int DataBits,
                               System.IO.Ports.Parity parity)
        {}

        public void SetComPort(string Port,
                               int Baud,
                               int DataBits,
                               System.IO.Ports.Parity parity,
                               System.IO.Ports.StopBits stopBits)
        {}

        /// <summary>
        /// Fixed name; SetComPort calls do not change it.
        /// </summary>
        public string ComPort
        {
            get { return "COM1"; }
        }

        /// <summary>
        /// Handlers are not stored, so this stub delivers no spontaneous messages through them.
        /// </summary>
        public void AddSpontaneousEventHandler(SpontaneousEventHandler handler)
        {}

        public void RemoveSpontaneousEventHandler(SpontaneousEventHandler handler)
        {}
        
        public void SetIsDownloading(bool IsDownloading) { }

        public bool IsPortOpen()
        {
            return true;
        }

        public ICMDownload Download
        {
            get
            {
                return download;
            }
        }

        /// <summary>
        /// Stores the reference for the Download property; passing null clears it.
        /// </summary>
        public void SetDownload(ICMDownload download)
        {
            this.download = download;
        }

        #endregion

        #region ICMCom Members


        /// <summary>
        /// Writes are accepted and discarded.
        /// </summary>
        public bool Write(string msg)
        {
            return true;
        }

        public bool Write(byte[] buffer, int offset, int count)
        {
            return true;
        }

        #endregion
        #region ICMCom Members

        /// <summary>
        /// Changes the family used for later TYPE; replies; for example, switching to Family3235B
        /// makes TYPE; return "TYPE=3235B,BASE;\r\n".
        /// </summary>
        public void SetModuleFamily(eModuleFamily moduleFamily)
        {
            family = moduleFamily;
        }

        #endregion
    }
}
