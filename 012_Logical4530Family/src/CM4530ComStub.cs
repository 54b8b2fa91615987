using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Ports;
using System.Net;
using CYMETRA;

namespace Logical4530Family
{
    // An implementation used only when the Emulator is on.
    // It is used to be able to open the GUI without being connected to the actual Logical 4530.
    // Uses the interface "ICMCom" to prevent points of incompatibility with "CMCom" in the rest of the generic classes.
    // Pretty straightforward, always return some plausible status.
    public class CM4530ComStub : ICMCom
    {
        #region Events
        /// <summary>
        /// Never raised. AddSpontaneousEventHandler and RemoveSpontaneousEventHandler also do
        /// nothing, so subscribers receive nothing.
        /// </summary>
        public event SpontaneousEventHandler SpontaneousReceived;
        #endregion

        public CM4530ComStub()
        {
        }

        public bool IsRS
        {
            get { return true; }
        }
        public bool AutoReconnect
        {
            get { return false; }
            set { }
        }
        public void SetIPAddress(IPAddress address, int port) { }
        public int MaxNbBytesInBuffer
        {
            get { return 0; }
        }
        /// <summary>
        /// Returns null, as do CommHistory and Download, so callers must handle null while the stub
        /// is in use.
        /// </summary>
        public List<DebugInfo> DebugInfoList
        {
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


        /// <summary>
        /// Reports offline, while IsPortOpen, OpenConnection and every send still return true.
        /// </summary>
        public bool IsOffline()
        {
            return true;
        }



        public void InitializeLogFile(bool enable, IPreferences prefs) { }
        public void LogToFile(bool enable) { }

        /// <summary>
        /// isPolling is ignored, and polling gets the same canned answers.
        /// </summary>
        public bool SendCmd(string toSend, out string answer, bool waitAnswer, bool isPolling)
        {
            return SendCmd(toSend, out answer, waitAnswer);
        }

        /// <summary>
        /// Matches only these exact strings, including the trailing semicolon, for example "TYPE;"
        /// but not "TYPE"; each answer has the form the 4530 mib parses. A setting (a command
        /// with "="), RESTART(...), WTR_CLEAR(...) is accepted with "OK;". Any other command gets an empty answer
        /// and still returns true.
        /// </summary>
        public bool SendCmd(string toSend, out string answer, bool waitAnswer)
        {
            switch (toSend)
            {
                case ("TYPE;"):
                    answer = "TYPE=4530,BASE;";
                    break;
                case ("FUNC;"):
                    answer = "FUNC=;";
                    break;
                case ("ALARM;"):
                    answer = "ALARM=0,0,1,0,0,0,0;";
                    break;
                case ("ALARM_MASK;"):
                    answer = "ALARM_MASK=0,0,0,0,0,0,0;";
                    break;
                case ("CONF;"):
                    answer = "CONF=1000,1000,A,F,+01:00,50,0;";
                    break;
                case ("STATUS;"):
                    answer = "STATUS=2,A;";
                    break;
                case ("ANTENNA;"):
                    answer = "ANTENNA=OK;";
                    break;
                case ("OUTPUT_STATE;"):
                    answer = "OUTPUT_STATE=OK;";
                    break;
                case ("HBSQ;"):
                    answer = "HBSQ=30,30;";
                    break;
                case ("WTR;"):
                    answer = "WTR=3,0;";
                    break;
                case ("INV;"):
                    answer = "INV=GPS 4530,D4530-01,P4530-01,000001,A,1.00,01/01/2020,1.0,OCXO;";
                    break;
                case ("TOD_STATE;"):
                    answer = "TOD_STATE=1;";
                    break;
                case ("INFO_GPS;"):
                    answer = "INFO_GPS=9,7,N 48 51.300,E 002 21.100,3500," + DateTime.UtcNow.ToString("dd/MM/yyyy,HH:mm:ss", CultureInfo.InvariantCulture) + ";";
                    break;
                case ("INFO_CHAN;"):
                    answer = "INFO_CHAN=2,1,5,8,45,2,12,8,41;";
                    break;
                case ("INFO_VIS_SAT;"):
                    answer = "INFO_VIS_SAT=2,1,5,-1200,120,45,0,2,12,800,240,30,0;";
                    break;
                case ("MASK_ANGLE;"):
                    answer = "MASK_ANGLE=10;";
                    break;
                case ("BAUD_RATE;"):
                    answer = "BAUD_RATE=9600;";
                    break;
                default:
                    if (toSend.Contains("=") || toSend.StartsWith("RESTART(", StringComparison.Ordinal) || toSend.StartsWith("WTR_CLEAR(", StringComparison.Ordinal))
                        answer = "OK;";
                    else
                        answer = string.Empty;
                    break;
            }

            return true;
        }

        public bool SendCmd(string toSend, out string[] answers, int nbAnswers, bool isPolling)
        {
            return SendCmd(toSend, out answers, nbAnswers);
        }

        /// <summary>
        /// Always returns one empty answer and true, whatever nbAnswers asks for.
        /// </summary>
        public bool SendCmd(string toSend, out string[] answers, int nbAnswers)
        {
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
        /// <summary>
        /// Fixed name. Both SetComPort overloads ignore their arguments.
        /// </summary>
        public string ComPort
        {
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
            download.SetSerialPort(this);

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
