/*
 * Answers text commands locally instead of talking to a device. Every SendCmd call returns true. A
 * command containing '=' updates one of four pieces of in-memory SSM state and is acknowledged
 * with OK;. Any other command is matched exactly against a fixed table of replies, and a few of
 * those replies are built from that state, so a value set through a command reads back through the
 * matching query on the same instance. The connection, port, timeout, logging and event members
 * keep no state: they report the port as open and the module as offline.
 */
using CYMETRA;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Net;
using System.Text;

namespace Logical5230Family
{
    /// <summary>
    /// Communication stub answering commands with fixed sample data
    /// </summary>
    public class CM5230ComStub : ICMCom
    {
        #region FIELDS

        /// <summary>
        /// SSM mode reported by the SSM_MODE; query. It starts at OFF and changes only through
        /// commands that contain SSM_MODE and '='.
        /// </summary>
        private eSSMMode m_SsmMode;
        /// <summary>
        /// Forced quality for each input, indexed by input number minus one: input 1 is element 0
        /// and input 2 is element 1. The array has two entries, so only inputs 1 and 2 can be
        /// addressed.
        /// </summary>
        private eQuality[] m_InputQuality;
        /// <summary>
        /// Output forced quality. It starts at SSUB, which GetOutputForcedQuality reports as SSU_B
        /// until an SSM_OFQL command replaces it.
        /// </summary>
        private eQuality m_OutputQuality;
        /// <summary>
        /// Stays null until SetDownload is called, so the Download property returns null before
        /// that.
        /// </summary>
        private ICMDownload m_Download;

        #endregion

        #region EVENTS

        /// <summary>
        /// AddSpontaneousEventHandler and RemoveSpontaneousEventHandler leave this event untouched,
        /// and nothing in this class raises it, so subscribers receive no spontaneous messages from
        /// here.
        /// </summary>
        public event SpontaneousEventHandler SpontaneousReceived;

        #endregion

        #region CONSTRUCTOR

        /// <summary>
        /// Constructor
        /// </summary>
        public CM5230ComStub()
        {
            // SSM
            m_SsmMode = eSSMMode.OFF;

            // Input forced quality
            m_InputQuality = new eQuality[2];
            // Starting values. Before any set, SSM_IFQL(1); yields SSM_IFQL(1)=PRC; and
            // SSM_IFQL(2); yields SSM_IFQL(2)=SSU_A;.
            m_InputQuality[0] = eQuality.PRC;
            m_InputQuality[1] = eQuality.SSUA;

            // Output forced quality
            m_OutputQuality = eQuality.SSUB;
        }

        #endregion

        #region ICMCom Membres

        /// <summary>
        /// Returns if it is RS communication
        /// </summary>
        public bool IsRS { get { return true; } }

        /// <summary>
        /// Automatic reconnect
        /// </summary>
        public bool AutoReconnect
        {
            get
            {
                // Always false. The setter below discards its value, so reconnecting cannot be
                // switched on through this class.
                return false;
            }
            set
            {
            }
        }
        /// <summary>
        /// Set the IP Address
        /// </summary>
        public void SetIPAddress(IPAddress address, int port)
        { }

        /// <summary>
        /// Maximum number of bytes in buffer
        /// </summary>
        public int MaxNbBytesInBuffer
        {
            get 
            {
                // Always zero, whatever has been sent or written.
                return 0;
            }
        }

        public List<DebugInfo> DebugInfoList
        {
            // Returns null rather than an empty list, so callers must check for null before they
            // iterate. CommHistory below behaves the same way.
            get { return null; }
        }

        /// <summary>
        /// True if baud rate is fixed
        /// </summary>
        public bool FixedBaudRate
        {
            get
            {
                return false;
            }
            set { }
        }

        public bool BinarySpontaneous
        {
            get { return false; }
            set { }
        }
        /// <summary>
        /// Size for the binary spontaneous
        /// </summary>
        public int BinarySpontaneousSize
        {
            // Zero, and the setter ignores its value, so a size that is set is never read back.
            get { return 0; }
            set { }
        }

