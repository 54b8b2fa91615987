using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Net;

namespace CYMETRA
{
    public class CMCommunicationStub : ICMCom
    {
        /// <summary>
        /// Set once by the constructor and used only to build the reply to TYPE;.
        /// </summary>
        private String Type;

        private ICMDownload download;

        public CMCommunicationStub(string type)
        {
            this.Type = type;
        }

        public event SpontaneousEventHandler SpontaneousReceived;

        public bool IsRS
        {
            get { return true; }
        }

        public bool AutoReconnect
        {
            get { return false; }
            set { }
        }

        public int MaxNbBytesInBuffer
        {
            get { return 0; }
        }

        public List<DebugInfo> DebugInfoList
        {
            // Returns a new empty list on each read, so items added to it are gone on the next
            // read.
            get { return new List<DebugInfo>(); }
        }

        public bool FixedBaudRate
        {
            get { return false; }
            set {}
        }

        public bool BinarySpontaneous
        {
            get { return false; }
            set {}
        }

        public int BinarySpontaneousSize
        {
            get { return 0; }
            set {}
        }

        public CommEventArgs[] CommHistory
        {
            // Returns null rather than an empty array, so callers must check before iterating.
            get { return null; }
        }

        public ulong CommHistoryLastId
        {
            get { return 0; }
        }

        public bool IsOffline()
        {
            return true;
        }

        public void InitializeLogFile(bool enable, IPreferences prefs)
        {
        }

        public void LogToFile(bool enable)
        {
        }

        /// <summary>
        /// Drops the polling flag and calls the virtual three-argument overload, so a subclass
        /// override of that overload also covers this path.
        /// </summary>
        public bool SendCmd(string toSend, out string answer, bool waitAnswer, bool isPolling)
        {
            return SendCmd(toSend, out answer, waitAnswer);
        }

        /// <summary>
        /// Compares the whole command string exactly, so "TYPE;" and "FUNC;" are matched but "TYPE"
        /// or "type;" get the empty answer. The constructor's type fills the {0} slot of the TYPE
        /// reply. Every branch reports success.
        /// </summary>
        public virtual bool SendCmd(string toSend, out string answer, bool waitAnswer)
        {
            if (toSend == "TYPE;")
            {
                answer = Utilities.Format("TYPE={0};", Type);
                return true;
            }
            else if (toSend == "FUNC;")
            {
                answer = "FUNC=;";
                return true;
            }
            else
            {
                answer = String.Empty;
                return true;
            }
        }

        public bool SendCmd(string toSend, out string[] answers, int nbAnswers)
        {
            // Always one empty answer, whatever nbAnswers asks for.
            answers = new string[1];
            answers[0] = String.Empty;
            return true;
        }

        public bool SendCmd(string toSend, out string[] answers, int nbAnswers, bool isPolling)
        {
            return SendCmd(toSend, out answers, nbAnswers);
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

        public void SetCmdTimeout(int timeout)
        {
        }

        public void ResetCmdTimeout()
        {
        }

        public void SetIPAddress(IPAddress address, int port)
        {
        }

        public void SetComPort(string Port, int Baud, int DataBits, Parity parity)
        {
        }

        public void SetComPort(string Port, int Baud, int DataBits, Parity parity, StopBits stopBits)
        {
        }

        public string ComPort
        {
            get { return "COM1"; }
        }

        public void AddSpontaneousEventHandler(SpontaneousEventHandler handler)
        {
        }

        public void RemoveSpontaneousEventHandler(SpontaneousEventHandler handler)
        {
        }

        public void SetIsDownloading(bool IsDownloading)
        {
        }

        public bool IsPortOpen()
        {
            return true;
        }

        public ICMDownload Download
        {
            get { return this.download; }
        }

        /// <summary>
        /// Passes this stub to the download object's SetSerialPort; a null download throws on that
        /// call.
        /// </summary>
        public void SetDownload(ICMDownload download)
        {
            this.download = download;
            this.download.SetSerialPort(this);
        }

        public bool Write(string msg)
        {
            return true;
        }

        public bool Write(byte[] buffer, int offset, int count)
        {
            return true;
        }

        public void SetModuleFamily(eModuleFamily moduleFamily)
        {
        }
    }
}
