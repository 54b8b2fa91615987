/*
 * Creates a binary monitoring log and appends raw data to it, in the layout BinaryMonitoringReader
 * reads back. StartLogging must run first: it sets the path, replaces any existing file, and
 * writes a 40-byte header. The header is 16 signature bytes plus a 24-character stamp of the
 * current time and the period. WriteData opens, appends and closes the file on each call, so no
 * handle stays open and StopLogging only clears a flag. Failures are logged, not thrown.
 */
using System;
using System.IO;
using System.Text;

using CYMETRA;

namespace Logical3230BFamily
{
    public class BinaryMonitoringWriter
    {
        string filePath;
        bool isLoggingToFile;
        IDebugLog debugLog;

        public BinaryMonitoringWriter(IDebugLog debugLog)
        {
            this.debugLog = debugLog;
            isLoggingToFile = false;
        }

        protected void AddDebugLog(string description, string stackTrace)
        {
            if (debugLog == null)
                return;

            string module = "Logical3230BFamily";

            debugLog.AddLog(DateTime.Now, module, description, stackTrace);
        }
        public string FilePath
        {
            get { return filePath; }
        }
        public long FileSize
        {
            // Reads the size from disk on each access, and needs filePath to have been set by
            // StartLogging.
            get { return new System.IO.FileInfo(filePath).Length; }
        }
        public bool StartLogging(string filePath, int period)
        {
            this.filePath = filePath;

            try
            {
                // Create or Overwrite Current File
                if (File.Exists(filePath))
                    File.Delete(filePath);

                using (BinaryWriter bw = new BinaryWriter(File.Open(filePath, FileMode.CreateNew)))
                {
                    // Header Format for Binary
                    // CESIUMMONITORINGdd.mm.yyyy hh:mm.ss pppp <--- 40 Byte
                    byte[] cesiumHeader = new byte[] { 0x43, 0x45, 0x53, 0x49, 0x55, 0x4D, 0x4D, 0x4F, 0x4E, 0x49, 0x54, 0x4F, 0x52, 0x49, 0x4E, 0x47 };
                    bw.Write(cesiumHeader);

                    DateTime ctime = DateTime.Now;
                    // The stamp is 24 bytes only while period fits in four digits. GetBytes does
                    // not emit the byte-order mark, so the encoding's flag adds nothing.
                    string strHeader = string.Format("{0:00}.{1:00}.{2:0000} {3:00}:{4:00}.{5:00} {6:0000}", ctime.Day, ctime.Month, ctime.Year, ctime.Hour, ctime.Minute, ctime.Second, period);
                    byte[] bytes = (new UTF8Encoding(true)).GetBytes(strHeader);

                    bw.Write(bytes);
                }
            }
            catch (Exception exception)
            {
                AddDebugLog(exception.Message, Environment.StackTrace);

                return false;
            }

            isLoggingToFile = true;
            return true;
        }
        public void StopLogging()
        {
            if (isLoggingToFile)
            {
                isLoggingToFile = false;
            }
        }
        public void WriteData(byte[] data)
        {
            try
            {
                using (BinaryWriter bw = new BinaryWriter(File.Open(filePath, FileMode.Append)))
                {
                    // The reader splits the body into 155-byte packets, so data reads back whole
                    // only in multiples of 155 bytes.
                    bw.Write(data);
                }
            }
            catch (Exception exception)
            {
                AddDebugLog(exception.Message, Environment.StackTrace);
            }
        }
    }
}