        /// <summary>
        /// Communication history
        /// </summary>
        public CommEventArgs[] CommHistory
        { get { return null; } }

        /// <summary>
        /// Zero, matching the null CommHistory, so no history entry id is ever advanced.
        /// </summary>
        public ulong CommHistoryLastId
        { get { return 0; } }

        /// <summary>
        /// Module is offline
        /// </summary>
        /// <returns>True</returns>
        public bool IsOffline()
        {
            // Reports offline even though OpenConnection and IsPortOpen report success, so callers
            // that branch on this value take the offline path.
            return true;
        }

        /// <summary>
        /// Initialization of the log file param
        /// </summary>
        public void InitializeLogFile(Boolean enable, IPreferences prefs)
        { }

        /// <summary>
        /// Loger in the file or not
        /// </summary>
        public void LogToFile(Boolean enable)
        { }

        /// <summary>
        /// Send a command
        /// </summary>
        /// <param name="toSend">Command</param>
        /// <param name="answer">Answer</param>
        /// <param name="waitAnswer">True if we wait the answer</param>
        /// <param name="isPolling">if true then it's a polling command</param>
        /// <returns>True</returns>
        public bool SendCmd(string toSend, out string answer, bool waitAnswer, bool isPolling)
        {
            // isPolling is dropped. Polling and ordinary commands get identical answers from the
            // three-argument overload.
            return SendCmd(toSend, out answer, waitAnswer);
        }
        /// <summary>
        /// Send a command
        /// </summary>
        /// <param name="toSend">Command</param>
        /// <param name="answer">Answer</param>
        /// <param name="waitAnswer">True if we wait the answer</param>
        /// <returns>True</returns>
        public bool SendCmd(string toSend, out string answer, bool waitAnswer)
        {
            // Set
            if (toSend.IndexOf("=") != -1)
            {
                // Ssm Mode
                if (toSend.IndexOf("SSM_MODE") != -1)
                    SetSSMMode(toSend);
                // Input forced quality
                else if (toSend.IndexOf("SSM_IFQL(1)") != -1)
                    SetInputForcedQuality(1, toSend);
                else if (toSend.IndexOf("SSM_IFQL(2)") != -1)
                    SetInputForcedQuality(2, toSend);
                // Output forced quality
                else if (toSend.IndexOf("SSM_OFQL") != -1)
                    SetOutputForcedQuality(toSend);
                // Every command containing '=' is acknowledged with OK; and true, even when none
                // of the four keys matched and no state changed. The keys do not overlap. For
                // example, SSM_IFQL(1)=SEC; contains SSM_IFQL(1) but neither SSM_MODE nor
                // SSM_OFQL, so only one setter runs.
                answer = "OK;";
                return true;
            }
            // A query must match a case label exactly, including case and the trailing semicolon.
            // For example, type; or TYPE without ';' falls to the default case. waitAnswer has no
            // effect on the reply.
            switch (toSend)
            {
                // Each case copies one literal, so these replies never change between calls and do
                // not depend on any state set through '=' commands.
                case "TYPE;":
                    answer = "TYPE=5210,BASE;";
                    break;
                case "FUNC;":
                    answer = "FUNC=NTP,SSM;";
                    break;
                case "ALARM;":
                    answer = "ALARM=1,6,8,9;";
                    break;
                case "ALARM_MASK;":
                    answer = "ALARM_MASK=N;";
                    break;
                case "INV;":
                    answer = "INV=1,2,3,4,5,6,7,8,9,10,11;";
                    break;
                // This query, INFO_VIS_SAT;, INFO_TRACK_SAT; and OUTPUT_STATE; are built by
                // helpers that append Environment.NewLine after every line. Their answers
                // therefore span several lines and end with a line break, unlike the single-line
                // literals.
                case "INFO_GPS_POS;":
                    answer = GetInfoGPSPos();
                    break;
                case "INFO_VIS_SAT;":
                    answer = GetInfoVisSat();
                    break;
                case "INFO_TRACK_SAT;":
                    answer = GetInfoTrackSat();
                    break;
                case "MASK_ANGLE;":
                    answer = "MASK_ANGLE=15;";
                    break;
                case "ADM_STATE(1);":
                    answer = "ADM_STATE(1)=1;";
                    break;
                case "ADM_STATE(2);":
                    answer = "ADM_STATE(2)=1;";
                    break;
                case "GNSS_MODE;":
                    answer = "GNSS_MODE=GPGLSB;";
                    break;
                case "PRIORITIES;":
                    answer = "PRIORITIES=1,2;";
                    break;
                case "STATUS;":
                    answer = "STATUS=3,O,O,T,E1,7,U;";
                    break;
                case "CONF;":
                    answer = "CONF=2000,2000,A,+00:00,0";
                    break;
                case "ANTENNA;":
                    answer = "ANTENNA=OK;";
                    break;
                case "INPUT(2);":
                    answer = "INPUT(2)=E1,A;";
                    break;
                case "WTR;":
                    answer = "WTR=250,0,0;";
                    break;
                case "OUTPUT_STATE;":
                    answer = GetOutputState();
                    break;
                case "OUTPUT_CODE(1);":
                    answer = "OUTPUT_CODE(1)=H,CAS,NONE,0;";
                    break;
                case "HBSQ;":
                    answer = "HBSQ=7200,0;";
                    break;
                case "IP_ADDRESS;":
                    answer = "IP_ADDRESS=203.0.113.10;";
                    break;
                case "IP_NETMASK;":
                    answer = "IP_NETMASK=255.255.254.0;";
                    break;
                case "IP_GATEWAY;":
                    answer = "IP_GATEWAY=127.128.3.4;";
                    break;
                case "DHCP_MODE;":
                    answer = "DHCP_MODE=ENABLE;";
                    break;
                case "DHCP_ID;":
                    answer = "DHCP_ID=TOTO;";
                    break;
                case "ETHER_MODE;":
                    answer = "ETHER_MODE=AUTO;";
                    break;
                case "ETHER_SPEED;":
                    answer = "ETHER_SPEED=10;";
                    break;
                case "ETHER_DUPLEX;":
                    answer = "ETHER_DUPLEX=FULL;";
                    break;
                case "NTP_KEY;":
                    answer = "NTP_KEY=\"Key1\",\"Key2\",\"Key3\",\"Key4\",\"Key5\",\"Key6\",\"Key7\",\"Key8\";";
                    break;
                // These four queries read the state kept by the setters. For example,
                // SSM_OFQL=DNU; followed by SSM_OFQL; returns SSM_OFQL=DNU;.
                case "SSM_MODE;":
                    answer = GetSSMMode();
                    break;
                case "SSM_IFQL(1);":
                    answer = GetInputForcedQuality(1);
                    break;
                case "SSM_IFQL(2);":
                    answer = GetInputForcedQuality(2);
                    break;
                case "SSM_OFQL;":
                    answer = GetOutputForcedQuality();
                    break;
                // The non-forced qualities are fixed literals, so they stay PRC whatever forced
                // qualities have been set.
                case "SSM_IQL(1);":
                    answer = "SSM_IQL(1)=PRC;";
                    break;
                case "SSM_IQL(2);":
                    answer = "SSM_IQL(2)=PRC;";
                    break;
                case "SSM_OQL;":
                    answer = "SSM_OQL=PRC;";
                    break;
                case "SSM_IN(2);":
                    answer = "SSM_IN(2)=SA4;";
                    break;
                case "SSM_OUT;":
                    answer = "SSM_OUT=ON,OFF,SSM,ON,OFF;";
                    break;
                case "UNK_MAP;":
                    answer = "UNK_MAP=SSU_A;";
                    break;
                case "HOLDOVER_QL;":
                    answer = "HOLDOVER_QL=SEC;";
                    break;
                case "INPUT_CODE(2);":
                    answer = "INPUT_CODE(2)=CAS,CRC;";
                    break;
                default:
                    // An unknown query gets an empty answer but the method still returns true, so
                    // callers must test the answer text, not the return value, to detect it.
                    answer = String.Empty;
                    break;
            }
            return true;
        }
        /// <summary>
        /// Get the output forced quality
        /// </summary>
        /// <returns>String</returns>
        private String GetOutputForcedQuality()
        {
            String strQuality;
            // Converts the enum to the same spelling the set command accepts, so values
            // round-trip. For example, SSUA becomes SSU_A. Any value not listed, including NA,
            // becomes NA.
            switch (m_OutputQuality)
            {
                case eQuality.PRC: strQuality = "PRC"; break;
                case eQuality.SSUA: strQuality = "SSU_A"; break;
                case eQuality.SSUB: strQuality = "SSU_B"; break;
                case eQuality.SEC: strQuality = "SEC"; break;
                case eQuality.DNU: strQuality = "DNU"; break;
                case eQuality.NONE: strQuality = "NONE"; break;
                default: strQuality = "NA"; break;
            }

            return String.Format("SSM_OFQL={0};", strQuality);
        }
        /// <summary>
        /// Set the output forced quality
        /// </summary>
        /// <param name="cmd">Command</param>
        private void SetOutputForcedQuality(String cmd)
        {
            // Splitting on both '=' and ';' puts the value at index 1. For example,
            // SSM_OFQL=SSU_B; gives SSM_OFQL, SSU_B and an empty tail. Index 1 always exists
            // because SendCmd calls this only for commands containing '='. If '=' is the last
            // character, the value is empty and is stored as NA.
            String[] splitCmd = cmd.Split(new char[] { '=', ';' });
            // Matching is exact and case-sensitive. ssu_b, or any word not listed, stores NA,
            // which the getter then reports as NA.
            if (splitCmd[1] == "PRC") m_OutputQuality = eQuality.PRC;
            else if (splitCmd[1] == "SSU_A") m_OutputQuality = eQuality.SSUA;
            else if (splitCmd[1] == "SSU_B") m_OutputQuality = eQuality.SSUB;
            else if (splitCmd[1] == "SEC") m_OutputQuality = eQuality.SEC;
            else if (splitCmd[1] == "DNU") m_OutputQuality = eQuality.DNU;
            else if (splitCmd[1] == "NONE") m_OutputQuality = eQuality.NONE;
            else m_OutputQuality = eQuality.NA;
        }

