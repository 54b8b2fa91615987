///<summary>
/// CM4300ComStub.cs
/// Handle the Com port and interpret the data
/// </summary>
///--------------------------------------------------------------------------
/// $Source: CM4300ComStub.cs $
/// $ProjectName: 4300Family.pjt $
/// $LanguageCS: C# $
/// $Revision: 4 $
/// $Date: 1-09-17 17:09 $
///---------------------------------------------------------------------------
using System.Collections.Generic;
using System.IO.Ports;
using CYMETRA;
using System.Net;

namespace Logical4300Family
{
    /// <summary>
    /// Implements ICMCom with no port behind it: every member either returns a fixed value at once
    /// or does nothing, so code that needs a module connection can run and get plausible answers
    /// with no device attached.
    /// </summary>
    public class CM4300ComStub : ICMCom
    {
        public event SpontaneousEventHandler SpontaneousReceived;

        public CM4300ComStub()
        {
        }

        #region ICMCom Members

        /// <summary>
        /// Always reports an RS link, independent of any SetComPort or SetIPAddress call, since
        /// neither stores anything.
        /// </summary>
        public bool IsRS
        {
            get { return true; }
        }

        /// <summary>
        /// The setter discards the value, so AutoReconnect reads false no matter what was assigned.
        /// </summary>
        public bool AutoReconnect
        {
            set { }
            get { return false; }
        }

        public void SetIPAddress(IPAddress address, int port)
        {
            // Do nothing here
        }

        /// <summary>
        /// A buffer size of zero is returned whatever has been sent or received.
        /// </summary>
        public int MaxNbBytesInBuffer
        {
            get { return 0; }
        }


        /// <summary>
        /// Returns null rather than an empty list, so callers that enumerate it must check for null
        /// first.
        /// </summary>
        public List<DebugInfo> DebugInfoList
        {
            get { return null; }
        }

        /// <summary>
        /// Like AutoReconnect, assignments are dropped and the getter stays false.
        /// </summary>
        public bool FixedBaudRate
        {
            set { }
            get { return false; }
        }

        public bool BinarySpontaneous
        {
            get
            {
                return false;
            }
            // The value is ignored, so BinarySpontaneous keeps reading false after any assignment.
            set
            {
                // nothing
            }
        }

        public int BinarySpontaneousSize
        {
            get
            {
                return 0;
            }
            // The size is not kept, so BinarySpontaneousSize keeps returning zero.
            set
            {
                // nothing
            }
        }

        /// <summary>
        /// No history is recorded; callers get null, not an empty array.
        /// </summary>
        public CommEventArgs[] CommHistory
        {
            get
            {
                return null;
            }
        }

        public ulong CommHistoryLastId
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Reports offline even though IsPortOpen, OpenConnection and every SendCmd report success;
        /// code that checks only one of these will reach different conclusions.
        /// </summary>
        public bool IsOffline()
        {
            return true;
        }

        public void InitializeLogFile(bool enable, IPreferences prefs)
        {
            // Nothing here
        }

        public void LogToFile(bool enable)
        {
            // nothing here
        }

        /// <summary>
        /// The polling flag is dropped and the call goes to the three-argument overload, so polling
        /// and non-polling requests get identical answers.
        /// </summary>
        public bool SendCmd(string toSend, out string answer, bool waitAnswer, bool isPolling)
        {
            return SendCmd(toSend, out answer, waitAnswer);
        }

