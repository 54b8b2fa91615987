///<summary>
/// BinaryMonitoringWriter
/// To write monitoring file
/// </summary>
///--------------------------------------------------------------------------
/// $Source: BinaryMonitoringWriter.cs $
/// $ProjectName: 4300Family.pjt $
/// $LanguageCS: C# $
/// $Revision: 1 $
/// $Date: 2-09-17 10:09 $
///---------------------------------------------------------------------------
using System;
using System.IO;
using CYMETRA;

namespace Logical4300Family
{
    /// <summary>
    /// Writes a monitoring file: StartLogging creates it with the 16-byte header, then each
    /// WriteData appends raw bytes.
    /// </summary>
    public class BinaryMonitoringWriter
    {
        private string filePath;
        private bool isLoggingToFile;
        private IDebugLog debugLog;

        /// <summary>
        /// BinaryMonitoringWriter constructor
        /// </summary>
        /// <param name="debugLog">IDebugLog</param>
        public BinaryMonitoringWriter(IDebugLog debugLog)
        {
            this.debugLog = debugLog;
            isLoggingToFile = false;
        }

        protected void AddDebugLog(string description, string stackTrace)
        {
            if(debugLog == null)
            {
                return;
            }
            string section = "Logical4300Family";
            debugLog.AddLog(DateTime.Now,section,description,stackTrace);
        }

        /// <summary>
        /// Get the file path
        /// </summary>
        public string FilePath
        {
            get { return filePath; }
        }

        /// <summary>
        /// Get file size
        /// </summary>
        public long FileSize
        {
            get 
            {
                // Reads the length from disk on each call; throws if StartLogging never set a
                // path, and FileNotFoundException if the file is gone.
                FileInfo fi = new FileInfo(filePath);
                return fi.Length;
            }
        }

        /// <summary>
        /// StartLogging
        /// Create the binary header and write it to file
        /// </summary>
        /// <param name="filePath">path</param>
        /// <param name="error">error msg</param>
        /// <returns>true on success, false otherwise</returns>
        public bool StartLogging(string filePath,out string error)
        {
            // The path is kept even when creation fails, so WriteData can still target it
            // afterwards.
            this.filePath = filePath;
           
            try
            {
                if (File.Exists(filePath) == true)
                {
                    // Deleting first lets CreateNew below start an empty file instead of failing
                    // on an existing one.
                    File.Delete(filePath); // reset
                }

                using (BinaryWriter binWriter = new BinaryWriter(File.Open( filePath, FileMode.CreateNew)))
                {
                    // Write magic number : ""H2MO  MONITORING""
                    byte[] magicNumber = { 0x48, 0x32, 0x4d, 0x4f, 0x20, 0x20, 0x4d, 0x4f, 0x4e, 0x49, 0x54, 0x4f, 0x52, 0x49, 0x4e, 0x47 };
                    // Must match the header BinaryMonitoringReader checks, or the reader rejects
                    // the file.
                    binWriter.Write(magicNumber);
                }
            }
            catch (System.Exception ex)
            {
                error = ex.Message;
                AddDebugLog(ex.Message, Environment.StackTrace);
                return false;
            }

            error = String.Empty;
            isLoggingToFile = true;
            return true;
        }

        /// <summary>
        /// Stop logging
        /// </summary>
        public void StopLogging()
        {
            if (isLoggingToFile == false)
            {
                return;
            }
            // Only clears the flag; WriteData never checks it, so writes still go through after
            // stopping.
            isLoggingToFile = false;
        }

        /// <summary>
        /// Write data into the file
        /// </summary>
        /// <param name="data"></param>
        public void WriteData(byte[] data)
        {
            try
            {
                // Opens and closes the file on every call, so each block is flushed at once and
                // the file is not held open between writes.
                using (BinaryWriter binWriter = new BinaryWriter(File.Open(filePath, FileMode.Append)))
                {
                    // Bytes are appended as given; the reader expects 59-byte blocks, and any
                    // other size shifts every later record.
                    binWriter.Write(data);
                }
            }
            catch (System.Exception ex)
            {
                // Failures are logged and swallowed; the caller gets no signal that data was lost.
                AddDebugLog(ex.Message, Environment.StackTrace);
            }
        }
    }
}
