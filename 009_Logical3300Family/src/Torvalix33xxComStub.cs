/*
 * Simulates a serial-connected device behind the ICMCom interface, so the rest of the program can
 * run without hardware. SendCmd trims each text command, records it, and answers it. Commands
 * containing '=' are treated as setters and can change the login authority, the UTC offset, the
 * NTP state, or start and stop monitoring. A few action commands get a plain OK. Anything else is
 * matched exactly against a table of replies, some of which are built from the module family, from
 * random numbers or from stored state. While monitoring is on, a timer picks file-loaded records
 * at random and raises them as spontaneous messages. Commands, most answers and spontaneous
 * records are numbered into a bounded history queue.
 */
namespace Logical3300Family
{
    using System;
    using System.Timers;
    using System.IO;
    using System.Net;
    using System.Threading.Tasks;
    using CYMETRA;
    using System.Collections.Generic;
    using System.Text;
    using System.IO.Ports;

    /// <summary>
    /// Torvalix33xxComStub class
    /// Stub implementation
    /// </summary>
    public class Torvalix33xxComStub : ICMCom
    {
        /// <summary>
        /// Chooses the family-dependent replies: TYPE, INV(PDU), OUTPUT_STATE and BATTERY_STATE. It
        /// is set by the constructor and can be replaced later through SetModuleFamily.
        /// </summary>
        private eModuleFamily family;
        /// <summary>
        /// Holds the name taken from the most recent LOGIN setter, trimmed. It can hold a name that
        /// is not in lstUser.
        /// </summary>
        private string loggedUser;
        private string port;
        /// <summary>
        /// Stays null until monitoring is first enabled. GetMonitorStatus uses the null case and
        /// the Enabled flag to tell whether monitoring is live.
        /// </summary>
        private System.Timers.Timer timer; 
        /// <summary>
        /// Maps a user name to six text fields. Only field 0 is parsed, as an authority level by
        /// LOGIN and by GetUserList; all six fields are echoed in USER_LIST replies.
        /// </summary>
        private Dictionary<string, string[]> lstUser ;
        /// <summary>
        /// Keeps a bounded, numbered history of sent commands, answers and spontaneous records.
        /// Entries are added only through AddToHistory.
        /// </summary>
        private FixedSizedQueue<CommEventArgs> commHistory;
        /// <summary>
        /// Counts the messages recorded so far and is also the source of each message Id. After
        /// three records its value is 3, and the newest Id is 2.
        /// </summary>
        private ulong messageCount;
        private string ntpStatus;
        /// <summary>
        /// Counts the monitoring records emitted since the file was last loaded. Its value is
        /// written into each record as eight hex digits.
        /// </summary>
        private ulong SptCounter;
        public event SpontaneousEventHandler SpontaneousReceived;
        public event Torvalix33xxMonitoringEventHandler DataReceived;
        /// <summary>
        /// Holds the monitoring records read by ReadDefultMonitorData, each already prefixed with
        /// "MON_DATA=" and ending with a newline.
        /// </summary>
        List<string> database = new List<string>();
        /// <summary>
        /// Starts at 0, so before any LOGIN the USER_LIST reply lists only users whose level field
        /// is 0. LOGIN updates it only for names found in lstUser.
        /// </summary>
        int AuthorityLevel = 0;
        /// <summary>
        /// Holds the offset added to the local clock by the TIME[1] reply. It is set by any setter
        /// containing "UTC_OFFSET[1]=".
        /// </summary>
        private HourMinCounter utcOffSet = new HourMinCounter(0, 0);
        private readonly object padLock = new object();

        /// <summary>
        /// Seeds the user table, sets the history capacity from Globals.MaxHistory and puts NTP in
        /// the DISABLED state. Monitoring stays off until a MON_LIVE enable setter arrives.
        /// </summary>
        public Torvalix33xxComStub(eModuleFamily family)
        {
            this.family = family;
            lstUser = new Dictionary<string, string[]>();
            lstUser.Add("IXDAREL", new string[] { "3", "3", "15", "15", "0", "YES"});
            lstUser.Add("USRA", new string[] { "3", "3", "15", "15", "0", "YES"});
            lstUser.Add("USRB", new string[] { "2", "5", "15", "10", "0", "YES"});
            lstUser.Add("USRC", new string[] { "2", "5", "15", "10", "0", "YES"});
            lstUser.Add("USRD", new string[] { "1", "5", "20", "10", "0", "NO" });
            lstUser.Add("USRE", new string[] { "1", "5", "20", "10", "0", "NO" });
            lstUser.Add("Usrf", new string[] { "0", "10", "20", "10", "0", "NO" });
            lstUser.Add("Tata", new string[] { "0", "10", "20", "10", "0", "YES" });
            lstUser.Add("TETE", new string[] { "3", "3", "15", "15", "0", "YES" });
            lstUser.Add("A10", new string[] { "2", "5", "15", "10", "0", "YES" });
            lstUser.Add("A11", new string[] { "2", "5", "15", "10", "0", "YES" });
            lstUser.Add("A12", new string[] { "1", "5", "20", "10", "0", "NO" });
            lstUser.Add("A13", new string[] { "1", "5", "20", "10", "0", "NO" });
            lstUser.Add("A14", new string[] { "0", "10", "20", "10", "0", "NO" });
            lstUser.Add("A15", new string[] { "0", "10", "20", "10", "0", "YES" });
            lstUser.Add("A16", new string[] { "0", "10", "20", "10", "0", "YES" });
            // Sets the history capacity once here. The queue is not recreated afterwards, so
            // CommHistory reflects all traffic since construction, up to that capacity.
            this.commHistory = new FixedSizedQueue<CommEventArgs>(Globals.MaxHistory);
            // Becomes the value echoed by the NTP_ADM_STATE[1] query until an NTP_ADM_STATE[1]=
            // setter replaces it.
            this.ntpStatus = "DISABLED";
            this.SptCounter = 0;
        }

       

        #region ICMCom Members

        /// <summary>
        /// Checks Comm is RS or Ethernet
        /// </summary>
        public bool IsRS
        {
            // Always reports an RS link, whatever port name was stored by SetComPort.
            get { return true; } // RS is the case of F4 simulation
        }

        /// <summary>
        /// Enables or disables auto reconnection when connection is lost
        /// </summary>
        public bool AutoReconnect
        {
            get
            {
                // Always reports that auto reconnection is off; the setter below discards the
                // value it is given.
                return false;
            }
            set
            {
            }
        }

        /// <summary>
        /// Not implemented.
        /// </summary>
        /// <param name="address">IP Address to assign</param>
        /// <param name="port">TCP Port number assigned to the interface</param>
        public void SetIPAddress(IPAddress address, int port)
        {
            
        }

        /// <summary>
        /// Not implemented.
        /// </summary>
        public int MaxNbBytesInBuffer
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Not implemented.
        /// </summary>
        public List<DebugInfo> DebugInfoList { get { return null; } }

        /// <summary>
        /// Fixed Baud
        /// </summary>
        public bool FixedBaudRate
        {
            get { return false; }
            set { }
        }

        /// <summary>
        /// Binary Speed
        /// </summary>
        public bool BinarySpontaneous
        {
            get { return false; }
            set { }
        }

