/*
 * Drives a command-and-answer exchange over a serial port. A dedicated reading thread pulls bytes
 * one at a time and feeds them to AnalyzeByte, unless a firmware download has taken them over.
 * AnalyzeByte removes 42-byte binary frames that start with 0x02, then builds text lines that
 * CheckCurrentReadLine sorts into spontaneous messages (starting with "$" or "MON_DATA=") and
 * command answers ending in ";\r\n". Answers are queued in readLines and signalled through
 * answerReceived, and SendCmd waits on that signal while holding a lock on the instance;
 * spontaneous messages go to event handlers on pool tasks. Every send and receive is also numbered
 * into a history queue, and FlushPort (called by OpenConnection) must run before the reading
 * thread starts because it creates the line buffer.
 */
#region

using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CYMETRA;

#endregion

namespace CYMETRA
{
    /// <summary>
    /// This class is responsible for all communication with the physical CoherentManager
    /// </summary>
    public class CMSerialCom : ICMCom
    {
        /// <summary>
        /// Set by CheckCurrentReadLine each time an answer line is queued in readLines; SendCmd
        /// resets it before writing and then waits on it.
        /// </summary>
        private AutoResetEvent answerReceived;

        private SerialPort com;
        /// <summary>
        /// Answer timeout in milliseconds, also copied to the port's ReadTimeout by Init and
        /// SetCmdTimeout.
        /// </summary>
        private int rcvdTimeout;
        /// <summary>
        /// Complete answers, each ending in ";\r\n", in arrival order; SendCmd always takes the one
        /// at index 0.
        /// </summary>
        private List<string> readLines;
        /// <summary>
        /// Text received since the last completed message, including any remainder left after one.
        /// </summary>
        private StringBuilder readCurrentLine;
        /// <summary>
        /// Raw bytes collected while BinarySpontaneous is on; stays null until that property is
        /// first set to true.
        /// </summary>
        private List<byte> readBinarySpontaneous;
        /// <summary>
        /// True from a 0x02 start byte until 42 frame bytes have been counted.
        /// </summary>
        bool IsReceivingDatangBinaryData;
        /// <summary>
        /// Bytes of the current binary frame counted so far, the 0x02 included; goes back to 0 when
        /// it reaches 42.
        /// </summary>
        int lengthOfReadBinaryDatangData;
        /// <summary>
        /// While true, every byte outside a binary frame is dropped, so text is ignored until a
        /// frame start arrives or OpenConnection's sync wait ends.
        /// </summary>
        bool WaitingBinaryDataForInit;

        private Thread readingThread;
        private AutoResetEvent readingThreadStarted;
        /// <summary>
        /// Starts signalled, meaning no reading thread runs; ReadingThread resets it on entry and
        /// sets it on exit, and CloseConnection waits on it.
        /// </summary>
        private AutoResetEvent readingThreadKilled;
        /// <summary>
        /// Set by CloseConnection; as an auto-reset event it is consumed by the reading thread's
        /// poll, so a thread started by a later OpenConnection is not stopped at once.
        /// </summary>
        private AutoResetEvent stopReadingThread;
        /// <summary>
        /// Set at the end of every binary frame; OpenConnection waits on it to line up with the
        /// frame stream.
        /// </summary>
        private AutoResetEvent eventSynchronizedWithBinary;

        /// <summary>
        /// While true, incoming bytes go to the download object and SendCmd refuses everything
        /// except the two DOWNLOAD switch commands.
        /// </summary>
        private bool IsDownloading;
        private ICMDownload download;

        /// <summary>
        /// When true, OpenConnection does not wait for a binary frame after opening.
        /// </summary>
        private bool NoBinarySync;

        public event Torvalix33xxMonitoringEventHandler DataReceived;
        public event SpontaneousEventHandler SpontaneousReceived;
        private bool bBinarySpontaneous;
        private int iBinarySpontaneousSize;
        /// <summary>
        /// When true, AnalyzeByte skips frame detection and sends every byte straight to line
        /// handling; nothing in this class sets it back to false after construction.
        /// </summary>
        private bool bDisableDatang;

        private LogWriter logWriter;

        /// <summary>
        /// Send and receive history, created in Init with Globals.MaxHistory as its size.
        /// </summary>
        private FixedSizedQueue<CommEventArgs> commHistory;

        /// <summary>
        /// Id the next history entry will receive; it grows by one per recorded entry.
        /// </summary>
        private ulong messageCount;

        private bool fixedBaudRate;
        /// <summary>
        /// Decides in SendCmd whether the answer timeout is looked up per command.
        /// </summary>
        private eModuleFamily moduleFamily;

