/*
 * Carries the outcome of BinaryMonitoringReader.Read to Load subscribers: whether it succeeded and
 * which path was read.
 */
using System;

namespace Logical3230BFamily
{
    public class BinaryReadEventArgs : EventArgs
    {
        bool bSuccess;
        string sFileName;

        public BinaryReadEventArgs(bool success, string fileName)
            : base()
        {
            bSuccess = success;
            sFileName = fileName;
        }

        public bool Success
        {
            get { return bSuccess; }
        }
        public string FileName
        {
            get { return sFileName; }
        }
    }
}
