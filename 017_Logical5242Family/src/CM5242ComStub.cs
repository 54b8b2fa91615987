using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Net;
using System.Threading;
using CYMETRA;

namespace Logical5242Family
{
    // An implementation used only when the Emulator is on.
    // It is used to be able to open the GUI without being connected to the actual Logical 5242.
    // Uses the interface "ICMCom" to prevent points of incompatibility with "CMCom" in the rest of the generic classes.
    // Pretty straightforward, always return some plausible status.
    public class CM5242ComStub : ICMCom
    {
        #region Events
        /// <summary>
        /// Never raised. AddSpontaneousEventHandler and RemoveSpontaneousEventHandler also do
        /// nothing, so subscribers receive nothing.
        /// </summary>
        public event SpontaneousEventHandler SpontaneousReceived;
        #endregion

        public CM5242ComStub()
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
        /// The time a device on the link takes to answer. The 5242 polling runs its commands back to
        /// back with no pause of its own, so answers without it would keep the polling thread
        /// spinning.
        /// </summary>
        private const int AnswerDelay = 50;

        /// <summary>
        /// Matches only these exact strings, including the trailing semicolon, for example "TYPE;"
        /// but not "TYPE"; each answer has the form the 5242 mib parses. A setting (a command
        /// with "="), RESTART(...) is accepted with "OK;". Any other command gets an empty answer
        /// and still returns true.
        /// </summary>
        public bool SendCmd(string toSend, out string answer, bool waitAnswer)
        {
            Thread.Sleep(AnswerDelay);

            switch (toSend)
            {
                case ("TYPE;"):
                    answer = "TYPE=5242,BASE;";
                    break;
                case ("FUNC;"):
                    answer = "FUNC=;";
                    break;
                case ("INV;"):
                    answer = "INV=5242,P5242-01,000001,A,F5242-01,0103,01012020,0098,NONE,0100;";
                    break;
                case ("INPUT(1);"):
                    answer = "INPUT(1)=E1,H;";
                    break;
                case ("ALARM;"):
                    answer = "ALARM=N;";
                    break;
                case ("ALARM_MASK;"):
                    answer = "ALARM_MASK=N;";
                    break;
                case ("STATUS;"):
                    answer = "STATUS=GREEN_LIGHT,O,T,2048;";
                    break;
                case ("BYPASS(1);"):
                    answer = "BYPASS(1)=0,0;";
                    break;
                case ("RTU_ADM_STATE(1);"):
                    answer = "RTU_ADM_STATE(1)=1;";
                    break;
                case ("RTU_STATE(1);"):
                    answer = "RTU_STATE(1)=OK,OK,OK,0;";
                    break;
                case ("SLIP_DETECT(1);"):
                    answer = "SLIP_DETECT(1)=V,0;";
                    break;
                case ("RTU_INPUT(1);"):
                    answer = "RTU_INPUT(1)=H;";
                    break;
                case ("SLIP_ER_RATE(1);"):
                    answer = "SLIP_ER_RATE(1)=H,10;";
                    break;
                case ("RTU_ADM_STATE(2);"):
                    answer = "RTU_ADM_STATE(2)=1;";
                    break;
                case ("RTU_STATE(2);"):
                    answer = "RTU_STATE(2)=OK,OK,OK,0;";
                    break;
                case ("SLIP_DETECT(2);"):
                    answer = "SLIP_DETECT(2)=V,0;";
                    break;
                case ("RTU_INPUT(2);"):
                    answer = "RTU_INPUT(2)=H;";
                    break;
                case ("SLIP_ER_RATE(2);"):
                    answer = "SLIP_ER_RATE(2)=H,10;";
                    break;
                case ("RTU_ADM_STATE(3);"):
                    answer = "RTU_ADM_STATE(3)=1;";
                    break;
                case ("RTU_STATE(3);"):
                    answer = "RTU_STATE(3)=OK,OK,OK,0;";
                    break;
                case ("SLIP_DETECT(3);"):
                    answer = "SLIP_DETECT(3)=V,0;";
                    break;
                case ("RTU_INPUT(3);"):
                    answer = "RTU_INPUT(3)=H;";
                    break;
                case ("SLIP_ER_RATE(3);"):
                    answer = "SLIP_ER_RATE(3)=H,10;";
                    break;
                case ("RTU_ADM_STATE(4);"):
                    answer = "RTU_ADM_STATE(4)=1;";
                    break;
                case ("RTU_STATE(4);"):
                    answer = "RTU_STATE(4)=OK,OK,OK,0;";
                    break;
                case ("SLIP_DETECT(4);"):
                    answer = "SLIP_DETECT(4)=V,0;";
                    break;
                case ("RTU_INPUT(4);"):
                    answer = "RTU_INPUT(4)=H;";
                    break;
                case ("SLIP_ER_RATE(4);"):
                    answer = "SLIP_ER_RATE(4)=H,10;";
                    break;
                default:
                    if (toSend.Contains("=") || toSend.StartsWith("RESTART(", StringComparison.Ordinal))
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