        /// <summary>
        /// Serial error records added by OnErrorReceived and exposed through DebugInfoList.
        /// </summary>
        private List<DebugInfo> listDebug;


        /// <summary>
        /// Constructor which takes the SerialPort object as parameter.
        /// </summary>
        /// <param name="serialPort"></param>
        public CMSerialCom(SerialPort serialPort)
        {
            messageCount = 0;
            fixedBaudRate = false;
            bDisableDatang = false;
            bBinarySpontaneous = false;
            iBinarySpontaneousSize = 0;
            // This 500 ms is overwritten: Init calls ResetCmdTimeout, so rcvdTimeout and the
            // port's ReadTimeout both start at 3000 ms.
            rcvdTimeout = 500;
            NoBinarySync = false;
            Init(serialPort);
        }

        public CMSerialCom(SerialPort serialPort, bool noBinarySync)
        {
            messageCount = 0;
            rcvdTimeout = 500;
            fixedBaudRate = false;
            NoBinarySync = noBinarySync;
            Init(serialPort);
            // With noBinarySync, text is handled from the first byte instead of after the first
            // frame, yet 42-byte frames starting with 0x02 are still removed because
            // bDisableDatang stays false.
            if (NoBinarySync) WaitingBinaryDataForInit = false;

            moduleFamily = eModuleFamily.Na;

        }

        #region ICMCom Members

        #region ICMCom Members

        /// <summary>
        /// True if the serial port has nothing to do with socket
        /// </summary>
        public bool IsRS { get { return true; } }

        /// <summary>
        /// For socket
        /// </summary>
        public bool AutoReconnect
        {
            // A serial link never reconnects by itself, so the setter ignores its value.
            get { return false; }
            set { }
        }

        /// <summary>
        /// For socket ... 
        /// </summary>
        /// <returns></returns>
        public bool IsConnected()
        {
            // A serial link has no connection state to check, so this reports true even for a
            // closed port; IsPortOpen tells whether the port is open.
            return true;
        }

        public int MaxNbBytesInBuffer { get { return 0; } }
        

        #endregion

        public List<DebugInfo> DebugInfoList { get {return listDebug;} }

        public bool FixedBaudRate { get { return fixedBaudRate; } set { fixedBaudRate = value; } }

        public bool BinarySpontaneous
        {
            get { return bBinarySpontaneous; }
            set
            {
                // Turning this on also switches off 0x02 frame detection for good, since turning
                // it off again does not restore it, and starts a new empty byte buffer.
                bBinarySpontaneous = value;
                if(bBinarySpontaneous)
                {
                    bDisableDatang = true;
                    readBinarySpontaneous = new List<byte>();
                }
            }
        }

		/// <summary>
		/// Number of collected bytes needed before a "$" or "MON_DATA=" line is sent as a binary
		/// message; with 0, the first "$" byte is already enough.
		/// </summary>
		public int BinarySpontaneousSize { get { return iBinarySpontaneousSize; } set { iBinarySpontaneousSize = value; } }

        public CommEventArgs[] CommHistory { get { return commHistory.ReversedItems; } }
        

        /// <summary>
        /// messageCount is the id the next entry will get, so after entries 0 to 4 have been
        /// recorded this returns 5.
        /// </summary>
        public ulong CommHistoryLastId { get { return messageCount; } }

        public bool IsOffline() { return false; }
        #endregion

        #region Initialization

        /// <summary>
        /// handles initialization when constructor is called
        /// </summary>
        /// <param name="serialPort"></param>
        private void Init(SerialPort serialPort)
        {
            commHistory = new FixedSizedQueue<CommEventArgs>(Globals.MaxHistory);
            IsReceivingDatangBinaryData = false;
            lengthOfReadBinaryDatangData = 0;
            WaitingBinaryDataForInit = true;            
            IsDownloading = false;
            ResetCmdTimeout();

            com = serialPort;
            com.ErrorReceived += OnErrorReceived;
            com.PinChanged += OnPinChanged;
            com.ReadTimeout = rcvdTimeout;
            
            listDebug = new List<DebugInfo>();
            InitHandlers();        
        }

        /// <summary>
        /// handles initialization when constructor is called
        /// </summary>
        private void InitHandlers()
        {
            answerReceived = new AutoResetEvent(false);
            readingThreadStarted = new AutoResetEvent(false);
            // Signalled from the start because no reading thread exists yet.
            readingThreadKilled = new AutoResetEvent(true);
            stopReadingThread = new AutoResetEvent(false);
            eventSynchronizedWithBinary = new AutoResetEvent(false);
            readLines = new List<string>();
        }