        /// <summary>
        /// Binary Spontaneous Speed
        /// </summary>
        public int BinarySpontaneousSize
        {
            get { return 0; }
            set { }
        }
        
        
        public CommEventArgs[] CommHistory
        {
            get
            {
                // Exposes the history in the order that FixedSizedQueue.ReversedItems gives. Each
                // item carries the Id assigned by AddToHistory.
                return this.commHistory.ReversedItems;
            }
        }

        public ulong CommHistoryLastId
        {
            // Returns the number of messages recorded so far, which is one more than the Id of the
            // newest entry. It returns 0 when nothing has been recorded.
            get { return this.messageCount; }
        }
      
        #endregion

        #region ICMComPort Members

        /// <summary>
        /// Always returns true
        /// </summary>
        /// <returns>Always true</returns>
        public bool IsOffline()
        {
            // Always reports the simulated device as offline, while IsPortOpen and OpenConnection
            // report success.
            return true;
        }

        public void InitializeLogFile(bool enable, IPreferences prefs)
        {
        }

        public void LogToFile(bool enable)
        {
        }

        #endregion

        #region Sender Members

        /// <summary>
        /// Returns simulated answers for the command sent
        /// </summary>
        /// <param name="toSend">Data to send</param>
        /// <param name="answer">incoming answer</param>
        /// <param name="waitAnswer">incoming answer</param>
        /// <returns>always return true</returns>
        public bool SendCmd(string toSend, out string answer, bool waitAnswer, bool isPolling)
        {
            // Sleep(0) only yields the rest of the current time slice before the command is
            // handled. The isPolling flag is ignored.
            System.Threading.Thread.Sleep(0);
             
            return SendCmd(toSend, out answer, waitAnswer);
        }
        /// <summary>
        /// Answers in three stages. A command containing '=' is a setter and gets OK (or a special
        /// reply). Four exact action commands get OK. Any other command is looked up exactly in the
        /// polling switch. The method returns false only for a failed monitoring start or an
        /// UNKNOWN_CMD answer.
        /// </summary>
        public bool SendCmd(string toSend, out string answer, bool waitAnswer)
        {
            // Strips trailing whitespace such as CR/LF, so "TYPE;\r\n" matches the "TYPE;" case.
            // Leading spaces are kept, and those would make the exact matches below fail.
            toSend = toSend.TrimEnd();
            // Records the trimmed command before any reply is built, so each command takes its Id
            // ahead of its answer.
            AddToHistory(new CommEventArgs(toSend, DateTime.Now, eMsgType.ecmSend));

            /// params setting
            if (toSend.IndexOf("=") != -1)
            {
                // Sets the default reply for any setter, including ones with no special handling
                // below.
                answer = "OK;\r\n";
                // Matches "LOGIN" anywhere in the command, so this branch is taken before the
                // MON_LIVE, UTC_OFFSET and NTP checks.
                if (toSend.IndexOf("LOGIN") != -1)
                {
                    // Splits on '=', ',' and ';'. For example, "LOGIN=USRB,pw;" gives
                    // ["LOGIN","USRB","pw",""]. Only index 1 is read, giving the user USRB, and
                    // USRB's field 0 sets AuthorityLevel to 2. A command with no text after the
                    // '=' throws at index 1.
                    String[] logins = toSend.Split(new char[] { '=', ',', ';' });
                    loggedUser = logins[1].Trim();
                    // Leaves AuthorityLevel unchanged when the name is not in the table. The
                    // LOGGED reply below is sent either way.
                    if (this.lstUser.ContainsKey(loggedUser))
                    {
                        // ConvertWithDefault falls back to 0 when field 0 cannot be converted,
                        // which gives the lowest listing level.
                        this.AuthorityLevel = Utilities.ConvertWithDefault<int>(this.lstUser[loggedUser][0], 0);
                    }

                    answer = "LOGGED[1];\r\n";
                }
                else if (toSend.Contains("MON_LIVE[1]=ENABLE"))
                {
                    // Loads the monitoring file and starts the timer. On failure the method
                    // returns before the history step, so the KO answer is not recorded.
                    if (!ReadDefultMonitorData())
                    {
                        answer = "KO;\r\n";
                        return false;
                    }
                }
                else if (toSend.Contains("MON_LIVE[1]=DISABLE"))
                {
                    // Stops the timer and empties the record list. The reply stays OK even if
                    // monitoring was never started.
                    ClearDefultMonitorData();
                }
                else if (toSend.Contains("UTC_OFFSET[1]="))
                {
                    // Also matches "NTP_UTC_OFFSET[1]=", because that text contains
                    // "UTC_OFFSET[1]=". For example, "UTC_OFFSET[1]=2,30;" splits to
                    // ["UTC_OFFSET[1]","2","30",""], giving Hour 2 and Min 30. A missing minute
                    // field throws at index 2.
                    String[] utc = toSend.Split(new char[] { '=', ',', ';' });
                    this.utcOffSet.Hour = Utilities.ConvertWithDefault<int>(utc[1], 0);
                    this.utcOffSet.Min = Utilities.ConvertWithDefault<int>(utc[2], 0);

                }
                else if (toSend.Contains("NTP_ADM_STATE[1]="))
                {
                    // For example, "NTP_ADM_STATE[1]=ENABLED;" splits to
                    // ["NTP_ADM_STATE[1]","ENABLED",""], and "ENABLED" is later echoed by the
                    // NTP_ADM_STATE[1] query.
                    String[] dt = toSend.Split(new char[] { '=', ';' });
                    this.ntpStatus = dt[1];
                }

                // Records the setter's reply, which is OK or LOGGED by this point.
                AddToHistory(new CommEventArgs(answer, DateTime.Now, eMsgType.ecmAnswer));
                return true;
            }
            /// action setting
            else if (toSend.Equals("RESTART_CORE[1];") || toSend.Equals("RESTART_FACTORY[1];") || toSend.Equals("RESTART[1];") || toSend.Equals("NTP_SYNC[1];"))
            {
                // These four commands change no state here; they are only acknowledged and
                // recorded.
                answer = "OK;\r\n";
                AddToHistory(new CommEventArgs(answer, DateTime.Now, eMsgType.ecmAnswer));
                return true;
            }
            /// polling
            else
            {
                // Gives every switch path a non-null string, which the StartsWith and Contains
                // checks after the switch rely on.
                answer = String.Empty;
                // Matches the whole trimmed command exactly, so case and the trailing ';' must
                // agree with a case label.
                switch (toSend)
                {
                    case "TYPE;":
                        // Builds the reply from the module family, so it follows SetModuleFamily
                        // changes.
                        answer = this.GetFamilyType(); //"TYPE=3300,BASE;"
                        break;
                    case "FUNC;":
                        answer = "FUNC=CMDV2,DWNLD,SECU;";
                        break;
                    case "ALARM0[1];":
                        answer = "ALARM=   1,CR,24.02.2068,10:31:36,\r\n70,CR,24.02.2068,02:00:00,\r\n13,MJ,24.02.2068,02:00:00,\r\n67,MI,24.02.2068,02:00:00,\r\n12,CR,24.02.2068,02:00:00,\r\n16,MI,24.02.2068,02:00:00;\r\n";
                        break;
                    case "ALARM[1];":
                        answer = this.GetAlarms();
                        break;
                    case "ALARM_HISTORY[1](0);":
                        // Alarm history is served in fixed pages. Only the offsets 0, 29, 57, 85
                        // and 113 have a page; any other offset reaches the default branch and
                        // gets UNKNOWN_CMD.
                        answer = "ALARM_HISTORY(0)=71,MI,17.08.2022,01:39:53,17.08.2022,01:40:09|71,MI,17.08.2022,03:40:25,17.08.2022,03:40:41|71,MI,17.08.2022,06:40:58,17.08.2022,06:41:14|71,MI,17.08.2022,11:41:33,17.08.2022,11:41:49|71,MI,17.08.2022,14:42:06,17.08.2022,14:42:22|71,MI,17.08.2022,16:42:38,17.08.2022,16:42:55|71,MI,17.08.2022,17:43:10,17.08.2022,17:43:26|71,MI,17.08.2022,18:43:41,17.08.2022,18:43:57|71,MI,17.08.2022,19:44:12,17.08.2022,19:44:28|71,MI,17.08.2022,20:44:43,17.08.2022,20:44:59|71,MI,17.08.2022,21:45:14,17.08.2022,21:45:30|71,MI,18.08.2022,06:45:53,18.08.2022,06:46:09|71,MI,18.08.2022,07:46:24,18.08.2022,07:46:40|71,MI,18.08.2022,10:46:57,18.08.2022,10:47:13|71,MI,18.08.2022,12:47:29,18.08.2022,12:47:45|71,MI,18.08.2022,17:48:04,18.08.2022,17:48:20|71,MI,18.08.2022,20:48:37,18.08.2022,20:48:53|71,MI,18.08.2022,21:49:08,18.08.2022,21:49:25|71,MI,18.08.2022,22:49:40,18.08.2022,22:49:56|71,MI,19.08.2022,02:50:14,19.08.2022,02:50:30|71,MI,19.08.2022,04:50:46,19.08.2022,04:51:02|71,MI,19.08.2022,09:51:21,19.08.2022,09:51:37|71,MI,19.08.2022,10:51:52,19.08.2022,10:52:08|71,MI,19.08.2022,17:52:29,19.08.2022,17:52:45|71,MI,20.08.2022,01:53:07,20.08.2022,01:53:23|71,MI,20.08.2022,06:53:43,20.08.2022,06:53:59|71,MI,20.08.2022,07:54:14,20.08.2022,07:54:30|28,127;";
                        break;
                    case "ALARM_HISTORY[1](29);":
                        answer = "ALARM_HISTORY(29)=71,MI,20.08.2022,13:55:20,20.08.2022,13:55:36|71,MI,20.08.2022,14:55:51,20.08.2022,14:56:07|71,MI,20.08.2022,16:56:23,20.08.2022,16:56:39|71,MI,20.08.2022,18:56:55,20.08.2022,18:57:11|71,MI,20.08.2022,20:57:27,20.08.2022,20:57:43|71,MI,20.08.2022,23:58:00,20.08.2022,23:58:16|71,MI,21.08.2022,00:58:31,21.08.2022,00:58:47|71,MI,21.08.2022,04:59:05,21.08.2022,04:59:21|71,MI,21.08.2022,15:59:47,21.08.2022,16:00:03|71,MI,21.08.2022,19:00:20,21.08.2022,19:00:36|71,MI,21.08.2022,21:00:52,21.08.2022,21:01:08|71,MI,21.08.2022,22:01:23,21.08.2022,22:01:39|71,MI,22.08.2022,02:01:57,22.08.2022,02:02:13|71,MI,22.08.2022,09:02:34,22.08.2022,09:02:50|71,MI,22.08.2022,11:03:06,22.08.2022,11:03:22|71,MI,08.08.2022,22:54:34,08.08.2022,22:54:50|71,MI,09.08.2022,02:55:08,09.08.2022,02:55:24|71,MI,09.08.2022,06:55:42,09.08.2022,06:55:58|71,MI,09.08.2022,07:56:13,09.08.2022,07:56:29|71,MI,09.08.2022,08:56:44,09.08.2022,08:57:00|71,MI,09.08.2022,12:57:18,09.08.2022,12:57:34|71,MI,09.08.2022,13:57:49,09.08.2022,13:58:05|71,MI,09.08.2022,14:58:20,09.08.2022,14:58:36|71,MI,09.08.2022,17:58:53,09.08.2022,17:59:09|71,MI,09.08.2022,18:59:24,09.08.2022,18:59:40|71,MI,09.08.2022,19:59:55,09.08.2022,20:00:11|71,MI,10.08.2022,01:00:30,10.08.2022,01:00:46|56,127;";
                        break;
                    case "ALARM_HISTORY[1](57);":
                        answer = "ALARM_HISTORY(57)=71,MI,10.08.2022,04:01:33,10.08.2022,04:01:49|71,MI,10.08.2022,05:02:04,10.08.2022,05:02:20|71,MI,10.08.2022,07:02:36,10.08.2022,07:02:52|71,MI,10.08.2022,08:03:07,10.08.2022,08:03:23|71,MI,10.08.2022,15:03:45,10.08.2022,15:04:01|71,MI,10.08.2022,20:04:20,10.08.2022,20:04:36|71,MI,10.08.2022,22:04:52,10.08.2022,22:05:08|71,MI,11.08.2022,01:05:25,11.08.2022,01:05:41|71,MI,11.08.2022,02:05:56,11.08.2022,02:06:12|71,MI,11.08.2022,07:06:31,11.08.2022,07:06:47|71,MI,11.08.2022,08:07:02,11.08.2022,08:07:18|71,MI,11.08.2022,13:07:37,11.08.2022,13:07:53|71,MI,11.08.2022,14:08:08,11.08.2022,14:08:24|71,MI,11.08.2022,16:08:40,11.08.2022,16:08:56|71,MI,11.08.2022,17:09:11,11.08.2022,17:09:27|71,MI,12.08.2022,00:09:49,12.08.2022,00:10:05|71,MI,12.08.2022,02:10:21,12.08.2022,02:10:37|71,MI,12.08.2022,03:10:52,12.08.2022,03:11:08|71,MI,12.08.2022,06:11:25,12.08.2022,06:11:41|71,MI,12.08.2022,08:11:57,12.08.2022,08:12:13|71,MI,12.08.2022,09:12:28,12.08.2022,09:12:44|71,MI,12.08.2022,11:13:00,12.08.2022,11:13:16|71,MI,12.08.2022,12:13:31,12.08.2022,12:13:47|71,MI,12.08.2022,14:14:03,12.08.2022,14:14:19|71,MI,12.08.2022,18:14:37,12.08.2022,18:14:53|71,MI,12.08.2022,20:15:09,12.08.2022,20:15:25|71,MI,13.08.2022,00:15:43,13.08.2022,00:15:59|84,127;";
                        break;
                    case "ALARM_HISTORY[1](85);":
                        answer = "ALARM_HISTORY(85)=71,MI,13.08.2022,03:16:46,13.08.2022,03:17:02|71,MI,13.08.2022,07:17:21,13.08.2022,07:17:37|71,MI,13.08.2022,08:17:52,13.08.2022,08:18:08|71,MI,13.08.2022,11:18:25,13.08.2022,11:18:41|71,MI,13.08.2022,13:18:57,13.08.2022,13:19:13|71,MI,13.08.2022,14:19:28,13.08.2022,14:19:44|71,MI,13.08.2022,17:20:01,13.08.2022,17:20:17|71,MI,13.08.2022,21:20:35,13.08.2022,21:20:51|71,MI,13.08.2022,22:21:06,13.08.2022,22:21:22|71,MI,14.08.2022,00:21:38,14.08.2022,00:21:54|71,MI,14.08.2022,01:22:09,14.08.2022,01:22:25|71,MI,14.08.2022,02:22:40,14.08.2022,02:22:56|71,MI,14.08.2022,03:23:11,14.08.2022,03:23:27|71,MI,14.08.2022,05:23:43,14.08.2022,05:23:59|71,MI,14.08.2022,07:24:15,14.08.2022,07:24:31|71,MI,14.08.2022,08:24:46,14.08.2022,08:25:02|71,MI,14.08.2022,10:25:18,14.08.2022,10:25:34|71,MI,14.08.2022,13:25:51,14.08.2022,13:26:07|71,MI,14.08.2022,14:26:22,14.08.2022,14:26:38|71,MI,14.08.2022,18:26:56,14.08.2022,18:27:12|71,MI,14.08.2022,19:27:27,14.08.2022,19:27:44|71,MI,14.08.2022,22:28:01,14.08.2022,22:28:17|71,MI,14.08.2022,23:28:32,14.08.2022,23:28:48|71,MI,15.08.2022,00:29:03,15.08.2022,00:29:19|71,MI,15.08.2022,01:29:34,15.08.2022,01:29:50|71,MI,15.08.2022,05:30:08,15.08.2022,05:30:24|71,MI,15.08.2022,06:30:39,15.08.2022,06:30:55|112,127;";
                        break;
                    case "ALARM_HISTORY[1](113);":
                        answer = "ALARM_HISTORY(113)=71,MI,15.08.2022,12:31:45,15.08.2022,12:32:01|71,MI,15.08.2022,13:32:16,15.08.2022,13:32:32|71,MI,15.08.2022,15:32:48,15.08.2022,15:33:04|71,MI,15.08.2022,19:33:22,15.08.2022,19:33:38|71,MI,15.08.2022,20:33:53,15.08.2022,20:34:09|71,MI,16.08.2022,03:34:30,16.08.2022,03:34:46|71,MI,16.08.2022,04:35:01,16.08.2022,04:35:17|71,MI,16.08.2022,07:35:35,16.08.2022,07:35:51|71,MI,16.08.2022,10:36:08,16.08.2022,10:36:24|71,MI,16.08.2022,11:36:39,16.08.2022,11:36:55|71,MI,16.08.2022,13:37:11,16.08.2022,13:37:27|71,MI,16.08.2022,17:37:45,16.08.2022,17:38:01|71,MI,16.08.2022,20:38:18,16.08.2022,20:38:34|71,MI,16.08.2022,21:38:49,16.08.2022,21:39:05|71,MI,16.08.2022,22:39:20,16.08.2022,22:39:36|127,127;";
                        break;
                    case "ALARM_MASK[1];":
                        answer = "ALARM_MASK=N;";
                        break;
                    case "INV[1](CBU);":
                        answer = "INV(CBU)=CBU,123456,4048765004,01.01.01,20160101,1.00.43,1.01,2.04.17,1.00;";
                        break;                    
                    case "INV[1](BATU);":
                        answer = "INV(BATU)=-,-,-,-,-,-;";
                        break;
                    case "INV[1](IPU);":
                        answer = "INV(IPU)=-,-,-,-,-;";
                        break;
                    case "INV[1](PDU);":
                        // The PDU inventory reply differs between the OCXO and Qlab family groups.
                        // Every other family gets a reply made mostly of dashes.
                        if (family == eModuleFamily.ecmMonboardJessyWithOCXO10M_500H || family == eModuleFamily.ecmMonboardJessyWithOCXO10M_1_3U)
                        {
                             answer = "INV(PDU)=-,-,4060144001,-,-,2.04,1.00;";
                        }
                        else if (family == eModuleFamily.ecmMonboardJessyAndQlab500H || family == eModuleFamily.ecmMonboardJessyAndQlab1_3U)
                        {
                            answer = "INV(PDU)=-,-,4060144002,-,-,2.04,1.00;";
                        }
                        else
                            answer = "INV(PDU)=-,-,-,-,-,2.04,1.00;";
                        break;
                    case "INV[1](PSU1);":
                        answer = "INV(PSU1)=-,-,-,-,-,-;";
                        break;
                    case "INV[1](PSU2);":
                        answer = "INV(PSU2)=-,-,-,-,-,-;";
                        break;
                    case "INV[1](RFU);":
                        answer = "INV(RFU)=-,-,-,-,-,1.06,1.00;";
                        break;
                    case "INV[1](MNGU);":
                        answer = "INV(MNGU)=MNGU,PENDING,12345,A00000,00:01:20:04:00:01,01.00.00,20160422,1.06,4.06.221;";
                        break;
                    case "INV[1](METU);":
                        answer = "INV(METU)=-,-,-,-,-,-;";
                        break;
                    case "INV[1](PPS);":
                        answer = "INV(PPS)=-,-,-,-,-,-;";
                        break;
                    case "INV[1](LCD);":
                        answer = "INV(LCD)=-,-,-,-,-,-;";
                        break;
                    case "INV[1](BPV);":
                        answer = "INV(BPV)=-,-,-,-,-,-;";
                        break;
                    case "INV[1](SYS);":
                        answer = "INV(SYS)=TORVALIX-33xx,-,0000,1047020164-01,01.00.00,20190626,NA,NA,-,-,-,-,-,NA,20200101000000F,NA;";
                        break;
                    case "INV[1](TELU);":
                        answer = "INV(TELU)=TELU,PENDING,FA72184001194,1047029999 - 99,01.00,20191127,1.06,1.00;";
                        break;
                    case "PPS_INPUT[1];":
                        answer = "PPS_INPUT=POS,50_OHM,ENABLED;";
                        break;
                    case "PSU_ADM_STATE[1](1);":
                        // Next(1, 10) returns 1 to 9. Values 1 to 4 report ENABLED and 5 to 9
                        // report DISABLED, so repeated polls can flip the state.
                        int nb1 = new System.Random().Next(1, 10);
                        if (nb1 < 5)
                            answer = "PSU_ADM_STATE(1)=ENABLED;";
                        else
                            answer = "PSU_ADM_STATE(1)=DISABLED;";
                        break;
                    case "PSU_ADM_STATE[1](2);":
                        // Uses the same 1 to 9 draw as PSU 1. Each query makes a new draw, so the
                        // two supplies vary independently.
                        int nb2 = new System.Random().Next(1, 10);
                        if (nb2 < 5)
                            answer = "PSU_ADM_STATE(2)=ENABLED;";
                        else
                            answer = "PSU_ADM_STATE(2)=DISABLED;";
                        break;
                    case "PPS_OUTPUT[1](1);":
                        answer = "PPS_OUTPUT(1)=50000,100000,POS,OFF;";
                        break;
                    case "PPS_OUTPUT[1](2);":
                        answer = "PPS_OUTPUT(2)=50000,100000,POS,OFF;";
                        break;
                    case "PPS_OUTPUT[1](3);":
                        answer = "PPS_OUTPUT(3)=50000,100000,POS,OFF;";
                        break;
                    case "PPS_OUTPUT[1](4);":
                        answer = "PPS_OUTPUT(4)=50000,100000,POS,OFF;";
                        break;
                    case "OUTPUT_SQUELCH[1](1);":
                        answer = "OUTPUT_SQUELCH(1)=OFF;";
                        break;
                    case "OUTPUT_SQUELCH[1](2);":
                        answer = "OUTPUT_SQUELCH(2)=OFF;";
                        break;
                    case "OUTPUT_SQUELCH[1](3);":
                        answer = "OUTPUT_SQUELCH(3)=OFF;";
                        break;
                    case "OUTPUT_SQUELCH[1](4);":
                        answer = "OUTPUT_SQUELCH(4)=OFF;";
                        break;
                    case "ALARM_HISTORY[1];":
                        answer = "ALARM_HISTORY=12,MI,18.10.2016,10:31:36,-,-;";
                        break;
                    case "STATUS[1];":
                        answer = this.GetStatus();
                        break;
                    case "BATTERY_STATE[1];":
                        answer = this.GetBatteryState();
                        break;
                    case "LOGOUT[1];":
                        answer = "OK;";
                        // Returns directly, so this OK is not recorded in the history, unlike the
                        // other polling answers.
                        return true;
                    case "MON_LIVE[1];":
                        // Reports the live state of the timer, not the contents of the record
                        // list.
                        answer = this.GetMonitorStatus();
                        break;
                    case "USER_LIST[1];":
                        // Builds the reply from the authority level set by the last LOGIN of a
                        // known user.
                        answer = this.GetUserList();
                        break;
                    case "ACCURACY[1];":
                        answer = "ACCURACY=0;";
                        break;
                    case "ALTITUDE_COMPENSATION[1];":
                        answer = "ALTITUDE_COMPENSATION=0;";
                        break;
                    case "LCD_POWER_OFF_DELAY[1];":
                        answer = "LCD_POWER_OFF_DELAY=60;";
                        break;
                    case "LCD_LOW_BRIGHTNESS_DELAY[1];":
                        answer = "LCD_LOW_BRIGHTNESS_DELAY=15;";
                        break;
                    case "LCD_MAX_BRIGHTNESS[1];":
                        answer = "LCD_MAX_BRIGHTNESS=80;";
                        break;
                    case "LCD_MIN_BRIGHTNESS[1];":
                        answer = "LCD_MIN_BRIGHTNESS=20;";
                        break;
                    case "LCD_POWER_OFF[1];":
                        answer = "LCD_POWER_OFF=ENABLED;";
                        break;
                    case "STANDBY[1];":
                        answer = "STANDBY=DISABLED;";
                        break;
                    case "BUZZER[1];":
                        answer = "BUZZER=ON_BATTERY;";
                        break;
                    case "MON_NB_RECORD[1];":
                        answer = "MON_NB_RECORD=1;";
                        break;
                    case "MON_RECORD_INFO[1](0);":
                        answer = "MON_RECORD_INFO(0)=01,1,0,1,09.11.2016,16:30:00;";
                        break;
                    case "IP_ADDRESS[1];":
                        answer = "IP_ADDRESS=172.21.55.193;";
                        break;
                    case "GATEWAY_ADDRESS[1];":
                        answer = "GATEWAY_ADDRESS=172.21.48.1;";
                        break;
                    case "NET_MASK_ADDRESS[1];":
                        answer = "NET_MASK_ADDRESS=255.255.248.0;";
                        break;
                    case "MAC_ADDRESS[1];":
                        answer = "MAC_ADDRESS=00:01:20:04:00:01;";
                        break;
                    case "DHCP[1];":
                        answer = "DHCP=DISABLED;";
                        break;
                    case "NTP_ADDRESS[1];":
                        answer = "NTP_ADDRESS=172.21.1.8;";
                        break;
                    case "NTP_BACKUP_ADDRESS[1];":
                        answer = "NTP_BACKUP_ADDRESS=172.21.1.9;";
                        break;
                    case "NTP_UTC_OFFSET[1];":
                    case "UTC_OFFSET[1];":
                        // Both queries return the same fixed reply. It does not follow the offset
                        // stored by the UTC_OFFSET setter; only TIME[1] uses that offset.
                        answer = "NTP_UTC_OFFSET=1,1;";
                        break;
                    case "NTP_ADM_STATE[1];":
                        // Echoes whatever text the last NTP_ADM_STATE setter stored, with no check
                        // against expected values.
                        answer = String.Format("NTP_ADM_STATE={0};", this.ntpStatus);
                        break;
                    case "NTP_UPDATE_DELAY[1];":
                        answer = "NTP_UPDATE_DELAY=128;";
                        break;
                    case "NTP_ACTIVE_SERVER[1];":
                        answer = "NTP_ACTIVE_SERVER=PRIMARY;";
                        break;
                    case "VLAN[1];":
                        answer = "VLAN=TAGGED,0,0,0x8100;";
                        break;
                    case "TIME[1];":
                        // Adds the stored offset to the local clock. For an offset of 2 h 30 min,
                        // a local time of 10:00 is reported as 12:30.
                        DateTime date = DateTime.Now.Add(new TimeSpan(this.utcOffSet.Hour, this.utcOffSet.Min, 0));
                        // The format string itself supplies the trailing ';', giving
                        // "TIME=HH:mm:ss,dd.MM.yyyy;".
                        answer = String.Format("TIME={0}", date.ToString("HH:mm:ss,dd.MM.yyyy;"));
                        break;
                    case "TELU_BITS[1](1);":
                        answer = "TELU_BITS(1)=2048KHZ,AMI ,CCF,OFF ,215,ON,ON,ON,ON,ON,ON,SA4;";
                        break;
                    case "TELU_BITS[1](2);":
                        answer = "TELU_BITS(2)=2048KHZ,HDB3,CAS,OFF ,215,ON,ON,ON,ON,ON,ON,SA5;";
                        break;
                    case "TELU_BITS[1](3);":
                        answer = "TELU_BITS(3)=E1     ,HDB3,CAS,ON  ,215,ON,ON,ON,ON,ON,ON,SA6;";
                        break;
                    case "TELU_BITS[1](4);":
                        answer = "TELU_BITS(4)=T1     ,B8ZS,ESF,ON  ,212,ON,ON,ON,ON,ON,ON,SA7;";
                        break;
                    case "SSM[1];":
                        answer = "SSM=ON,PRC,PRS;";
                        break;
                    case "DEFAULT_SSM_QUALITY[1];":
                        answer = "DEFAULT_SSM_QUALITY=EPRC;";
                        break;
                    case "TELU_FREQ[1];":
                        answer = "TELU_FREQ=2048KHZ;";
                        break;
                    case "TELU_SQ[1](1);":
                        answer = "TELU_SQ(1)=ON;";
                        break;
                    case "TELU_SQ[1](2);":
                        answer = "TELU_SQ(2)=OFF;";
                        break;
                    case "TELU_SQ[1](3);":
                        answer = "TELU_SQ(3)=ON;";
                        break;
                    case "TELU_SQ[1](4);":
                        answer = "TELU_SQ(4)=OFF;";
                        break;
                    case "TELU_SQ[1](5);":
                        answer = "TELU_SQ(5)=ON;";
                        break;
                    case "TELU_SQ[1](6);":
                        answer = "TELU_SQ(6)=OFF;";
                        break;
                    case "TELU_SQ[1](7);":
                        answer = "TELU_SQ(7)=ON;";
                        break;
                    case "SNMP_COMMUNITY_LIST[1];":
                        answer = "SNMP_COMMUNITY_LIST=4,\r\nAAA,RO,\r\nBBB,RW,\r\nCCC,TO,\r\nDDD,RW;\r\n";
                        break;
                    case "SNMP_TARGET_ADDRESS_LIST[1];":
                        answer = "SNMP_TARGET_ADDRESS_LIST=4,\r\nAAA,172.21.4.6,ZZZ,\r\nBBB,234.34.54.2,YYY,\r\nCCC,172.21.4.7,TTT,\r\nDDD,234.34.54.8,VVV;\r\n";
                        break;
                    case "SNMP_TARGET_ENTRY_LIST[1];":
                        answer = "SNMP_TARGET_ENTRY_LIST=4,\r\nAAA,SNMPV1,UUU,\r\nBBB,SNMPV2,VVV,\r\nCCC,USM,WWW,\r\nDDD,SNMPV1,PPP;\r\n";
                        break;
                    case "SNMP_USER_LIST[1];":
                        answer = "SNMP_USER_LIST=12,\r\nUSRG,NO_AUTH,MD5,DES,RW,\r\nUSRH,AUTH_NOPRIV,MD5,AES,TO,\r\nUSRA,AUTH_PRIV,SHA,DES,RO,\r\nTOTO,NO_AUTH,MD5,DES,RW,\r\nTITI,AUTH_NOPRIV,MD5,AES,TO,\r\nTATA,AUTH_PRIV,SHA,DES,RO,\r\nPOPO,NO_AUTH,MD5,DES,RW,\r\nPIPI,AUTH_NOPRIV,MD5,AES,TO,\r\nPAPA,AUTH_PRIV,SHA,DES,RO,\r\nDODO,NO_AUTH,MD5,DES,RW,\r\nDIDI,AUTH_NOPRIV,MD5,AES,TO,\r\nDATA,AUTH_PRIV,SHA,DES,RO;\r\n";
                        break;
                    case "SNMP_ADM_STATE[1];":
                        answer = "SNMP_ADM_STATE=ENABLED;";
                        break;
                    case "OUTPUT_STATE[1];":
                        // Chooses between an 8-output and an 11-output listing by module family.
                        answer = this.GetOutputState();
                        break;
                    case "DWNLD_FINALIZE_CBU[1];":
                    case "DWNLD_FINALIZE[1];":
                    case "DWNLD_FINALIZE_OTHER[1];":
                        // All three download-finalize commands are acknowledged the same way, with
                        // no state change.
                        answer = "OK;\r\n";
                        break;
                    case "MON_CLEAR[1];":
                        answer = "OK;\r\n";
                        // Clears the monitoring state like MON_LIVE DISABLE does, but as a polling
                        // command.
                        ClearDefultMonitorData();
                        break;
                    case "SHELF_RELEASE[1];":
                        answer = "SHELF_RELEASE=04.01.01;";
                        break;
                    case "SHELF_BUILD[1];":
                        answer = "SHELF_BUILD=14;";
                        break;
                    case "MON_DATA[1];":
                        // Emits one random record immediately, raises it as a spontaneous message
                        // and returns it. It returns an empty string when no records are loaded.
                        answer = SetNextMonitorData();
                        break;
                    case "GET_ALARMS_MAX_ID[1];":
                        answer = "GET_ALARMS_MAX_ID=77;";
                        break;
                    case "DAYLIGHT_SAVING_TIME[1];":
                        answer = "DAYLIGHT_SAVING_TIME=ENABLED,3,FRIDAY>=29,02:30,9,SUNDAY<=30,04:45,-1:01;";
                        break;
                    case "CESIUM_CLOCK_ID[1];":
                        answer = "CESIUM_CLOCK_ID=;";
                        break;
                    case "SYSLOG_SERVER[1](1);":
                         answer = "SYSLOG_SERVER(1)=203.0.113.51,101;\r\n";
                        break;

                    case "SYSLOG_SERVER[1](2);":
                        answer = "SYSLOG_SERVER(2)=203.0.113.52,102;\r\n";
                        break;
                    case "SYSLOG_SERVER[1](3);":
                        answer = "SYSLOG_SERVER(3)=203.0.113.53,103;\r\n";
                        break;
                    case "SYSLOG_AUDIT[1];":
                        answer = "SYSLOG_AUDIT=ENABLED;\r\n";
                        break;
                    case "SYSLOG_ALARM[1];":
                        answer = "SYSLOG_ALARM=ENABLED;\r\n";
                        break;
                    case "SYSLOG_SECURITY[1];":
                        answer = "SYSLOG_SECURITY=DISABLED;\r\n";
                        break;
                    case "SYSLOG_CLOCK_DATA_PERIOD[1];":
                        answer = "SYSLOG_CLOCK_DATA_PERIOD=1000;\r\n";
                        break;
                   
                    default:

                        if (toSend.StartsWith("SCAN_"))
                        {
                            // Accepts any command starting with "SCAN_" without further matching.
                            answer = "OK;";
                        }
                        else
                            answer = "UNKNOWN_CMD;";
                        break;
                }

                
                // Skips record replies because NotifySpontaneous already recorded them as
                // spontaneous messages. An empty answer from an empty record list is still
                // recorded.
                if (!answer.StartsWith("MON_DATA"))
                {
                    AddToHistory(new CommEventArgs(answer, DateTime.Now, eMsgType.ecmAnswer));
                }

                // Only an UNKNOWN_CMD reply yields false from a polling command; every other
                // reply, including canned error-like text, yields true.
                if (answer.Contains("UNKNOWN_CMD"))
                    return false;
                else
                    return true;
            }
        }

