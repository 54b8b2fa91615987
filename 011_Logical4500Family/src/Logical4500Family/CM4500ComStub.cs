/*
 * Stands in for the real communication object by answering each ICMCom member with fixed values,
 * without touching a port or socket. Configuration setters and connection calls do nothing and
 * report success. Status queries report a port that is open and also offline. Only the
 * single-answer SendCmd returns data, choosing a canned reply by exact command text, so code that
 * queries through this object gets the same replies on every call.
 */
using System.Collections.Generic;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using CYMETRA;

namespace Logical4500Family
{
    // An implementation used only when the Emulator is on.
    // It is used to be able to open the GUI without being connected to the actual Logical 4500.
    // Uses the interface "ICMCom" to prevent points of incompatibility with "CMCom" in the rest of the generic classes.
    // Pretty straightforward, always return some plausible status.
    public class CM4500ComStub : ICMCom
    {
        #region Events
        public event SpontaneousEventHandler SpontaneousReceived;
        #endregion

        public CM4500ComStub()
        {
        }

        public bool IsRS
        {
            get { return true; }
        }
        public bool AutoReconnect
        {
            get { return false; }
            // Assignments are discarded, so the getter keeps returning false.
            set { }
        }
        public void SetIPAddress(IPAddress address, int port) { }
        public int MaxNbBytesInBuffer
        {
            get { return 0; }
        }
        public List<DebugInfo> DebugInfoList
        {
            // Callers get null rather than an empty list, as with CommHistory and Download.
            get { return null; }
        }

        public bool FixedBaudRate
        {
            get { return false; }
            set { }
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
            get { return null; }
        }
        public ulong CommHistoryLastId
        {
            get { return 0; }
        }


        public bool IsOffline()
        {
            // Reports offline even though OpenConnection and IsPortOpen report success.
            return true;
        }



        public void InitializeLogFile(bool enable, IPreferences prefs) { }
        public void LogToFile(bool enable) { }

        public bool SendCmd(string toSend, out string answer, bool waitAnswer, bool isPolling)
        {
            // The polling flag is dropped, so both overloads give the same answer.
            return SendCmd(toSend, out answer, waitAnswer);
        }

        public bool SendCmd(string toSend, out string answer, bool waitAnswer)
        {
            // Matching is exact and case-sensitive on the whole string, trailing semicolon
            // included, so "TYPE" or "type;" fall to the default branch.
            switch (toSend)
            {
                case ("TYPE;"):
                    answer = "TYPE=4500,BASE;";
                    break;
                case ("FUNC;"):
                    answer = "FUNC=;";
                    break;
                case ("ALARM;"):
                    answer = "ALARM=1,6,8,9;";
                    break;
                case ("ALARM_MASK;"):
                    answer = "ALARM_MASK=N;";
                    break;
                case ("CONF;"):
                    answer = "CONF=2000,2000,A,+00:00,+0;";
                    break;
                // Unknown commands still return true with an empty answer, so callers see success
                // with nothing to parse.
                default:
                    answer = string.Empty;
                    break;
            }

            return true;
        }

        public bool SendCmd(string toSend, out string[] answers, int nbAnswers, bool isPolling)
        {
            return SendCmd(toSend, out answers, nbAnswers);
        }

        public bool SendCmd(string toSend, out string[] answers, int nbAnswers)
        {
            // nbAnswers is not used; the array always holds one empty string, whatever count was
            // requested.
            answers = new string[1];
            answers[0] = string.Empty;

            return true;
        }

        public bool OpenConnection()
        {
            return true;
        }

        public bool OpenConnectionWithoutSync()
        {
            return true;
        }

        public void CloseConnection()
        {
        }

        public void FlushPort()
        {
        }

        public void SetCmdTimeout(int timeout) { }
        public void ResetCmdTimeout() { }


        public void SetComPort(string Port, int Baud, int DataBits, Parity parity) { }
        public void SetComPort(string Port, int Baud, int DataBits, Parity parity, StopBits stopBits) { }
        public string ComPort
        {
            // A fixed name that SetComPort does not change, since SetComPort stores nothing.
            get { return "COM1"; }
        }
        public void AddSpontaneousEventHandler(SpontaneousEventHandler handler) { }
        public void RemoveSpontaneousEventHandler(SpontaneousEventHandler handler) { }
        public void SetIsDownloading(bool IsDownloading) { }

        public bool IsPortOpen()
        {
            return true;
        }
        public ICMDownload Download
        {
            get { return null; }
        }
        public void SetDownload(CYMETRA.ICMDownload download)
        {

        }
        public bool Write(string msg)
        {
            return true;
        }
        /// <summary>
        /// Reports the bytes as written without using the buffer, offset or count.
        /// </summary>
        public bool Write(byte[] buffer, int offset, int count)
        {
            return true;
        }
        public void SetModuleFamily(eModuleFamily moduleFamily)
        {
        }

    }
}
