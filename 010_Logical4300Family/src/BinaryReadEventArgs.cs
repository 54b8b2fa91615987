using System;

namespace Logical4300Family
{
    /// <summary>
    /// Carries the outcome of one BinaryMonitoringReader.Read call to its Load handlers.
    /// </summary>
    public class BinaryReadEventArgs : EventArgs
    {
        private bool bSuccess;
        private string sFileName;

        /// <summary>
        /// BinaryReadEventArgs constructor
        /// </summary>
        /// <param name="success">true if the file was read</param>
        /// <param name="fileName">file name</param>
        public BinaryReadEventArgs(bool success, string fileName)
        {
            // FileName is the path exactly as passed to Read, even when the read failed.
            bSuccess = success;
            sFileName = fileName;
        }

        /// <summary>
        /// Get the read result
        /// </summary>
        public bool Success
        {
            get { return bSuccess; }
        }

        /// <summary>
        /// Get the file name
        /// </summary>
        public string FileName
        {
            get { return sFileName; }
        }
    }
}