        private void StopMonitoring()
        {
            // Stops the timer but keeps the object, so GetMonitorStatus then sees Enabled as false
            // and reports DISABLED.
            if (this.timer != null)
            {
                this.timer.Stop();
            }
        }

        private void StartMonitoring()
        {


            // Builds a fresh 990 ms timer on every start. Its Elapsed handler runs on a
            // thread-pool thread, not the caller's thread.
            timer = new System.Timers.Timer(990);
            timer.Elapsed += new ElapsedEventHandler(CheckMonitoring);
            timer.Start();
        }

        private string GetMonitorStatus()
        {
            // A null timer means monitoring was never enabled.
            if (this.timer == null)
            {
                return "MON_LIVE=DISABLED;";
            }
            else if (timer.Enabled == true)
            {
                return "MON_LIVE=ENABLED;";
            }
            else
                return "MON_LIVE=DISABLED;"; ;
        }

        /// <summary>
        /// Emits one record per timer tick. The returned string is discarded because delivery
        /// happens through the events.
        /// </summary>
        private void CheckMonitoring(object sender, ElapsedEventArgs e)
        {
            SetNextMonitorData();
        }

        /// <summary>
        /// Runs as async void, so the caller returns at the first await and cannot wait for
        /// handlers or observe their exceptions. DataReceived handlers run first, then
        /// SpontaneousReceived handlers, and only after both is the record added to history.
        /// </summary>
        private async void NotifySpontaneous(string spontaneous)
        {
            if (this.DataReceived != null)
            {
                await Task.Run(() =>
                {
                    // Calls each subscriber separately through the invocation list, in
                    // subscription order, on a pool thread.
                    Delegate[] events = this.DataReceived.GetInvocationList();
                    foreach (Torvalix33xxMonitoringEventHandler evt in events)
                    {
                        evt(spontaneous);
                    }
                });
            }

            // Creates the history entry before the SpontaneousReceived handlers run; its Id is
            // only assigned later by AddToHistory.
            CommEventArgs commMsg = new CommEventArgs(spontaneous, DateTime.Now, eMsgType.ecmSpont);

            if (this.SpontaneousReceived != null)
            {
                await Task.Run(() =>
                {
                    Delegate[] events = this.SpontaneousReceived.GetInvocationList();
                    foreach (SpontaneousEventHandler evt in events)
                    {
                        evt(this, commMsg);
                    }
                });
            }

            // Records the spontaneous message after all handlers have finished, so its Id can come
            // after Ids of commands sent in the meantime.
            this.AddToHistory(commMsg);

        }