        public void EnableLogFile(bool enable, IPreferences prefs)
        {
                //Nothing To do here!
        }

        /// <summary>
        /// Setter for Download
        /// </summary>
        public void SetDownload(ICMDownload download)
        {
            // The download object receives this instance so it can use the port. It must be set
            // before SetIsDownloading(true), since the reading thread then hands it every byte;
            // with none set, each such byte raises an exception that the reading loop catches and
            // discards.
            this.download = download;
            this.download.SetSerialPort(this);
        }

        /// <summary>
        /// Getter for Download
        /// </summary>
        public ICMDownload Download { get { return download; } }

        public bool IsPortOpen()
        {
            return com.IsOpen;
        }

        #endregion

        #region ReadingThread

        /// <summary>
        /// The reading thread - analyzes the bytes being received each time and starts the processing if a line is completed.
        /// </summary>
        public void ReadingThread()
        {
            // Marks the thread as running before the loop; the stop event is polled with a zero
            // timeout on every pass.
            readingThreadKilled.Reset();
            readingThreadStarted.Set();
            while (!stopReadingThread.WaitOne(0, false))
            {
                try
                {
                    // Polls BytesToRead instead of blocking in ReadByte, so the stop event is
                    // checked about every millisecond while the line is idle.
                    var bytesToRead = com.BytesToRead;
                    if (bytesToRead > 0)
                    {
                        var readByte = com.ReadByte();
                        // IsDownloading is read for each byte, so changing it sends the very next
                        // byte to the other parser.
                        if (IsDownloading)
                            download.AnalyzeByteDWNLD(readByte);
                        else
                            AnalyzeByte(readByte);
                    }
                    else Thread.Sleep(1);
                }
                catch (Exception)
                {
                    // Any exception from reading or parsing is swallowed and the loop goes on; the
                    // byte involved is not retried.
                    Thread.Sleep(1);
                }
            }
            readingThreadKilled.Set();
        }



        private void OnPinChanged(object sender, SerialPinChangedEventArgs e)
        {
            
        }

        private void OnErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            // Runs on the port's event thread and records the time, the error type and how many
            // bytes were waiting.
            listDebug.Add(new DebugInfo(DateTime.Now,e.EventType, com.BytesToRead));
        }

        /// <summary>
        /// Records on a pool task, so neither the reading thread nor SendCmd waits for logging; ids
        /// are taken from messageCount in the order these tasks run.
        /// </summary>
        private async void AddToHistory(CommEventArgs commMsg)
        {
            await Task.Run(() =>
            {
                //log for communication analysis (debug)
                if (logWriter != null)
                {
                    logWriter.SubmitMsgToWrite(commMsg.Message);
                }

                commMsg.Id = messageCount++;
                    commHistory.Enqueue(commMsg);
                }
            );
        }

        /// <summary>
        /// Being async void, it returns to the reading thread at its first await; the DataReceived
        /// handlers, then the SpontaneousReceived handlers, then the history entry follow in that
        /// order on pool tasks. DataReceived is skipped when RawMessage is blank, but
        /// SpontaneousReceived and the history entry still run.
        /// </summary>
        private async void NotifySpontaneous(CommEventArgs commMsg)
        {

            if (!String.IsNullOrWhiteSpace(commMsg.RawMessage))
            {
                if (DataReceived != null)
                {
                    await Task.Run(() =>
                    {
                        // Handlers are called one after another in subscription order.
                        Delegate[] clients = DataReceived.GetInvocationList();
                        foreach (Torvalix33xxMonitoringEventHandler handler in clients)
                        {

                            handler(commMsg.RawMessage);
                        }
                    })
                    ;
                }
            }

            if (SpontaneousReceived != null)
            {
                await Task.Run(() =>
                {
                    Delegate[] clients = SpontaneousReceived.GetInvocationList();
                    foreach (SpontaneousEventHandler handler in clients)
                    {

                        handler(this, commMsg);
                    }
                })
                ;
            }
            AddToHistory(commMsg);
        }