        /// <summary>
        /// Get the input forced quality
        /// </summary>
        /// <param name="input">Input Number</param>
        /// <returns>String</returns>
        private String GetInputForcedQuality(int input)
        {
            String strQuality;
            // input is 1-based and must be 1 or 2. SendCmd passes only those two values, which map
            // to elements 0 and 1.
            switch (m_InputQuality[input - 1])
            {
                case eQuality.PRC: strQuality = "PRC"; break;
                case eQuality.SSUA: strQuality = "SSU_A"; break;
                case eQuality.SSUB: strQuality = "SSU_B"; break;
                case eQuality.SEC: strQuality = "SEC"; break;
                case eQuality.DNU: strQuality = "DNU"; break;
                case eQuality.NONE: strQuality = "NONE"; break;
                default: strQuality = "NA"; break;
            }

            // Example: input 2 holding SSUA gives SSM_IFQL(2)=SSU_A;.
            return String.Format("SSM_IFQL({0})={1};", input, strQuality);
        }

        /// <summary>
        /// Set the input forced quality
        /// </summary>
        /// <param name="input">Input Number</param>
        /// <param name="cmd">Command</param>
        private void SetInputForcedQuality(int input, String cmd)
        {
            // Splits the command the same way as SetOutputForcedQuality, and the same value
            // spellings map to the same enum values. The result is stored in the element for this
            // input only, so the other input keeps its quality.
            String[] splitCmd = cmd.Split(new char[] { '=', ';' });
            if (splitCmd[1] == "PRC") m_InputQuality[input - 1] = eQuality.PRC;
            else if (splitCmd[1] == "SSU_A") m_InputQuality[input - 1] = eQuality.SSUA;
            else if (splitCmd[1] == "SSU_B") m_InputQuality[input - 1] = eQuality.SSUB;
            else if (splitCmd[1] == "SEC") m_InputQuality[input - 1] = eQuality.SEC;
            else if (splitCmd[1] == "DNU") m_InputQuality[input - 1] = eQuality.DNU;
            else if (splitCmd[1] == "NONE") m_InputQuality[input - 1] = eQuality.NONE;
            else m_InputQuality[input - 1] = eQuality.NA;
        }