        private string SetNextMonitorData()
        {
            // Returns an empty string when no records are loaded, without changing the counter.
            int count = this.database.Count;
            if (count > 0)
            {
                this.SptCounter++;
                // Next(0, count) picks any index from 0 to count - 1, so records can repeat or be
                // skipped.
                int i = new System.Random().Next(0, count);

                // Index 9 is just past the "MON_DATA=" prefix, so the first eight characters of
                // the file line are replaced by the counter in eight hex digits. For example,
                // counter 26 gives "0000001A". Loaded lines are at least 769 characters long, so
                // this range always exists.
                string sptData = this.database[i].Remove(9, 8).Insert(9, this.SptCounter.ToString("X8"));
                this.NotifySpontaneous(sptData);

                return sptData;
            }
            return string.Empty;
        }

        /// <summary>
        /// Always returns true. The result is not used by the callers shown.
        /// </summary>
        private bool ClearDefultMonitorData()
        {
            this.StopMonitoring();
            this.database.Clear();

            return true;

        }
        /// <summary>
        /// Builds a random active-alarm reply with timestamps taken from the local clock.
        /// </summary>
        private string GetAlarms()
        {
            // Next(1, 500) returns 1 to 499. For example, 150 produces a two-entry list, and any
            // value from 300 to 499 produces "ALARM=N;".
            int random = new System.Random().Next(1, 500);
            StringBuilder alarms = new StringBuilder();
            if (1 <= random && random < 100)
            {
                alarms.Append("ALARM=");
                alarms.Append("1,CR,");
                alarms.Append(DateTime.Now.ToString("dd.MM.yyyy,HH:mm:ss"));
                alarms.Append(";");
                alarms.Append(Environment.NewLine);
            }
            else if (101 <= random && random < 200)
            {
                alarms.Append("ALARM=");
                alarms.Append("13,MJ,");
                alarms.Append(DateTime.Now.ToString("dd.MM.yyyy,HH:mm:ss"));
                alarms.Append(",");
                alarms.Append(Environment.NewLine);
                alarms.Append("1,CR,");
                alarms.Append(DateTime.Now.ToString("dd.MM.yyyy,HH:mm:ss"));
                alarms.Append(";");
                alarms.Append(Environment.NewLine);

            }
            else if (201 <= random && random < 300)
            {
                alarms.Append("ALARM=");
                alarms.Append("67,MI,");
                alarms.Append(DateTime.Now.ToString("dd.MM.yyyy,HH:mm:ss"));
                alarms.Append(";");
                alarms.Append(Environment.NewLine);
            }
            else
            {
                alarms.Append("ALARM=N");
                alarms.Append(";");
                alarms.Append(Environment.NewLine);
            }

            return alarms.ToString();
        }
        /// <summary>
        /// Returns false when the file is missing or reading throws, leaving monitoring as it was.
        /// On success, records replace the list, the counter restarts at 0 and a new timer starts.
        /// </summary>
        private bool ReadDefultMonitorData()
        {
            // Uses a relative path, so the file is looked up in the process's current directory.
            string path = "CYMETRA_defaultMonitor.bin";
            if (!File.Exists(path))
                return false;

            // Open the file to read from.
            using (StreamReader sr = File.OpenText(path))
            {
                try
                {
                    // Resets the counter before the list is refilled, so the first record after a
                    // reload carries "00000001".
                    SptCounter = 0;
                    this.database.Clear();
                    string data;
                    while ((data = sr.ReadLine()) != null)
                    {
                        // Keeps only lines of at least 769 characters and silently skips shorter
                        // ones.
                        if (data.Length >= 769)
                        {
                            // Stores each line in the same form that the MON_DATA reply and the
                            // spontaneous events use.
                            this.database.Add("MON_DATA=" + data + Environment.NewLine);
                        }

                    }

                    // Starts the timer even if no line passed the length check. The timer then
                    // ticks but emits nothing.
                    this.StartMonitoring();

                }
                catch (Exception)
                {
                    // An exception during reading returns false, so SendCmd answers KO.
                    return false;
                }
            }

            return true;
        }      

