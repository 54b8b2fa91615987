/*
 * Stands in for a device link without touching any port or network. Connection, port, timeout,
 * logging and write calls succeed or do nothing, and the status members report an open, offline
 * link of the RS kind. Only the single-answer SendCmd returns content, picking one of five canned
 * replies by exact command text. The overloads that take isPolling ignore it and forward to the
 * shorter overloads.
 */
using System.Collections.Generic;
using System.Net;
using System.IO.Ports;

namespace LogicalCesiumFamily
{
  /// <summary>
  /// Offline communication stub returning fixed answers for a few commands.
  /// </summary>
  public class CM3030ComStub : CYMETRA.ICMCom
  {
    public event CYMETRA.SpontaneousEventHandler SpontaneousReceived;
    public CM3030ComStub()
    {
    }

    public bool IsRS
    {
      get
      {
        return true;
      }
    }

    /// <summary>
    /// The setter discards its value, so reading AutoReconnect after setting it to true still gives
    /// false.
    /// </summary>
    public bool AutoReconnect
    {
      get
      {
        return false;
      }
      set
      {
      }
    }

    public void SetIPAddress(IPAddress address, int port)
    {
    }

    public int MaxNbBytesInBuffer
    {
      get
      {
        return 0;
      }
    }

    /// <summary>
    /// Returns null rather than an empty list, so callers must check for null before enumerating.
    /// </summary>
    public List<CYMETRA.DebugInfo> DebugInfoList
    {
      get
      {
        return null;
      }
    }

    public bool FixedBaudRate
    {
      get
      {
        return false;
      }
      set
      {
      }
    }

    public bool BinarySpontaneous
    {
      get
      {
        return false;
      }
      set
      {
      }
    }

    public int BinarySpontaneousSize
    {
      get
      {
        return 0;
      }
      set
      {
      }
    }
    /// <summary>
    /// There is no history: this is null and CommHistoryLastId stays 0.
    /// </summary>
    public CYMETRA.CommEventArgs[] CommHistory
    {
      get { return null; }
    }

    public ulong CommHistoryLastId
    {
      get { return 0; }
    }

    /// <summary>
    /// Always true, which lets callers tell this stub from a live connection.
    /// </summary>
    public bool IsOffline()
    {
      return true;
    }

    public void InitializeLogFile(bool enable, CYMETRA.IPreferences prefs)
    {
    }

    public void LogToFile(bool enable)
    {
    }

    public bool SendCmd(string toSend, out string answer, bool waitAnswer, bool isPolling)
    {
      return SendCmd(toSend, out answer, waitAnswer);
    }
    /// <summary>
    /// Matching is exact and case-sensitive, so "type;" or "TYPE" without the semicolon falls to
    /// the default branch and gets an empty answer. The method still returns true, so callers see
    /// the send as successful. For example, "TYPE;" yields "TYPE=3030,BASE;".
    /// </summary>
    public bool SendCmd(string toSend, out string answer, bool waitAnswer)
    {
      switch (toSend)
      {
        case "TYPE;":
          answer = "TYPE=3030,BASE;";
          break;
        case "FUNC;":
          // The reply to "FUNC;" is the command text itself.
          answer = "FUNC;";
          break;
        case "ALARM;":
          answer = "ALARM=N;";
          break;
        case "INV;":
          answer = "INV=TORVALIX-3030,A015151,24249,3,A015152,1.66,13042016,8788,4,A016282,702066;";
          break;
        case "STATUS;":
          answer = "STATUS=0,0,0,0;";
          break;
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

    /// <summary>
    /// Gives a one-element array holding an empty string whatever nbAnswers is, so a request for 3
    /// answers still gets length 1.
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

    public void SetCmdTimeout(int timeout)
    {
    }

    public void ResetCmdTimeout()
    {
    }
    public void SetComPort(string Port, int Baud, int DataBits, Parity parity)
    {
    }

    public void SetComPort(string Port, int Baud, int DataBits, Parity parity, StopBits stopBits)
    {
    }

    /// <summary>
    /// Fixed value, since both SetComPort overloads discard their arguments.
    /// </summary>
    public string ComPort
    {
      get
      {
        return "COM1";
      }
    }

    public void AddSpontaneousEventHandler(CYMETRA.SpontaneousEventHandler handler)
    {
    }

    public void RemoveSpontaneousEventHandler(CYMETRA.SpontaneousEventHandler handler)
    {
    }
    public void SetIsDownloading(bool IsDownloading)
    {
    }

    /// <summary>
    /// Reports open even before OpenConnection or after CloseConnection.
    /// </summary>
    public bool IsPortOpen()
    {
      return true;
    }
    public CYMETRA.ICMDownload Download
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

    public bool Write(byte[] buffer, int offset, int count)
    {
      return true;
    }

    public void SetModuleFamily(CYMETRA.eModuleFamily moduleFamily)
    {
    }
  }
}