        /// <summary>
        /// This method receives all bytes from the serial port, determines if its DATANG message or single Send/Receive command messages
        /// </summary>
        /// <param name="readByte"></param>
        private void AnalyzeByte(int readByte)
        {
            // A 0x02 outside a frame starts a 42-byte binary frame, with the 0x02 counted as byte
            // 1, and no frame byte reaches the text parser.
            if(!bDisableDatang)
            {
                // A 0x02 inside a frame is counted as an ordinary frame byte, so the frame length
                // stays 42.
                if (readByte == 2 && !IsReceivingDatangBinaryData)
                {
                    WaitingBinaryDataForInit = false;
                    lengthOfReadBinaryDatangData++;
                    IsReceivingDatangBinaryData = true;
                    return;
                }

                if(IsReceivingDatangBinaryData)
                {
                    lengthOfReadBinaryDatangData++;
                    // Example: the 0x02 makes the count 1, the next 40 bytes raise it to 41 and
                    // return here, and the 42nd byte ends the frame, resets the count and signals
                    // eventSynchronizedWithBinary.
                    if (lengthOfReadBinaryDatangData < 42)
                    {
                        return;
                    }

                    IsReceivingDatangBinaryData = false;
                    lengthOfReadBinaryDatangData = 0;
                    eventSynchronizedWithBinary.Set();
                    return;
                }
                else if(WaitingBinaryDataForInit)
                {
                    // Until the first frame start is seen or the sync wait gives up, every other
                    // byte is discarded.
                    return;
                }
            }

            // The byte is collected before line splitting, so a binary message keeps every raw
            // byte, CR and LF included.
            if(bBinarySpontaneous) readBinarySpontaneous.Add((byte)readByte);

            string readToLine;
            //this is for reading but checking for 0D0A (CR+LF or \r\n)
            if (readByte == 0x0D) readToLine = "\r";
            else if (readByte == 0x0A) readToLine = "\n";
            else readToLine = Convert.ToChar(readByte).ToString();

            if (readToLine.Length == 0)
                return;

            // Each call carries exactly one character, so readToLine has length 1: a plain
            // character takes the first branch, and ';' (i = 0) lands in the branch where the
            // length equals i + 1, after the ';' itself has been appended.
            int i = readToLine.IndexOf(";", StringComparison.Ordinal);
            if (i == -1)
            {
                // A check runs after every appended character, so a message is emitted as soon as
                // its terminator arrives.
                readCurrentLine.Append(readToLine);
                CheckCurrentReadLine();
            }
            else
            {
                readCurrentLine.Append(readToLine.Substring(0, i + 1));
                if (readToLine.Length == i + 1 + 2)
                {
                    readCurrentLine.Append(readToLine.Substring(i + 1, 2));
                    CheckCurrentReadLine();
                }
                else if (readToLine.Length == i + 1 + 1)
                {
                    readCurrentLine.Append(readToLine.Substring(i + 1, 1));
                    CheckCurrentReadLine();
                }
                else if (readToLine.Length == i + 1)
                {
                    //not needed to append anything
                    CheckCurrentReadLine();
                }
                else
                {
                    readCurrentLine.Append(readToLine.Substring(i + 1, 2));
                    CheckCurrentReadLine();
                    if (readToLine.Length > i + 1 + 2)
                    {
                        //if the remaining characters of the read line belongs to next line (out of spontaneous event or with bulk read commands)
                        readCurrentLine = new StringBuilder();
                        readCurrentLine.Append(readToLine.Substring(i + 1 + 2, readToLine.Length - (i + 1 + 2)));
                        CheckCurrentReadLine();
                    }
                }
            }

        }