        /// <summary>
        /// Ignores isPolling and forwards to the overload below.
        /// </summary>
        public bool SendCmd(string toSend, out string[] answers, int nbAnswers, bool isPolling)
        {
            return SendCmd(toSend, out answers, nbAnswers);                      
        }

        public bool SendCmd(string toSend, out string[] answers, int nbAnswers)
        {
            // Always returns one empty answer, whatever nbAnswers is, and records nothing in the
            // history.
            answers = new[] { string.Empty };
            return true;
        }

        #endregion

        #region ICMComPort Members

        /// <summary>
        /// Open communication: return always true
        /// </summary>
        /// <returns>Returns success status</returns>
        public bool OpenConnection()
        {
            // Reports success without opening anything. Commands work whether or not this is
            // called.
            return true;
        }

        public bool OpenConnectionWithoutSync()
        {
            return true;
        }


        public void CloseConnection()
        {
        }

        public void FlushPort(){}

        private int timeout = 100;
        /// <summary>
        /// Integer division by 1000 converts the argument: 5000 becomes 5, and 999 becomes 0.
        /// </summary>
        public void SetCmdTimeout(int timeout)
        {
            this.timeout = timeout / 1000;
        }

        public void ResetCmdTimeout()
        {
            // Sets the stored value to 0, not back to its initial 100.
            timeout = 0;
        }

