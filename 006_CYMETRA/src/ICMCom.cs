using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Net;

namespace CYMETRA
{

    /// <summary>
    /// Link to the equipment over a serial port or IP; it also raises unsolicited messages and
    /// keeps a history of exchanged commands.
    /// </summary>
    public interface ICMCom
    {
        event SpontaneousEventHandler SpontaneousReceived;

        /// <summary>
        /// Indicates if the communication is mode RS or Terminal
        /// </summary>
        bool IsRS { get; }

        /// <summary>
        /// Indicate if the connection must be kept when an error occured. Used in Alarm Plug In
        /// </summary>
        bool AutoReconnect { get; set; }

        int MaxNbBytesInBuffer { get; }

        List<DebugInfo> DebugInfoList { get; }

        /// <summary>
        /// When set, unsolicited messages are treated as binary blocks of BinarySpontaneousSize
        /// bytes.
        /// </summary>
        bool BinarySpontaneous { get; set; }

        int BinarySpontaneousSize { get; set; }

        CommEventArgs[] CommHistory { get; }

        ulong CommHistoryLastId { get; }

        /// <summary>
        /// Indicate on the status of the communication
        /// </summary>
        /// <returns>True if the connection is closed</returns>
        bool IsOffline();
        void InitializeLogFile(bool enable, IPreferences prefs);
        void LogToFile(bool enable);

        /// <summary>
        /// The overloads taking nbAnswers collect that many replies; isPolling marks periodic
        /// traffic apart from user commands.
        /// </summary>
        bool SendCmd(string toSend, out string answer, bool waitAnswer);
        bool SendCmd(string toSend, out string answer, bool waitAnswer, bool isPolling);
        bool SendCmd(string toSend, out string[] answers, int nbAnswers);
        bool SendCmd(string toSend, out string[] answers, int nbAnswers, bool isPolling);

        bool OpenConnection();
        /// <summary>
        /// Opens the link without the synchronisation step that OpenConnection performs.
        /// </summary>
        bool OpenConnectionWithoutSync();
        void CloseConnection();

        /// <summary>
        /// Flush all data in the serial buffer
        /// </summary>
        void FlushPort();

        /// <summary>
        /// Set new timeout and display a progress form if possible
        /// </summary>
        /// <param name="timeout"></param>
        void SetCmdTimeout(int timeout);

        /// <summary>
        /// Set the user timeout to the default value (when viewing a log file)
        /// </summary>
        void ResetCmdTimeout();

        void SetIPAddress(IPAddress address, int port);
        void SetComPort(string Port, int Baud, int DataBits, Parity parity);

        void SetComPort(string Port, int Baud, int DataBits, Parity parity, StopBits stopBits);

        string ComPort { get; }
        
        /// <summary>
        /// Paired with RemoveSpontaneousEventHandler; callers remove the same handler they added.
        /// </summary>
        void AddSpontaneousEventHandler(SpontaneousEventHandler handler);

        void RemoveSpontaneousEventHandler(SpontaneousEventHandler handler);

        /// <summary>
        /// Set while a firmware download uses the port, so ordinary traffic can be told apart.
        /// </summary>
        void SetIsDownloading(bool IsDownloading);

        bool IsPortOpen();

        ICMDownload Download { get; }
        void SetDownload(ICMDownload download);

        bool Write(string msg);
        bool Write(byte[] buffer, Int32 offset, Int32 count);

        /// <summary>
        /// set to True if the baudrate should not change automatically after a change
        /// </summary>
        bool FixedBaudRate { get; set; }

        /// <summary>
        /// set ComStub parameters depending on Module Family
        /// </summary>
        /// <param name="moduleFamily"></param>
        void SetModuleFamily(eModuleFamily moduleFamily);
    }
}