        /// <summary>
        /// Get the SSM mode
        /// </summary>
        /// <returns>String</returns>
        private String GetSSMMode()
        {
            // Only ON is reported as ON. Every other mode value reads as OFF.
            if (m_SsmMode == eSSMMode.ON)
                return "SSM_MODE=ON;";
            else
                return "SSM_MODE=OFF;";
        }

        /// <summary>
        /// Set the SSM mode
        /// </summary>
        private void SetSSMMode(String cmd)
        {
            String[] splitCmd = cmd.Split(new char[] { '=', ';' });
            // Only the exact text ON switches SSM on. OFF, on, or an empty value after '=' all set
            // the mode to OFF.
            if (splitCmd[1] == "ON")
                m_SsmMode = eSSMMode.ON;
            else
                m_SsmMode = eSSMMode.OFF;
        }

        /// <summary>
        /// Get the output state
        /// </summary>
        /// <returns>String</returns>
        private String GetOutputState()
        {
            StringBuilder builder = new StringBuilder();
            // The header value 10 equals the number of output lines that follow. Each line ends
            // with a comma except the last, which closes the reply with ';'.
            builder.Append("OUTPUT_STATE=10,");
            builder.Append(Environment.NewLine);
            builder.Append("1,10M_S,OK,");
            builder.Append(Environment.NewLine);
            builder.Append("2,10M_S,OK,");
            builder.Append(Environment.NewLine);
            builder.Append("3,10M_S,OK,");
            builder.Append(Environment.NewLine);
            builder.Append("4,10M_S,OK,");
            builder.Append(Environment.NewLine);
            builder.Append("5,10M_S,OK,");
            builder.Append(Environment.NewLine);
            builder.Append("6,10M_S,OK,");
            builder.Append(Environment.NewLine);
            builder.Append("7,10M_S,OK,");
            builder.Append(Environment.NewLine);
            builder.Append("8,E1,OK,");
            builder.Append(Environment.NewLine);
            builder.Append("9,10M_S,OK,");
            builder.Append(Environment.NewLine);
            builder.Append("10,1PPS,OK;");
            builder.Append(Environment.NewLine);
            // A line break is appended after the closing ';', so ';' is not the last character of
            // the returned string.
            return builder.ToString();
        }