        /// <summary>
        /// Stores the port name only.
        /// </summary>
        public void SetComPort(string Port, int Baud, int DataBits, System.IO.Ports.Parity parity)
        {
            // Keeps only the port name. Baud, data bits and parity are discarded, and ComPort
            // returns this name.
            port = Port;

        }
        public void SetComPort(string Port, int Baud, int DataBits, System.IO.Ports.Parity parity, System.IO.Ports.StopBits stopBits)
        {
            port = Port;
        }

        /// <summary>
        /// Gets port settings used
        /// </summary>
        /// <returns>Port used</returns>
        public string ComPort
        {
            // Returns null until SetComPort has been called.
            get { return port; }
        }

        /// <summary>
        /// Not implemented.
        /// </summary>
        public void AddSpontaneousEventHandler(SpontaneousEventHandler handler)
        {
        }

        /// <summary>
        /// Not implemented.
        /// </summary>
        public void RemoveSpontaneousEventHandler(SpontaneousEventHandler handler)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Sets if download inprogress
        /// </summary>
        public void SetIsDownloading(bool IsDownloading) { }

        /// <summary>
        /// Gets value indicating if port is open
        /// </summary>
        /// <returns>Returns true if port is open</returns>
        public bool IsPortOpen() { return true; }

        /// <summary>
        /// Gets the download object (none for the stub)
        /// </summary>
        public ICMDownload Download
        {
            get
            {
                // Always returns null, so callers must handle a missing download object.
                return null;
            }
        }

