using System;
using System.IO;
using System.Text;
using System.Timers;
using System.Collections;

namespace CYMETRA
{
    /// <summary>
    /// This class is used to save logs in a file
    /// </summary>
    public class LogWriter
    {
        /// <summary>
        /// Messages are queued from any thread and written to the file every 5 seconds by a timer.
        /// When the file grows too large, it is started again with the newest messages.
        /// </summary>
        bool                _logEnabled;
        string              filePath;
        private             Queue m_waitingMsg;
        /// <summary>
        /// Size limit in kilobytes, 5120 KB = 5 MB. CheckLogSize compares the file length divided
        /// by 1024 against it.
        /// </summary>
        private readonly    int m_MaxLogSize = 5120; // Kilo octets
        /// <summary>
        /// How many of the most recent messages are kept for writing again into a new file after
        /// rollover.
        /// </summary>
        private readonly    int m_Nb_NewItems = 1000;

        FixedSizedQueue<string> m_lastMessges;
        private bool                    fileCreated;
        private System.IO.FileInfo      m_FileInfo;
        System.Timers.Timer             timer;

        /// <summary>
        /// If neName is empty the log file name will be "Log_File.txt"
        /// </summary>
        /// <param name="neName"></param>
        public LogWriter(string neName)
        {
            string logName = "Log_File.txt";

            if (!String.IsNullOrEmpty(neName))
            {
                logName = "Log_" + neName + ".txt";
            }

            filePath = Path.Combine(CommonApplicationData.AppFolderPath, logName);

            // Synchronized because SubmitMsgToWrite and the timer thread both use this queue.
            m_waitingMsg = Queue.Synchronized(new Queue());
            m_lastMessges = new FixedSizedQueue<string>(m_Nb_NewItems);

            // Creating the file does not turn logging on. _logEnabled stays false until
            // EnableLog(true) is called.
            fileCreated = Create(false);// try to create file if its not exist
        }

        /// <summary>
        /// Start log writing
        /// </summary>
        public void Start()
        {
            if (fileCreated)
            {
                StartLogging();
            }
            else
            {
                fileCreated = Create(false);
                if(fileCreated)
                {
                    StartLogging();
                }
                else //log are disabled
                   _logEnabled = false;
            }
            
        }

        private void StartLogging()
        {
            // Start Timer
            if (timer == null)
            {
                timer = new System.Timers.Timer(5000);/*5s*/
                timer.Elapsed += new System.Timers.ElapsedEventHandler(CheckMonitoring);
            }
            timer.Start();
        }

        /// <summary>
        /// Runs on a thread-pool thread. It drains the queue into a single append, so there is one
        /// file write for each tick.
        /// </summary>
        private void CheckMonitoring(object sender, System.Timers.ElapsedEventArgs e)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            while (m_waitingMsg.Count > 0)
            {
                string msg = (string)m_waitingMsg.Dequeue();
                if (!String.IsNullOrEmpty(msg))
                {
                    sb.AppendLine(msg.Trim());
                }
            }
            if (sb.Length > 0)
            {
                AddMsg(sb.ToString());
            }

            // Checked after the append, so the batch that crosses the limit is still written to
            // the old file before it is overwritten.
            CheckLogSize();
        }

        /// <summary>
        /// Stop log writing
        /// </summary>
        public void Stop()
        {
            // Flushes waiting messages before stopping. The sender and event arguments are not
            // used, so null is fine here.
            CheckMonitoring(this, null);
            if (timer != null)
            {
                timer.Stop();
            }
        }

        /// <summary>
        /// Enable or Disable log writing
        /// </summary>
        /// <param name="enable"></param>
        public void EnableLog(bool enable)
        {
            _logEnabled = enable;
        }

        public void SubmitMsgToWrite(string msg)
        {
            if (!_logEnabled)
                return;
            m_waitingMsg.Enqueue(msg);
            m_lastMessges.Enqueue(msg);
        }

        /// <summary>
        /// Create log file
        /// if newfile is true : redo another file for CM , if file exist its overwritten
        /// </summary>
        /// <param name="newfile"></param>
        /// <returns></returns>
        private bool Create(bool newfile)
        {
            try
            {
                string dir = Path.GetDirectoryName(filePath);
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }

                if (newfile)
                {
                    // Opens with append set to false, which truncates the existing file on
                    // rollover.
                    using (StreamWriter sw = new StreamWriter(filePath, false) )
                    {
                        sw.WriteLine("_________________________________ LOG NEW FILE ___________________________________________" + DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss.fff"));
                    }
                }
                else
                {
                    //file does not exist it will be created otherwise , we open it and add recorder when we restart connection
                    using (FileStream fs = File.Exists(filePath) ? File.Open(filePath, FileMode.Append) : File.Open(filePath, FileMode.CreateNew))
                    {
                        using (var writer = new StreamWriter(fs))
                        {
                            writer.WriteLine("__________________________THIS IS A NEW  SESSION ____________________________________");
                        }
                    }
                }
                // Kept so FileSize can Refresh and read the current length later.
                m_FileInfo = new System.IO.FileInfo(filePath);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// appends msg to log file
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        private bool AddMsg(string msg)
        {
            try
            {
                System.IO.File.AppendAllText(this.filePath, msg);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        private long FileSize
        {
            get
            {
                if (m_FileInfo != null)
                {
                    m_FileInfo.Refresh();
                    return m_FileInfo.Length;
                }
                else
                {
                    return 0;
                }
            }
        }
        private void CheckLogSize()
        {
            int fileSizeMo = (int)((long)FileSize / 1024); // Ko
            if (fileSizeMo > m_MaxLogSize)
            {
                // On rollover, logging stays enabled only if the new file could be created.
                _logEnabled = Create(true); // Create new file and overwrite
                // Writes the kept messages back into the fresh file, so recent context survives
                // the truncation.
                m_lastMessges.ForEach(s => AddMsg(s + Environment.NewLine));
            }
        }
    }
}