        /// <summary>
        /// Get the info GPSPostiton
        /// </summary>
        /// <returns>String</returns>
        private String GetInfoGPSPos()
        {
            StringBuilder builder = new StringBuilder();
            // A single fixed position line. It gets a trailing line break like the other built
            // replies.
            builder.Append("INFO_GPS=46:59:5258:N,006:54:9106:E,463,06.08.2012,07:46:27;");
            builder.Append(Environment.NewLine);
            return builder.ToString();
        }

        /// <summary>
        /// Get the info INFO_VIS_SAT
        /// </summary>
        /// <returns>String</returns>
        private String GetInfoVisSat()
        {
            StringBuilder builder = new StringBuilder();
            // The header value 19 equals the number of rows that follow. Each row starts with its
            // 1-based row number, and only the last row ends with ';'.
            builder.Append("INFO_VIS_SAT=19,");
            builder.Append(Environment.NewLine);
            builder.Append("1,9,46,282,44,2,");
            builder.Append(Environment.NewLine);
            builder.Append("2,12,12,216,45,2,");
            builder.Append(Environment.NewLine);
            builder.Append("3,15,78,257,47,2,");
            builder.Append(Environment.NewLine);
            builder.Append("4,17,31,101,45,2,");
            builder.Append(Environment.NewLine);
            builder.Append("5,18,28,296,32,2,");
            builder.Append(Environment.NewLine);
            builder.Append("6,26,52,137,48,2,");
            builder.Append(Environment.NewLine);
            builder.Append("7,27,63,294,45,2,");
            builder.Append(Environment.NewLine);
            builder.Append("8,28,40,51,48,2,");
            builder.Append(Environment.NewLine);
            builder.Append("9,39,18,190,43,2,");
            builder.Append(Environment.NewLine);
            builder.Append("10,40,51,238,44,2,");
            builder.Append(Environment.NewLine);
            builder.Append("11,41,36,316,41,2,");
            builder.Append(Environment.NewLine);
            builder.Append("12,49,34,56,46,2,");
            builder.Append(Environment.NewLine);
            builder.Append("13,50,67,333,46,2,");
            builder.Append(Environment.NewLine);
            builder.Append("14,51,28,271,40,2,");
            builder.Append(Environment.NewLine);
            builder.Append("15,59,29,69,46,2,");
            builder.Append(Environment.NewLine);
            builder.Append("16,60,15,124,42,2,");
            builder.Append(Environment.NewLine);
            builder.Append("17,120,32,209,0,2,");
            builder.Append(Environment.NewLine);
            builder.Append("18,124,34,160,0,2,");
            builder.Append(Environment.NewLine);
            builder.Append("19,126,33,155,0,2;");
            builder.Append(Environment.NewLine);
            return builder.ToString();
        }