        /// <summary>
        /// Discards the download object, so Download keeps returning null.
        /// </summary>
        public void SetDownload(ICMDownload download) { }

        /// <summary>
        /// Both Write overloads report success without recording anything in the history.
        /// </summary>
        public bool Write(string msg) { return true; }
        public bool Write(byte[] buffer, int offset, int count) { return true; }

        #endregion privates

        #region builder command method
        /// <summary>
        /// build status 
        /// </summary>
        /// <returns></returns>
        private string GetStatus()
        {
            // Always returns the same fixed status, whatever the family or alarms.
            StringBuilder status = new StringBuilder();

            status.Append("STATUS=");

            // <any_board.major> <any_board.minor> <main_board.equipment>
            status.Append("2,5,5,");
            // main_board.cell_status

            status.Append("OK,");
            // <main board.clock_status>
            status.Append("LOCKED,");
            // <main board.sig_status>
            status.Append("OK,");
            // <main_board.alarm_status>
            status.Append("AL;");

            return status.ToString();
        }

        /// <summary>
        /// build output state
        /// </summary>
        /// <returns></returns>
        private string GetOutputState()
        {
            // Only the two 500H families get the 8-output listing; every other family, the 1_3U
            // ones included, gets the 11-output listing.
            if (this.family == eModuleFamily.ecmMonboardJessyWithOCXO10M_500H || this.family == eModuleFamily.ecmMonboardJessyAndQlab500H)
            {
            StringBuilder outputState = new StringBuilder();
            // The count after '=' matches the number of entries appended: eight entries, with the
            // last ending in ';'.
            outputState.Append("OUTPUT_STATE=8,\r\n");
            outputState.Append("1,PPS,OK,\r\n2,PPS,SQ,\r\n3,PPS,OK,\r\n4,PPS,OK,\r\n");

                outputState.Append("5,10M_S,OK,\r\n");
                outputState.Append("6,10M_S,AL,\r\n");
                outputState.Append("7,5M_S,OK,\r\n");
                outputState.Append("8,100M_S,EX;\r\n");
                return outputState.ToString();
            }
            else
            {
                StringBuilder outputState = new StringBuilder();
                // Announces eleven entries, and eleven are appended, numbered 1 to 11.
                outputState.Append("OUTPUT_STATE=11,\r\n");
                outputState.Append("1,PPS,OK,\r\n2,PPS,OK,\r\n3,PPS,OK,\r\n4,PPS,OK,\r\n");

                outputState.Append("5,2048K,OK,\r\n");
                outputState.Append("6,2048K,OK,\r\n");
                outputState.Append("7,E1,OK,\r\n");
                outputState.Append("8,T1,OK,\r\n");
                outputState.Append("9,2048K_L,OK,\r\n");
                outputState.Append("10,5M_S,OK,\r\n");
                outputState.Append("11,10M_S,OK,\r\n");
                return outputState.ToString();
            }
        }

