using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace LogicalCesiumFamily
{
  /// <summary>
  /// The LogWriter class to store diagnostic and service log.
  /// </summary>
  public class LogWriter : IDisposable
  {
    /// <summary>
    /// value of disposed.
    /// </summary>
    private bool disposed;

    /// <summary>
    /// The stream to read.
    /// </summary>
    private FileStream fs;

    /// <summary>
    /// The path of the file.
    /// </summary>
    private string filePath;

    private ManualResetEvent eventStopThread;
    private ManualResetEvent eventThreadKilled;
    private ManualResetEvent eventDataAvailable;
    private Thread writerThread;
    private List<string> msgList;

    /// <summary>
    /// Constructor of LogWriter instance.
    /// </summary>
    /// <param name="filePath">The file path to store the log.</param>
    public LogWriter(string filePath)
    {
      this.filePath = filePath;
      msgList = new List<string>();

      eventStopThread = new ManualResetEvent(false);
      eventThreadKilled = new ManualResetEvent(false);
      eventDataAvailable = new ManualResetEvent(false);

      writerThread = new Thread(WriterThread);
      writerThread.Name = "LogWriterThread";
      writerThread.Start();
    }

    /// <summary>
    /// Finalizes an instance of the <see cref="LogWriter"/> class.
    /// </summary>
    ~LogWriter()
    {
      Dispose(false);
    }

    /// <summary>
    /// Stop the log writer.
    /// </summary>
    public void Stop()
    {
      // The stop is signalled first; the thread drains queued messages before it ends.
      eventStopThread.Set();
      WaitFinished();
      // Wakes the thread if it is blocked waiting for data, so it can see the stop request.
      eventDataAvailable.Set();
      // If the thread does not end within 2 seconds, it is aborted.
      if(!eventThreadKilled.WaitOne(2000, false))
      {
        writerThread.Abort();
      }
      eventDataAvailable.Reset();
    }

    public void WaitFinished()
    {
      // Polls every 500 ms while messages remain; the event is reset only when the queue becomes
      // empty.
      while(eventDataAvailable.WaitOne(0, false))
      {
        Thread.Sleep(500);
      }
    }

    /// <summary>
    /// Creates the file..
    /// </summary>
    /// <returns>True if the file is created.</returns>
    public bool Create()
    {
      try
      {
        // FileMode.Create truncates any existing log before the header is written.
        fs = new FileStream(filePath, FileMode.Create, FileAccess.ReadWrite);
      }
      catch (Exception)
      {
        return false;
      }

      WriteHeader();
      fs.Close();
      return true;
    }

    /// <summary>
    /// Closes the file.
    /// </summary>
    /// <returns>True if the file is closed.</returns>
    public bool Close()
    {
      if (fs != null)
      {
        fs.Close();
        fs = null;
      }

      return true;
    }


    /// <summary>
    /// Writes the file header.
    /// </summary>
    /// <returns>True if the header is written.</returns>
    private bool WriteHeader()
    {
      AddText("Executed on " + DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString());
      return true;
    }


    public void SubmitMsgToWrite(string msg)
    {
      lock(msgList)
      {
        msgList.Add(msg);
        eventDataAvailable.Set();
      }
    }

    private bool AddMessage(string msg)
    {
      try
      {
        // The file is opened and closed for each message, so no handle stays open between writes.
        fs = File.OpenWrite(filePath);
      }
      catch (Exception)
      {
        return false;
      }

      AddText(msg);
      fs.Close();
      return true;
    }


    /// <summary>
    /// Add Text...
    /// </summary>
    /// <param name="value">The value to add.</param>
    private void AddText(string value)
    {
      if (fs == null)
      {
        return;
      }

      fs.Seek(0, SeekOrigin.End);
      // Each line is encrypted separately and written as UTF-8 with a byte-order mark, followed by
      // a newline.
      byte[] write = (new UTF8Encoding(true)).GetBytes(Encrypt(value) + Environment.NewLine);
      fs.Write(write, 0, write.Length);
      fs.Flush();
    }

    private void WriterThread()
    {
      System.Console.WriteLine("LogWriter thread started");

      bool bStop = false;

      while (!bStop)
      {
        if (eventStopThread.WaitOne(0, false) && msgList.Count == 0)
        {
          System.Console.WriteLine("Stop called to thread");
          bStop = true;
        }
        else
        {
          // Blocks until a message is submitted or Stop wakes the thread.
          eventDataAvailable.WaitOne();
          lock (msgList)
          {
            if (msgList.Count > 0)
            {
              // A message that cannot be written stays at the head of the queue and is retried
              // after one second, so order is kept, unless a stop has been requested.
              if (AddMessage(msgList[0]))
              {
                msgList.RemoveAt(0);
                if (msgList.Count == 0)
                {
                  eventDataAvailable.Reset();
                }
              }
              else if (eventStopThread.WaitOne(0, false))
              {
                // While stopping, messages that cannot be written are dropped so Stop can return.
                msgList.Clear();
                eventDataAvailable.Reset();
              }
              else
              {
                Thread.Sleep(1000);
              }
            }
          }
        }
      }
      eventThreadKilled.Set();

      System.Console.WriteLine("LogWriter thread finished");
    }

    /// <summary>
    /// Disposes this instance.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }


    private void Dispose(bool disposing)
    {
      if(!this.disposed)
      {
        if(disposing)
        {
          // The writer thread is stopped here if Stop was not called first.
          if (writerThread.IsAlive)
          {
            Stop();
          }
          eventDataAvailable.Close();
          eventStopThread.Close();
          eventThreadKilled.Close();

          if (fs != null)
          {
            fs.Close();
          }
        }

        disposed = true;
      }
    }

    /// <summary>
    /// Encrypt a string.
    /// </summary>
    /// <param name="decrypted">String to Encrypt.</param>
    /// <returns>Encrypted string.</returns>
    private static string Encrypt(string decrypted)
    {
      byte[] key =
      {
        0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
      };

      CryptoString.Key = key;
      CryptoString.IV = key;

      var decr = decrypted;
      // Null or empty text is written as an empty line, not encrypted.
      return string.IsNullOrEmpty(decr) ? string.Empty : CryptoString.Encrypt(decr);
    }
  }
}