        /// <summary>
        /// Decides whether the buffered text now holds a complete message. Lines starting with "$"
        /// or "MON_DATA=" are spontaneous and end at "\r\n"; any other line of two or more
        /// characters is an answer and ends only at ";\r\n", so an answer without ';' keeps
        /// growing. Text after a terminator starts the next line.
        /// </summary>
        private void CheckCurrentReadLine()
        {
            var currentline = readCurrentLine.ToString();

            // The buffer is never empty here, because every caller appends before calling. Until
            // nine characters are buffered, a "MON_DATA=" line is checked as an answer, which
            // cannot complete before ";\r\n" appears.
            if ((currentline.Substring(0, 1) == "$") || ((currentline.Length >= 9) && (currentline.Substring(0, 9) == "MON_DATA=")))
            {
                if (bBinarySpontaneous)
                {
                    // Example: with BinarySpontaneousSize 10 and a "$" message, this runs after
                    // each byte and fires once 10 bytes are collected; the whole byte list is
                    // sent, then both buffers start over, and the text terminator is never looked
                    // at in this mode.
                    if(readBinarySpontaneous.Count >= BinarySpontaneousSize)
                    {
                        var commMsg = new CommEventArgs(readBinarySpontaneous, DateTime.Now, eMsgType.BIN_SPONTANEOUS);
                        NotifySpontaneous(commMsg);
                        readBinarySpontaneous.Clear();
                        readCurrentLine = new StringBuilder();
                    }
                }
                else
                {
                    // Example: the buffer "$ABC\r\n" gives index 4, so the message is the first 6
                    // characters and the remainder is empty.
                    var index = currentline.IndexOf("\r\n", StringComparison.Ordinal);
                    if (index != -1)
                    {
                        string remaining = "";
                        // Since a check follows every byte, the terminator normally sits at the
                        // very end and remaining stays empty.
                        if (index != readCurrentLine.Length - 2)
                            remaining = currentline.Substring(index + 2, readCurrentLine.Length - (index + 2));


                        var commMsg = new CommEventArgs(currentline.Substring(0, index + 2), DateTime.Now, eMsgType.SPONTANEOUS);
                        NotifySpontaneous(commMsg);
                            
                        readCurrentLine = new StringBuilder();
                        readCurrentLine.Append(remaining);
                    }
                }

            }
            else if (currentline.Length > 1)
            {
                // Example: the buffer "OK;\r\n" gives index 2, so the answer is its first 5
                // characters, queued for SendCmd and signalled.
                var index = currentline.IndexOf(";\r\n", StringComparison.Ordinal);
                if (index != -1)
                {
                    string remaining = "";
                    if (index != readCurrentLine.Length - 3)
                        remaining = currentline.Substring(index + 3, readCurrentLine.Length - (index + 3));
                    
                    readLines.Add(currentline.Substring(0, index + 3));
                    answerReceived.Set();
                    readCurrentLine = new StringBuilder();
                    readCurrentLine.Append(remaining);
                    // An answer also throws away the bytes gathered for a binary message, so
                    // binary collection restarts after every answer.
                    if (readBinarySpontaneous != null) readBinarySpontaneous.Clear();
                }
            }
        }
        #endregion

        #region SendCmd
        /// <summary>
        /// This method sets the command timeout value
        /// </summary>
        /// <param name="timeout"></param>
        public void SetCmdTimeout(int timeout)
        {
            // Negative values are ignored and 0 is accepted. The port's ReadTimeout follows; if
            // setting it fails, rcvdTimeout still keeps the new value.
            if (timeout >= 0)
            {
                rcvdTimeout = timeout;
                try
                {
                    com.ReadTimeout = timeout;
                }
                catch (Exception)
                {
                }
            }

        }

        /// <summary>
        /// This method resets the command timeout value
        /// </summary>
        public void ResetCmdTimeout()
        {
            // Only rcvdTimeout goes back to 3000 ms; the port's ReadTimeout keeps whatever
            // SetCmdTimeout last gave it.
            rcvdTimeout = 3000;            
        }

        public bool SendCmd(string toSend, out string answer, bool waitAnswer, bool isPolling)
        {
            // During a download only the two switch commands pass, compared exactly, so
            // "DOWNLOAD(OFF)" without ';' is refused.
            if (IsDownloading && toSend != "DOWNLOAD(OFF);" && toSend != "DOWNLOAD(ON);")
            {
                answer = "";
                if (logWriter != null)
                {
                    logWriter.SubmitMsgToWrite(
                        Utilities.Format("{0} Sending  {1} is forbidden. Download processing!!",
                            DateTime.Now, toSend));
                }
                return false;
            }
            // Keeps one command-and-answer exchange at a time per instance; in this class only the
            // SendCmd variants take this lock.
            lock (this)
            {
                if (!com.IsOpen)
                {
                    answer = "";
                    return false;
                }
                // The "\r" is added here, and WriteLine then appends the port's NewLine as well.
                toSend += "\r";
                var timeout = rcvdTimeout;
                // For these module families the timeout comes from the command name instead of
                // rcvdTimeout: "SET(1);\r" looks up "SET", while a command without '[' or '(' such
                // as "STATUS;\r" is looked up whole, trailing "\r" included.
                switch (moduleFamily)
                {
                    case eModuleFamily.TORVALIX3300:
                    case eModuleFamily.TORVALIX3350:
                    case eModuleFamily.TORVALIX3200:
                    case eModuleFamily.TORVALIX3250:
                    string command = toSend.Split('[', '(')[0];
                    timeout = Utilities.GetTimeOut(command);
                    break;
                }
                

                // The suffix is removed after the timeout was chosen, so "DWNLD_FINALIZE_CBU;\r"
                // is looked up by its full name but sent as "DWNLD_FINALIZE;\r".
                if (toSend.Contains("DWNLD_FINALIZE_OTHER") || toSend.Contains("DWNLD_FINALIZE_CBU"))
                {
                    toSend = toSend.Replace("_OTHER", "").Replace("_CBU", "");
                }

                // Clearing before writing drops leftover answers, so the answer returned belongs
                // to this command.
                readLines.Clear();
                answerReceived.Reset();
                try
                {
                    com.WriteLine(toSend);
                    AddToHistory(new CommEventArgs(toSend.Trim(), DateTime.Now, eMsgType.SEND));
                }
                catch (Exception ex)
                {
                    // A failed write is only logged; the method still waits and then reports
                    // TIMEOUT.
                    if (logWriter != null)
                    {
                        logWriter.SubmitMsgToWrite(
                            Utilities.Format("{0} Exception when trying to write to com port : {1}",
                                DateTime.Now, ex.Message));
                    }
                }

                
                if (waitAnswer)
                {
                    bool awInitTimeout = answerReceived.WaitOne(timeout, false);
                    if (awInitTimeout)
                    {
                        // Only the first queued answer is returned; any further lines stay in
                        // readLines until the next send clears them.
                        answer = readLines[0];
                        readLines.RemoveAt(0);
                        answerReceived.Reset();
                        AddToHistory(new CommEventArgs(answer.Trim(), DateTime.Now, eMsgType.RECEIVED));
                        return true;
                    }
                }
                else
                {
                    answer = "";
                    return true;
                }
                // Reached only when the wait timed out.
                answer = "TIMEOUT";
                AddToHistory(new CommEventArgs("NOTHING DUE TO TIMEOUT" + Environment.NewLine, DateTime.Now, eMsgType.RECEIVED));
                return false;
            }
        }