       private string GetBatteryState()
        {
            // The two 500H families report a battery that is present but not charging; every other
            // family reports no battery and a DC supply.
            if (this.family == eModuleFamily.ecmMonboardJessyWithOCXO10M_500H || this.family == eModuleFamily.ecmMonboardJessyAndQlab500H)
            {
                //BATTERY_STATE=
                // status BATTERY_STATE [CHARGE_SUSPEND|IDLE|FASTCHARGE|TESTING] [BATT|NO_BATT]
                //;

                StringBuilder time = new StringBuilder();

                time.Append("BATTERY_STATE=");

                time.Append("CHARGE_SUSPEND,");
                time.Append("BATT;");
                return time.ToString();
            }
            else
                return "BATTERY_STATE=NO_BATT,DC;";
        }

        private string GetFamilyType()
        {
            // Maps four families to their type codes. Any other family falls back to the same
            // reply as the first case.
            if (family == eModuleFamily.ecmMonboardJessyWithOCXO10M_500H)
                return "TYPE=3300,BASE;";
            else if (family == eModuleFamily.ecmMonboardJessyWithOCXO10M_1_3U)
                return "TYPE=3350,BASE;";
            else if (family == eModuleFamily.ecmMonboardJessyAndQlab500H)
                return "TYPE=3200,BASE;";
            else if (family == eModuleFamily.ecmMonboardJessyAndQlab1_3U)
                return "TYPE=3250,BASE;";
            else
                return "TYPE=3300,BASE;";
        }

        /// <summary>
        /// Lists each user whose level field does not exceed AuthorityLevel. For example, after
        /// logging in as USRB (level 2), the level-3 entries are left out and all level 0 to 2
        /// entries are listed.
        /// </summary>
        private string GetUserList()
        {
            StringBuilder userList = new StringBuilder();
            userList.Append("USER_LIST=");

            foreach (KeyValuePair<string, string[]> item in lstUser)
            {
                if (this.AuthorityLevel >= Utilities.ConvertWithDefault<int>(item.Value[0], 0))
                {
                    // Writes each entry as name, its six fields and a trailing ",\r\n".
                    userList.Append(item.Key+","+string.Join(",", item.Value) + ",\r\n");
                }
            }


            // TrimEnd() removes the final CR/LF and the next trim removes the final comma, before
            // ";\r\n" closes the list. With no matching users the reply is "USER_LIST=;\r\n".
            return userList.ToString().TrimEnd().TrimEnd(new char[] { ',' }) + ";\r\n";
        }

        public void SetModuleFamily(eModuleFamily moduleFamily)
        {
            // Changes the family-dependent replies from the next command on; history and
            // monitoring state are untouched.
            this.family = moduleFamily;
        }

        private void AddToHistory(CommEventArgs commMsg)
        {
            // Assigns the current count as the Id and then increments it, so Ids start at 0 and
            // rise by one per record.
            commMsg.Id = this.messageCount++;
            // Enqueues the entry into the fixed-size queue created with Globals.MaxHistory
            // capacity.
            this.commHistory.Enqueue(commMsg);
        }

        #endregion

    }
}