        /// <summary>
        /// Get the info INFO_TRACK_SAT
        /// </summary>
        /// <returns>String</returns>
        private String GetInfoTrackSat()
        {
            StringBuilder builder = new StringBuilder();
            // The header value 16 equals the number of rows that follow. The second field of each
            // row repeats the second field of the first 16 INFO_VIS_SAT rows, in the same order.
            builder.Append("INFO_TRACK_SAT=16,");
            builder.Append(Environment.NewLine);
            builder.Append("1,9,");
            builder.Append(Environment.NewLine);
            builder.Append("2,12,");
            builder.Append(Environment.NewLine);
            builder.Append("3,15,");
            builder.Append(Environment.NewLine);
            builder.Append("4,17,");
            builder.Append(Environment.NewLine);
            builder.Append("5,18,");
            builder.Append(Environment.NewLine);
            builder.Append("6,26,");
            builder.Append(Environment.NewLine);
            builder.Append("7,27,");
            builder.Append(Environment.NewLine);
            builder.Append("8,28,");
            builder.Append(Environment.NewLine);
            builder.Append("9,39,");
            builder.Append(Environment.NewLine);
            builder.Append("10,40,");
            builder.Append(Environment.NewLine);
            builder.Append("11,41,");
            builder.Append(Environment.NewLine);
            builder.Append("12,49,");
            builder.Append(Environment.NewLine);
            builder.Append("13,50,");
            builder.Append(Environment.NewLine);
            builder.Append("14,51,");
            builder.Append(Environment.NewLine);
            builder.Append("15,59,");
            builder.Append(Environment.NewLine);
            builder.Append("16,60;");
            builder.Append(Environment.NewLine);
            return builder.ToString();
        }

        /// <summary>
        /// Send a command
        /// </summary>
        /// <param name="toSend">Command</param>
        /// <param name="answers">Answers</param>
        /// <param name="nbAnswers">Number of answers</param>
        /// <returns>True</returns>
        public bool SendCmd(string toSend, out string[] answers, int nbAnswers, bool isPolling)
        {
            // isPolling is dropped, as in the string overload.
            return SendCmd(toSend, out answers, nbAnswers);
        }

        /// <summary>
        /// Send a command
        /// </summary>
        /// <param name="toSend">Command</param>
        /// <param name="answers">Answers</param>
        /// <param name="nbAnswers">Number of answers</param>
        /// <returns>True</returns>
        public bool SendCmd(string toSend, out string[] answers, int nbAnswers)
        {
            // Always a one-element array holding an empty string, whatever the command and
            // whatever nbAnswers asks for. Callers that expect nbAnswers entries receive exactly
            // one.
            answers = new string[1];
            answers[0] = string.Empty;
            return true;
        }