        /// <summary>
        /// Sends commands to electronics and waits the WB for a maximum period determined by rcvdTimeout
        /// </summary>
        /// <param name="toSend"></param>
        /// <param name="answer"></param>
        /// <param name="waitAnswer"></param>
        /// <returns></returns>
        public bool SendCmd(string toSend, out string answer, bool waitAnswer)
        {
            return SendCmd(toSend, out answer, waitAnswer, true);
        }

        public bool SendCmd(string toSend, out string[] answers, int nbAnswers)
        {
            return SendCmd(toSend, out answers, nbAnswers, false);
        }

        /// <summary>
        /// Sends a command to the module and waits for multiple answers
        /// </summary>
        /// <param name="toSend"></param>
        /// <param name="answers"></param>
        /// <param name="nbAnswers"></param>
        /// <returns></returns>
        public bool SendCmd(string toSend, out string[] answers, int nbAnswers, bool isPolling)
        {
            if (IsDownloading && toSend != "DOWNLOAD(OFF);" && toSend != "DOWNLOAD(ON);")
            {
                answers = null;
                if (logWriter != null)
                {
                    logWriter.SubmitMsgToWrite(
                        Utilities.Format("{0} Sending  {1} is forbidden. Download processing!!",
                            DateTime.Now, toSend));
                }
                return false;
            }


            lock (this)
            {
                if (!com.IsOpen)
                {
                    answers = null;
                    return false;
                }

                int i = 0;
                answers = new string[nbAnswers];
                readLines.Clear();
                answerReceived.Reset();
                toSend += "\r";

                try
                {
                    com.WriteLine(toSend);
                    AddToHistory(new CommEventArgs(toSend.TrimEnd(), DateTime.Now, eMsgType.SEND));
                }
                catch (Exception ex)
                {
                    if (logWriter != null)
                    {
                        logWriter.SubmitMsgToWrite(
                            Utilities.Format("{0} Exception when trying to write to com port : {1}",
                                DateTime.Now, ex.Message));
                    }
                }
                // Collects exactly nbAnswers entries in order. Each comes from the queue if a line
                // is already waiting, otherwise after waiting up to 2000 ms; an entry that never
                // arrives stays "". The method returns true whenever the port is open, even if
                // every entry timed out.
                while (i < nbAnswers)
                {
                    int firstTimeLQ = 2000;
                    //For FW Download (FLASH Erase can take 10 + seconds) - This is for backward compatibility
                    if (toSend == "DOWNLOAD;\r")
                    {
                        // The caller's "DOWNLOAD;" has become "DOWNLOAD;\r" by now; its fourth
                        // answer (i == 3) gets 22000 ms.
                        if (i == 3) firstTimeLQ = 22000;
                    }

                    // The queue is checked first because one signal may cover several lines:
                    // answerReceived is reset after each answer, so a second line queued with the
                    // first would otherwise wait out the whole timeout.
                    bool awInitTimeout = readLines.Count > 0 || answerReceived.WaitOne(firstTimeLQ, false);
                    if (awInitTimeout)
                    {
                        answers[i] = readLines[0];
                        readLines.RemoveAt(0);
                        answerReceived.Reset();
                        i++;
                    }
                    else
                    {
                        answers[i] = "";
                        i++;
                    }
                }
                // All answers, empty ones included, are recorded after collection with one shared
                // time stamp.
                DateTime timeStamp = DateTime.Now;
                for (int n = 0; n < answers.Length; n++)
                {
                    AddToHistory(new CommEventArgs(answers[n], timeStamp, eMsgType.RECEIVED));
                }
                return true;
            }
        }

#endregion