        /// <summary>
        /// Gives a canned reply for a fixed set of query strings and returns true in every case, so
        /// the return value never signals an unknown command; only an empty answer does.
        /// </summary>
        public bool SendCmd(string toSend, out string answer, bool waitAnswer)
        {
            // Any text with an equals sign counts as a setting and is answered "OK;" before the
            // switch is reached, so "MONITOR=1;" yields "OK;" rather than a MONITOR reply, and
            // nothing set this way changes later query answers.
            if (toSend.IndexOf("=") != -1)
            {
                answer = "OK;";
                return true;
            }

            // Matching is exact and case-sensitive, including the trailing semicolon: "TYPE;" gets
            // its reply, but "TYPE" or "type;" falls through to the empty default.
            switch (toSend)
            {
                case "TYPE;":
                    answer = "TYPE=4300,BASE;";
                    break;
                case "FUNC;":
                    answer = "FUNC=CMDV2,DWNLD;";
                    break;
                case "ALARM;":
                    answer = "ALARM=1,6,8,9;";
                    break;
                case "ALARM_MASK;":
                    answer = "ALARM_MASK=N;";
                    break;
                case "CONF;":
                    answer = "CONF=2000,2000,A,+00:00,+0;";
                    break;
                case "INV;":
                    answer = "INV=H2MO-P,A016971,11111,1,A016973,1.00,08112007,0.1,8863,1.01;";
                    break;
                case "TOD_IN_STATE;":
                    answer = "TOD_IN_STATE=DISABLED;";
                    break;
                case "TOD_OUT_STATE;":
                    answer = "TOD_OUT_STATE=DISABLED;";
                    break;
                case "STATUS;":
                    answer = "STATUS=OK,DIS,TRACKED;";
                    break;
                case "OUTPUT_STATE;":
                    // Unlike the others, this reply spans several lines separated by CR LF and
                    // ends with a line break after the semicolon.
                    answer = "OUTPUT_STATE=4,\r\n1,10M_S,OK,\r\n2,10M_T,OK,\r\n3,1PPS,OK,\r\n4,TOD,DIS;\r\n";
                    break;
                case "HBSQ;":
                    answer = "HBSQ=3600,3600;";
                    break;
                case "TIME;":
                    answer = "TIME=00.00.0000,00:00:00,+00:00;";
                    break;
                case "PPS_INPUT;":
                    answer = "PPS_INPUT=POS;";
                    break;
                case "MONITOR;":
                    answer = "MONITOR=0;";
                    break;
                case "PORT;":
                    answer = "PORT=9600;";
                    break;
                case "REAL_ALARM;":
                    answer = "REAL_ALARM=N;";
                    break;
                case "FLASH_INFO;":
                    answer = "FLASH_INFO=0x00,0x00,UNK;";
                    break;
                case "PPS_OUTPUT;":
                    answer = "PPS_OUTPUT=10,0,POS;";
                    break;
                // Unrecognised queries give an empty answer while still returning true.
                default:
                    answer = string.Empty;
                    break;
            }
            return true;
        }

        /// <summary>
        /// Drops the polling flag and forwards to the three-argument overload.
        /// </summary>
        public bool SendCmd(string toSend, out string[] answers, int nbAnswers, bool isPolling)
        {
            return SendCmd(toSend, out answers, nbAnswers);
        }

        /// <summary>
        /// nbAnswers is ignored: the result is always a one-element array holding an empty string.
        /// </summary>
        public bool SendCmd(string toSend, out string[] answers, int nbAnswers)
        {
            answers = new string[1];
            answers[0] = string.Empty;
            return true;
        }

        /// <summary>
        /// Nothing is opened; success is reported at once, with or without sync.
        /// </summary>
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
            // Nothing
        }

        public void FlushPort()
        {
            // nothing
        }

        public void SetCmdTimeout(int timeout)
        {
            // Nothing
        }

        public void ResetCmdTimeout()
        {
            // Nothing
        }

        /// <summary>
        /// Port settings are not stored, which is why ComPort keeps reporting the same name.
        /// </summary>
        public void SetComPort(string Port, int Baud, int DataBits, Parity parity)
        {
            // Nothing
        }

        public void SetComPort(string Port, int Baud, int DataBits,
        Parity parity, StopBits stopBits)
        {
            // Nothing
        }

        /// <summary>
        /// Fixed port name, unaffected by either SetComPort overload.
        /// </summary>
        public string ComPort
        {
            get { return "COM1"; }
        }

        /// <summary>
        /// The handler is not stored, so nothing registered here is ever called.
        /// </summary>
        public void AddSpontaneousEventHandler(SpontaneousEventHandler handler)
        {
            // Nothing
        }

        public void RemoveSpontaneousEventHandler(SpontaneousEventHandler handler)
        {
            // Nothing
        }

        public void SetIsDownloading(bool IsDownloading)
        {
            // Nothing
        }

        /// <summary>
        /// Check if the port is open
        /// </summary>
        /// <returns>true if open</returns>
        public bool IsPortOpen()
        {
            // Reports an open port even after CloseConnection, since no state is kept.
            return true;
        }

        /// <summary>
        /// Allow access to the download inside the com port
        /// </summary>
        public ICMDownload Download
        {
            // Always null; SetDownload discards its argument, so a download object set there never
            // appears here.
            get { return null; }
        }

        /// <summary>
        /// Set the download object
        /// </summary>
        /// <param name="download">download object</param>
        public void SetDownload(ICMDownload download)
        {
            // nothing
        }

        /// <summary>
        /// Send a msg
        /// </summary>
        /// <param name="msg">msg to send</param>
        /// <returns>success</returns>
        public bool Write(string msg)
        {
            // Nothing is transmitted; every write reports success.
            return true;
        }

        /// <summary>
        /// Send a buffer
        /// </summary>
        /// <param name="buffer">buffer</param>
        /// <param name="offset">offset</param>
        /// <param name="count">count</param>
        /// <returns>success</returns>
        public bool Write(byte[] buffer, int offset, int count)
        {
            // The buffer, offset and count are not checked or used; true is returned for any
            // input.
            return true;
        }

        /// <summary>
        /// Set the module family
        /// </summary>
        /// <param name="moduleFamily">module family</param>
        public void SetModuleFamily(eModuleFamily moduleFamily)
        {
            // nothing here
        }
        #endregion
    }
}