        /// <summary>
        /// Open the connection
        /// </summary>
        /// <returns>True</returns>
        public bool OpenConnection()
        {
            // Succeeds without opening anything. CloseConnection, FlushPort and both timeout
            // methods likewise change nothing, so the connection state reported by IsPortOpen and
            // IsOffline never moves.
            return true;
        }

        /// <summary>
        /// Open the connection without sync
        /// </summary>
        /// <returns>True</returns>
        public bool OpenConnectionWithoutSync()
        {
            return true;
        }

        /// <summary>
        /// Close the connection
        /// </summary>
        public void CloseConnection()
        {
        }

        /// <summary>
        /// Flush the port
        /// </summary>
        public void FlushPort()
        {
        }

        /// <summary>
        /// Set the Command Timeout
        /// </summary>
        /// <param name="timeout">Timeout in ms</param>
        public void SetCmdTimeout(int timeout)
        {
        }

        /// <summary>
        /// Reset the Timeout
        /// </summary>  
        public void ResetCmdTimeout()
        {
        }

        /// <summary>
        /// Set the Com port
        /// </summary>
        /// <param name="Port">The port</param>
        /// <param name="Baud">The baud rate</param>
        /// <param name="DataBits">The data bits</param>
        /// <param name="parity">The parity</param>
        public void SetComPort(string Port, int Baud, int DataBits, Parity parity)
        {
        }
        /// <summary>
        /// The stop bits are ignored like the other port settings, and ComPort keeps its fixed
        /// value whatever is passed here.
        /// </summary>
        public void SetComPort(string Port, int Baud, int DataBits, Parity parity, StopBits stopBits)
        {
        }


        /// <summary>
        /// Get the Com port
        /// </summary>
        public string ComPort
        {
            get
            {
                // A fixed name, unaffected by either SetComPort overload.
                return "COM1";
            }
        }

        /// <summary>
        /// Add spontaneous event handler
        /// </summary>
        /// <param name="handler"></param>
        public void AddSpontaneousEventHandler(SpontaneousEventHandler handler)
        {
        }

        /// <summary>
        /// Remove spontaneous event handler
        /// </summary>
        /// <param name="handler"></param>
        public void RemoveSpontaneousEventHandler(SpontaneousEventHandler handler)
        { }

        /// <summary>
        /// Set IsDownloading
        /// </summary>
        /// <param name="IsDownloading">true if downloading</param>
        public void SetIsDownloading(bool IsDownloading)
        { }

        /// <summary>
        /// Is port open
        /// </summary>
        /// <returns>True</returns>
        public bool IsPortOpen()
        {
            // Reports the port as open even before OpenConnection and after CloseConnection.
            return true;
        }

        /// <summary>
        /// Get the download interface
        /// </summary>
        public ICMDownload Download
        { get { return m_Download; } }

        /// <summary>
        /// Set the download interface
        /// </summary>
        /// <param name="download">The download interface</param>
        public void SetDownload(ICMDownload download)
        {
            // Kept and given this port, as CMCommunicationStub does: the download then writes here,
            // gets no answer and ends on its own timeout.
            m_Download = download;
            // download must not be null, because it is used right after being stored. A null
            // argument throws a NullReferenceException here, after the field has already been set
            // to null.
            m_Download.SetSerialPort(this);
        }

        /// <summary>
        /// Write a message
        /// </summary>
        /// <param name="msg">Message</param>
        /// <returns>True</returns>
        public bool Write(string msg)
        {
            // The message is dropped but reported as written, so a caller sees every write
            // succeed.
            return true;
        }
        /// <summary>
        /// Write a message
        /// </summary>
        /// <param name="buffer">Message</param>
        /// <returns>True</returns>
        public bool Write(byte[] buffer, int offset, int count)
        {
            // No bytes are copied or sent, and success is reported whatever the offset and count
            // are.
            return true;
        }

        /// <summary>
        /// Set the product line
        /// </summary>
        /// <param name="moduleFamily">The module family</param>
        public void SetModuleFamily(eModuleFamily moduleFamily)
        { }

        #endregion
    }
}