        /// <summary>
        /// This method opens connection to the electronics if it is not already open, syncs with DATANG and starts the reading thread.
        /// </summary>
        /// <returns></returns>
        public bool OpenConnection()
        {
            if (!com.IsOpen)
            {
                // Flushing before Open also creates the line buffer that the reading thread
                // appends to.
                FlushPort();
                try
                {
                    com.Open();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, StrMsg.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1);
                    return false;
                }
                // Flushed again after opening to drop bytes the driver had already queued.
                FlushPort();
                readingThread = new Thread(ReadingThread) {Name = "Serial Port Reading", Priority = ThreadPriority.Highest};
                readingThread.Start();
                // Waits up to 3000 ms for a complete 42-byte frame, and if none comes, text
                // handling is enabled anyway. If a frame does come, AnalyzeByte has already
                // cleared WaitingBinaryDataForInit at its 0x02.
                if (!NoBinarySync && !bDisableDatang)
                {
                    bool isTimeout = eventSynchronizedWithBinary.WaitOne(3000, false);
                    if (!isTimeout)
                    {
                        WaitingBinaryDataForInit = false;
                    }
                }
				
                if (logWriter != null)
                {
                    logWriter.SubmitMsgToWrite(Utilities.Format("{0} The ComPort is open.... ", DateTime.Now.ToString()));
                }
                
            }

