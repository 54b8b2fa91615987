/*
 * Sends text commands to a device over TCP through a Client object and waits for the reply, as the
 * network implementation of ICMCom. A command runs through the four-argument SendCmd, which holds
 * padLock while it picks a timeout, records the message in a bounded history, reconnects if
 * allowed and sends. It then blocks on autoEventDataReceived until OnDataReceived signals that the
 * client has data, or until the timeout runs out, and reads the reply from the client's
 * LastReceivedData. ConnectToHostServer and DoServerDisconnect replace or clear the client and the
 * wait event; the disconnect path runs without the lock, so readers copy these fields to locals
 * first. Serial-port settings are accepted and ignored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.IO.Ports;
using System.Threading;

namespace CYMETRA
{
    public class CMTCPCom : ICMCom
    {
        /// <summary>
        /// Serializes SendCmd and SetModuleFamily, so one command and its answer finish before the
        /// next starts and the module family cannot change mid-command.
        /// </summary>
        private readonly object padLock = new object();

        private Socket socketCmd;
        private IPAddress address;
        private int port;
        private AESCrypto aes;
        private bool autoReconnect;
        /// <summary>
        /// Reply wait in milliseconds, passed to WaitOne; 3000 by default and again after
        /// ResetCmdTimeout.
        /// </summary>
        private int rcvdTimeout;
        private AutoResetEvent cmdSent;
        private AutoResetEvent answerReceived;
        private LogWriter logWriter;
        private FixedSizedQueue<CommEventArgs> commHistory;
        /// <summary>
        /// Counts every message ever added to history, not only those still held in the bounded
        /// queue.
        /// </summary>
        private UInt64 messageCount = 0;
        private eModuleFamily moduleFamily;
        private ICMDownload download;

        /// <summary>
        /// Signalled by OnDataReceived when the client gets data; reset before each send, and set,
        /// disposed and nulled on disconnect.
        /// </summary>
        AutoResetEvent autoEventDataReceived = null;

        /// <summary>
        /// Current connection; built by ConnectToHostServer and nulled by DoServerDisconnect.
        /// </summary>
        Client client = null;

        public event SpontaneousEventHandler SpontaneousReceived;

        public CMTCPCom()
        {
            this.messageCount = 0;
            this.address = new IPAddress(new byte[]{0,0,0,0});
            this.port = 7;
            this.rcvdTimeout = 3000;
            this.autoReconnect = false;
            this.moduleFamily = eModuleFamily.Na;
            this.aes = new AESCrypto();
            this.answerReceived = new AutoResetEvent(false);
            this.cmdSent = new AutoResetEvent(false);
            // History holds at most Globals.MaxHistory entries.
            this.commHistory = new FixedSizedQueue<CommEventArgs>(Globals.MaxHistory);
        }

        public bool IsRS
        {
            get { return false; }
        }

        public bool AutoReconnect
        {
            get
            {
                return this.autoReconnect;
            }
            set
            {
                this.autoReconnect = value;
            }
        }

        public int MaxNbBytesInBuffer
        {
            get { return 0; }
        }

        public List<DebugInfo> DebugInfoList
        {
            get { return null; }
        }

        public bool FixedBaudRate
        {
            get { return true; }
            set
            {
            }
        }

        public bool BinarySpontaneous
        {
            get { return false; }
            set { }
        }

        public int BinarySpontaneousSize
        {
            get { return 0; }
            set { }
        }

        public CommEventArgs[] CommHistory
        {
            get { return this.commHistory.ReversedItems; }
        }

        public ulong CommHistoryLastId
        {
            get { return this.messageCount; }
        }

        public bool IsOffline()
        {
            return false;
        }

        /// <summary>
        /// Creates the writer only on the first call, named from prefs.NeName; later calls reuse it
        /// and only switch logging according to prefs.LogComm.
        /// </summary>
        public void InitializeLogFile(bool enable, IPreferences prefs)
        {
            if (this.logWriter == null)
            {
                this.logWriter = new LogWriter(prefs.NeName);
                this.logWriter.Start();
            }
            this.logWriter.EnableLog(prefs.LogComm);
        }

        /// <summary>
        /// Does nothing before InitializeLogFile has created a writer, or after CloseConnection has
        /// stopped and cleared it.
        /// </summary>
        public void LogToFile(bool enable)
        {
            if (this.logWriter != null)
            {
                this.logWriter.EnableLog(enable);
            }
        }

        public String ComPort
        {
            get { return String.Empty; }
        }

        public ICMDownload Download
        {
            get { return this.download; }
        }

        public void SetDownload(ICMDownload download)
        {
            this.download = download;
            this.download.SetSerialPort(this);
        }

        /// <summary>
        /// Drains the bytes the socket already holds, up to 64 KiB per Receive, until Available
        /// reaches zero. It does nothing when there is no socket or it is not connected, and any
        /// socket error just ends the drain.
        /// </summary>
        public void FlushPort()
        {
            try
            {
                if (this.socketCmd == null || !this.socketCmd.Connected) return;
                Byte[] b = new Byte[65536];
                while (this.socketCmd.Available > 0)
                {
                    this.socketCmd.Receive(b);
                }
            }
            catch
            {
            }
        }

        public void SetCmdTimeout(int timeout)
        {
            this.rcvdTimeout = timeout;
        }

        public void ResetCmdTimeout()
        {
            this.rcvdTimeout = 3000;
        }

        private void AddToHistory(CommEventArgs commMsg)
        {
            // Takes the current count as the id, then increments it: after two messages the ids
            // are 0 and 1, and CommHistoryLastId reads 2.
            commMsg.Id = this.messageCount++;
            this.commHistory.Enqueue(commMsg);
        }

        /// <summary>
        /// Returns false at once with an empty answer when the link is down and reconnecting is
        /// off; otherwise the four-argument overload may reconnect.
        /// </summary>
        public bool SendCmd(string toSend, out string answer, bool waitAnswer)
        {
            if (!IsPortOpen() && !autoReconnect)
            {
                answer = String.Empty;
                return false;
            }
            return SendCmd(toSend, out answer, waitAnswer, false);
        }

        /// <summary>
        /// Same gate as the single-answer overload, then defers to the three-argument form.
        /// </summary>
        public bool SendCmd(string toSend, out string[] answers, int nbAnswers, bool isPolling)
        {
            if (!IsPortOpen() && !autoReconnect)
            {
                answers = null;
                return false;
            }
            return SendCmd(toSend, out answers, nbAnswers);
        }

        /// <summary>
        /// Multi-answer commands send nothing here: answers is null and the result is false.
        /// </summary>
        public bool SendCmd(string toSend, out string[] answers, int nbAnswers)
        {
            answers = null;
            return false;
        }

        /// <summary>
        /// Returns true at once if the client already reports connected; otherwise
        /// ConnectToHostServer replaces the client and wait event.
        /// </summary>
        public bool OpenConnection()
        {
            if (logWriter != null)
            {
                logWriter.SubmitMsgToWrite(Utilities.Format("{0} Open a new connection : {1}", DateTime.Now, "Start"));
            }

            if (this.IsPortOpen())
            {
                if (logWriter != null)
                {
                    logWriter.SubmitMsgToWrite(Utilities.Format("{0} Connection already open : {1}", DateTime.Now, "Start"));
                }
                return true;
            }
            else
                return this.DoServerConnect();
        }

        public bool OpenConnectionWithoutSync()
        {
            return OpenConnection();
        }

        /// <summary>
        /// Only logs the closure; with stopLog the writer is stopped and cleared, so a later
        /// InitializeLogFile creates a new one.
        /// </summary>
        private void CloseConnection(bool stopLog)
        {
            if (logWriter != null)
            {
                logWriter.SubmitMsgToWrite(Utilities.Format("{0} The Connection is closed....", DateTime.Now.ToString()));
                if (stopLog)
                {
                    logWriter.Stop();
                    logWriter = null;
                }
            }
        }

        /// <summary>
        /// Tears down the client and wait event first, then logs the closure and stops the log
        /// writer.
        /// </summary>
        public void CloseConnection()
        {
            this.OnDisconnect();

            CloseConnection(true);
        }

        /// <summary>
        /// Errors from shutdown, disconnect or close are swallowed, and the finally clears
        /// socketCmd either way.
        /// </summary>
        void CloseSocket()
        {
            if (this.socketCmd != null)
            {
                try
                {
                    try
                    {
                        this.socketCmd.Shutdown(SocketShutdown.Both);
                        this.socketCmd.Disconnect(false);
                        this.socketCmd.Close();
                    }
                    catch (System.Exception)
                    {
                    }
                }
                finally
                {
                    this.socketCmd = null;
                }
            }
        }

        public void SetIPAddress(IPAddress address, int port)
        {
            this.address = address;
            this.port = port;
        }

        public void SetComPort(string Port, int Baud, int DataBits, Parity parity)
        {
        }

        public void SetComPort(string Port, int Baud, int DataBits, Parity parity, StopBits stopBits)
        {
        }

        public void AddSpontaneousEventHandler(SpontaneousEventHandler handler)
        {
            this.SpontaneousReceived += handler;
        }

        public void RemoveSpontaneousEventHandler(SpontaneousEventHandler handler)
        {
            this.SpontaneousReceived -= handler;
        }

        public void SetIsDownloading(bool IsDownloading)
        {
        }

        /// <summary>
        /// Copies client to a local because DoServerDisconnect can null the field between the null
        /// check and the Connected read.
        /// </summary>
        public bool IsPortOpen()
        {
            Client openClient = this.client;
            if (openClient == null)
                return false;
            return openClient.Connected;
        }

        public bool Write(string msg)
        {
            return true;
        }

        public bool Write(byte[] buffer, int offset, int count)
        {
            return true;
        }

		/// <summary>
		/// The returned answer is the client's raw text, or a TIMEOUT or NO_CLIENT marker set here.
		/// The result is false for an empty answer or for NO_DATA_AVAILABLE, TIMEOUT,
		/// CONNECTION_ABORTED or NO_CLIENT, and true otherwise. When waitAnswer is false it is true
		/// right after the send, without waiting.
		/// </summary>
		public bool SendCmd(string toSend, out string answer, bool waitAnswer, bool isPolling)
        {
            lock (this.padLock)
            {
                List<byte> bytes = new List<byte>();
                answer = string.Empty;

                // determine timeout
                int timeout = this.rcvdTimeout;
                // For the four TORVALIX families the wait comes from the command name instead of
                // rcvdTimeout: for "GET_X[1]", splitting on '[' or '(' leaves "GET_X", which
                // Utilities.GetTimeOut turns into a timeout.
                switch (this.moduleFamily)
                {
                    case eModuleFamily.TORVALIX3300:
                    case eModuleFamily.TORVALIX3350:
                    case eModuleFamily.TORVALIX3200:
                    case eModuleFamily.TORVALIX3250:
                        string cmd = toSend.Split(new char[]{'[', '('})[0];
                        timeout = Utilities.GetTimeOut(cmd);
                        break;
                }

                // The terminator is added before the rename and the history entry, so the history
                // shows exactly the line that is sent.
                toSend = toSend + "\r\n";
                // Both finalize variants go out as one command: "DWNLD_FINALIZE_CBU\r\n" becomes
                // "DWNLD_FINALIZE\r\n". Every "_OTHER" and "_CBU" in the line is removed, not only
                // the suffix.
                if (toSend.Contains("DWNLD_FINALIZE_OTHER") || toSend.Contains("DWNLD_FINALIZE_CBU"))
                {
                    toSend = toSend.Replace("_OTHER", "").Replace("_CBU", "");
                }
                // Logged as sent before the connection check, so a refused command still appears
                // in history.
                this.AddToHistory(new CommEventArgs(toSend, DateTime.Now, eMsgType.SEND));

                if (!IsPortOpen())
                {
                    // The reconnect result is not checked here; the IsPortOpen test below decides
                    // whether to send.
                    if (autoReconnect)
                        ConnectToHostServer();
                    else
                    {
                        if (logWriter != null)
                        {
                            logWriter.SubmitMsgToWrite(Utilities.Format("{0} connection closed : {1}", 
                                DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss.fff"), "Not Reconnect. Stop and return"));
                        }
                        return false;
                    }
                }

                if (IsPortOpen())
                {
                    // Clears any pending signal before sending, so earlier data is not taken as
                    // this command's answer.
                    this.InitializeServerConnection();

                    Client sendClient = client;
                    if (sendClient != null)
                    {
                        sendClient.SendMessage(toSend);
                    }

                    if (!waitAnswer)
                    {
                        return true;
                    }

                    // Local copies guard against DoServerDisconnect nulling or disposing the event
                    // and client during the wait. A null event counts as a timeout. If the event
                    // was disposed, the wait counts as woken, and the answer comes from the client
                    // if one is still set, else NO_CLIENT.
                    AutoResetEvent dataEvent = autoEventDataReceived;
                    bool signalled;
                    try
                    {
                        signalled = (dataEvent != null) && dataEvent.WaitOne(timeout);
                    }
                    catch (ObjectDisposedException)
                    {
                        signalled = true;
                    }
                    if (signalled)
                    {
                        Client answerClient = client;
                        if (answerClient != null)
                        {
                            answer = answerClient.LastReceivedData;
                        }
                        else
                            answer = "NO_CLIENT";
                    }
                    else
                    {
                        answer = "TIMEOUT";
                    }

                    eMsgType msgType = eMsgType.RECEIVED;
                    // Replies starting with MON_DATA are recorded as spontaneous, though they are
                    // still returned as this command's answer.
                    if (answer.StartsWith("MON_DATA"))
                    {
                        msgType = eMsgType.SPONTANEOUS;
                    }
                    // Null characters are stripped only in the history copy; the returned answer
                    // keeps them.
                    this.AddToHistory(new CommEventArgs(answer.Replace("\0", string.Empty), DateTime.Now, msgType));

                    if ((answer.Length == 0) || answer.Equals("NO_DATA_AVAILABLE") || answer.Equals("TIMEOUT") || answer.Equals("CONNECTION_ABORTED") || answer.Equals("NO_CLIENT"))
                    {
                        return false;
                    }
                    return true;
                }
                else
                {
                    answer = "NO_CLIENT";
                    return false;
                }
            }
        }

        /// <summary>
        /// Takes the lock so the family used to choose a timeout cannot change while a command is
        /// in flight.
        /// </summary>
        public void SetModuleFamily(eModuleFamily moduleFamily)
        {
            lock (this.padLock)
            {
                this.moduleFamily = moduleFamily;
            }
        }


        /// <summary>
        /// Creates the event on first use or after a disconnect has nulled it; otherwise it clears
        /// any pending signal. Errors are only written to the console.
        /// </summary>
        private void InitializeServerConnection()
        {
            try
            {
                if (autoEventDataReceived == null)
                {
                    autoEventDataReceived = new AutoResetEvent(false);
                }
                else
                {
                    autoEventDataReceived.Reset();
                }
            }
            catch (Exception ex)
            {
                string message = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                Console.WriteLine(string.Format("EXCEPTION IN: InitializeServerConnection - {0}", message));
            }
        }

        private bool DoServerConnect()
        {
            return ConnectToHostServer();
        }

        /// <summary>
        /// Connects with the server.
        /// </summary>
        private bool ConnectToHostServer()
        {
            Console.WriteLine("\nIN ConnectToHostServer\n");

            // Starts from a clean state: the old event is released and the old client is detached
            // and disconnected. Client is therefore normally null below, and a new one is built.
            DoServerDisconnect();

            InitializeServerConnection();

            try
            {
                if (client == null)
                {
                    // The new client gets this object's handlers, so received data wakes SendCmd
                    // and a dropped link triggers teardown.
                    client = new Client(logWriter);

                    client.OnDisconnected += OnDisconnect;
                    client.OnReceiveData += OnDataReceived;
                }
                else
                {
                    if (client.Connected)
                        return true;
                }

                // Success is judged by Connected after Connect returns; an exception leads to a
                // console line and false.
                client.Connect(address, port);

                if (client.Connected)
                {
                    if (logWriter != null)
                    {
                        logWriter.SubmitMsgToWrite(Utilities.Format("{0} Open a new connection : {1}", DateTime.Now, "New connection success"));
                    }
                    return true;
                }
                if (logWriter != null)
                {
                    logWriter.SubmitMsgToWrite(Utilities.Format("{0} Open a new connection : {1}", DateTime.Now, "New connection failed"));
                }
                return false;
            }
            catch (Exception ex)
            {
                string message = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                Console.WriteLine(string.Format("EXCEPTION IN: ConnectToHostServer - {0}", message));
            }
            return false;
        }

        /// <summary>
        /// Callback for data received from server.
        /// </summary>
        private void OnDataReceived()
        {
            // Stamps the time of the latest incoming data on the client, then wakes a SendCmd
            // waiting on the event; with no event present, the data raises no signal.
            Client receivingClient = client;
            if (receivingClient != null)
            {
                receivingClient.LastDataFromServer = DateTime.Now;
            }

            AutoResetEvent dataEvent = autoEventDataReceived;
            if (dataEvent != null)
                dataEvent.Set();
        }

        /// <summary>
        /// Handles a disconnection from the server.
        /// </summary>
        private void OnDisconnect()
        {
            DoServerDisconnect();
        }

        /// <summary>
        /// Releases the wait event and the TCP client.
        /// </summary>
        private void DoServerDisconnect()
        {
            Console.WriteLine("\nIN DoServerDisconnect\n");

            try
            {
                try
                {
                    // The event is set before it is closed, so a SendCmd blocked in WaitOne
                    // returns at once instead of waiting out its timeout. Errors here are printed,
                    // and the client teardown below still runs.
                    if (autoEventDataReceived != null)
                    {
                        autoEventDataReceived.Set();
                        autoEventDataReceived.Close();
                        autoEventDataReceived.Dispose();
                    }
                    autoEventDataReceived = null;
                }
                catch (Exception ex3)
                {
                    Console.WriteLine(string.Format("DoServerDisconnectA: {0}", ex3.Message));
                }
            }
            finally
            {
            }

            try
            {
                try
                {
                    // Handlers are detached before Disconnect, so events the client raises
                    // afterward no longer reach this object; client is cleared only if Disconnect
                    // does not throw.
                    if (client != null)
                    {
                        if (client.OnReceiveData != null)
                            client.OnReceiveData -= OnDataReceived;

                        if (client.OnDisconnected != null)
                            client.OnDisconnected -= OnDisconnect;

                        client.Disconnect();
                        client = null;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(string.Format("DoServerDisconnectA: {0}", ex.Message));
                }
            }
            finally
            {
            }
        }



    }
}
