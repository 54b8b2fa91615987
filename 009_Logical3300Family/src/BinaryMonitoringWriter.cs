using System;
using System.IO;
using CYMETRA;

namespace Logical3300Family
{
    /// <summary>
    /// Writes a monitoring file in the text layout MonitoringDetails.LoadFile reads: a title line,
    /// a header line "dd.MM.yyyy HH:mm:ss period", then one monitoring frame (without its
    /// "MON_DATA=" prefix) per line.
    /// </summary>
    public class BinaryMonitoringWriter
    {
        private string filePath;
        private bool isLoggingToFile;
        private IDebugLog debugLog;

        public BinaryMonitoringWriter(IDebugLog debugLog)
        {
            this.debugLog = debugLog;
            isLoggingToFile = false;
        }

        protected void AddDebugLog(string description, string stackTrace)
        {
            if (debugLog == null)
            {
                return;
            }
            debugLog.AddLog(DateTime.Now, "Logical3300Family", description, stackTrace);
        }

        public string FilePath
        {
            get { return filePath; }
        }

        public long FileSize
        {
            get { return new FileInfo(filePath).Length; }
        }

        /// <summary>
        /// Creates the file (replacing any old one) with its title and header lines.
        /// </summary>
        public bool StartLogging(string filePath, int period, out string error)
        {
            this.filePath = filePath;
            try
            {
                using (StreamWriter writer = new StreamWriter(File.Open(filePath, FileMode.Create)))
                {
                    writer.WriteLine("MONITORING");
                    writer.WriteLine(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") + " " + period);
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
                AddDebugLog(ex.Message, Environment.StackTrace);
                return false;
            }
            error = String.Empty;
            isLoggingToFile = true;
            return true;
        }

        public void StopLogging()
        {
            isLoggingToFile = false;
        }

        /// <summary>
        /// Appends one frame as a line.
        /// </summary>
        public void AddString(string data)
        {
            if (!isLoggingToFile)
            {
                return;
            }
            try
            {
                using (StreamWriter writer = new StreamWriter(File.Open(filePath, FileMode.Append)))
                {
                    writer.WriteLine(data.TrimEnd('\r', '\n'));
                }
            }
            catch (Exception ex)
            {
                AddDebugLog(ex.Message, Environment.StackTrace);
            }
        }
    }
}