            // Also returns true when the port was already open, without starting a second reading
            // thread.
            return true;
        }

        /// <summary>
        /// This method opens connection to the electronics if it is not already open, without syncing with DATANG, and starts the reading thread.
        /// </summary>
        /// <returns></returns>
        public bool OpenConnectionWithoutSync()
        {
            if (!com.IsOpen)
            {
                FlushPort();
                try
                {
                    com.Open();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, StrMsg.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1);
                    return false;
                }
                FlushPort();
                // These flags remain for this instance, so a later OpenConnection also skips sync
                // and frame detection.
                NoBinarySync = true;
                bDisableDatang = true;
                WaitingBinaryDataForInit = false;
                readingThread = new Thread(ReadingThread) { Name = "Serial Port Reading", Priority = ThreadPriority.Highest };
                readingThread.Start();
                if (logWriter != null)
                {
                    logWriter.SubmitMsgToWrite(Utilities.Format("{0} The ComPort is open.... ", DateTime.Now.ToString()));
                }
            }
            return true;
        }

        /// <summary>
        /// This method closes the connection by stopping the reading thread
        /// </summary>
        public void CloseConnection()
        {
            if (com.IsOpen)
            {
                // Gives the reading thread up to 5000 ms to leave its loop before aborting it, so
                // no read is running when the port closes.
                stopReadingThread.Set();
                if (!readingThreadKilled.WaitOne(5000, false))
                {
                    readingThread.Abort();
                }
                try
                {
                    com.Close();
                }
                catch (Exception)
                {

                }
                FlushPort();
            }
            // The log writer is stopped and dropped even if the port was already closed, so
            // InitializeLogFile must be called again to log after reopening.
            if (logWriter != null)
            {
                logWriter.SubmitMsgToWrite(Utilities.Format("{0} The Connection is closed....", DateTime.Now.ToString()));
                logWriter.Stop();
                logWriter = null;
            }
        }

        /// <summary>
        /// Method used to clean the port (to delete old responses)
        /// </summary>
        public void FlushPort()
        {
            // The buffer discard needs an open port, but the answer state below is reset in either
            // case.
            if (com.IsOpen)
            {
                try
                {
                    com.DiscardInBuffer();
                    com.DiscardOutBuffer();
                }
                catch (Exception)
                {
                    if(logWriter != null)
                    {
                        logWriter.SubmitMsgToWrite(Utilities.Format("{0} Flush port failed.... ", DateTime.Now.ToString()));
                    }
                }
            }
            answerReceived.Reset();
            readLines.Clear();
            readCurrentLine = new StringBuilder();
        }

        #region Comport stuff

        public void SetIPAddress(IPAddress address, int port)
        {
            return;
        }

        /// <summary>
        /// Sets the com port settings
        /// </summary>
        /// <param name="Port"></param>
        /// <param name="Baud"></param>
        public void SetComPort(string Port, int Baud, int DataBits, Parity parity)
        {
            try
            {
                // Settings are ignored while the port is open, and an exception from an invalid
                // value silently stops the remaining assignments.
                if (com.IsOpen) return;
                // A null or empty name keeps the current port name.
                if (!String.IsNullOrEmpty(Port)) com.PortName = Port;
                com.BaudRate = Baud;
                com.DataBits = DataBits;
                com.Handshake = Handshake.None;
                com.Parity = parity;

                // Stop bits follow the baud rate: 4800, 57600 and 115200 use one stop bit, while
                // 9600 and every other rate use two.
                switch (Baud)
                {
                    case 9600:
                        com.StopBits = StopBits.Two;
                        break;
                    case 4800:
                    case 57600:
                        com.StopBits = StopBits.One;
                        break;
                    case 115200:
                        com.StopBits = StopBits.One;
                        break;
                    default:
                        com.StopBits = StopBits.Two;
                        break;
                }


            }
            catch (Exception)
            {
            }
        }

        public void SetComPort(string Port, int Baud, int DataBits, Parity parity, StopBits stopBits)
        {
            try
            {
                if (com.IsOpen) return;
                if (!String.IsNullOrEmpty(Port)) com.PortName = Port;
                com.BaudRate = Baud;
                com.DataBits = DataBits;
                com.Handshake = Handshake.None;
                com.Parity = parity;
                com.StopBits = stopBits;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Get the name of the port
        /// </summary>
        public string ComPort { get { return com.PortName; } }
        
        #endregion

        /// <summary>
        /// This method sets the bool to indicate if the module is in the process of downloading new firmware
        /// </summary>
        /// <param name="IsDownloading"></param>
        public void SetIsDownloading(bool IsDownloading)
        {
            this.IsDownloading = IsDownloading;
        }

        /// <summary>
        /// Method to create an instance of the spontaneous event being raised.
        /// </summary>
        /// <param name="handler"></param>
        public void AddSpontaneousEventHandler(SpontaneousEventHandler handler)
        {
            this.SpontaneousReceived += handler;
        }

        /// <summary>
        /// Method to remove a spontaneous event being raised.
        /// </summary>
        /// <param name="handler"></param>
        public void RemoveSpontaneousEventHandler(SpontaneousEventHandler handler)
        {
            this.SpontaneousReceived -= handler;
        }

        public bool Write(string msg)
        {
            // The entry is recorded before writing, so a failed write still appears as sent; no
            // "\r" is added and no answer is awaited. Only IOException is caught, and other
            // exceptions reach the caller.
            AddToHistory(new CommEventArgs(msg, DateTime.Now, eMsgType.SEND));
            try
            {
                com.Write(msg);
                return true;
            }
            catch (System.IO.IOException)
            {
                if (logWriter != null)
                {
                    logWriter.SubmitMsgToWrite(
                        Utilities.Format("{0} Comm port . IOException. Write {1} failed.... ", DateTime.Now.ToString(), msg));
                }
                return false;
            }
        }
            
        /// <summary>
        /// Writes raw bytes without a history entry; only IOException is caught and logged.
        /// </summary>
        public bool Write(byte[] buffer, int offset, int count)
        {
            try
            {
                com.Write(buffer, offset, count);
                return true;
            }
            catch (System.IO.IOException)
            {
                if (logWriter != null)
                {
                    logWriter.SubmitMsgToWrite(
                        Utilities.Format("{0} Comm port . IOException. Write buffer  failed.... ", DateTime.Now.ToString()));
                }
                return false;
            }
        }

        /// <summary>
        /// Enable log for user
        /// </summary>
        /// <param name="enable"></param>
        /// <param name="prefs"></param>
        public void InitializeLogFile(bool enable, IPreferences prefs)
        {

            // The writer is created and started once, named from prefs.NeName; later calls only
            // switch logging on or off from prefs.LogComm.
            if (logWriter == null)
            {
                logWriter = new LogWriter(prefs.NeName);
                logWriter.Start();
            }

            logWriter.EnableLog(prefs.LogComm);

        }

        /// <summary>
        /// Has no effect until InitializeLogFile has created the writer.
        /// </summary>
        public void LogToFile(bool enable)
        {
            if (logWriter != null)
            {
                logWriter.EnableLog(enable);
            }
        }

        public void SetModuleFamily(eModuleFamily moduleFamily)
        {
            // Decides how SendCmd picks its answer timeout for later commands.
            this.moduleFamily = moduleFamily;
        }

    }
}
