using System;
using System.IO.Pipes;
using System.Threading;

namespace CYMETRA
{
    /// <summary>
    /// Client side of the local pipe: sends one command byte and reads a reply framed as a length
    /// prefix followed by that many bytes.
    /// </summary>
    public class RemoteClient : IRemoteClient
    {
        private NamedPipeClientStream pipe;
        private ManualResetEvent eventStop;
        private ManualResetEvent eventKilled;
        private ManualResetEvent eventAnswer;
        private byte[] answer;
        private int answerRead;
        private bool isConnected;

        public RemoteClient()
        {
            answer = null;
            isConnected = false;

            eventStop   = new ManualResetEvent(false);
            eventKilled = new ManualResetEvent(false);
            eventAnswer = new ManualResetEvent(false);

            // Connect blocks with no timeout, so the constructor does not return until a server is
            // listening on this pipe name.
            pipe = new NamedPipeClientStream(".", "CYMETRAServer", PipeDirection.InOut, PipeOptions.Asynchronous);
            pipe.Connect();
            isConnected = true;
        }

        public void Stop()
        {
            eventStop.Set();
            // Setting the answer event as well releases a Send that is waiting, so it returns at
            // once instead of running out its 5 second wait.
            eventAnswer.Set();
        }

        /// <summary>
        /// Return true if the pipe client is opened.
        /// </summary>
        /// <returns>bool - true=connected/false=disconnected</returns>
        public bool IsConnected()
        {
            return isConnected;
        }

        public bool Send(byte tx, out byte[] rx)
        {
            if (!isConnected)
            {
                rx = null;
                return false;
            }
            eventAnswer.Reset();
            Console.WriteLine("Client : Send Command");
            pipe.WriteByte(tx);
            if (!WaitAnswer(2, out rx))
            {
                Console.WriteLine("Client : First answer not received");
                return false; // Answer not received
            }
            else
            {
                // The first reply is two bytes, but only the first is taken as the length, so the
                // size read here lies in 0 to 255.
                int size = rx[0];
                // The event must be cleared again before the second read, otherwise the signal
                // left by the first reply would end the wait at once.
                eventAnswer.Reset();
                if (!WaitAnswer(size, out rx))
                {
                    Console.WriteLine("Client : Second answer not received");
                    return false; // Answer not received
                }
                else
                    return true;
            }
        }

        /// <summary>
        /// Waits up to 5000 ms for the read to finish; on timeout rx is null and the caller gets
        /// false. A late reply would then be taken for the answer to the next command, so the
        /// pipe is closed and the client is disconnected.
        /// </summary>
        private bool WaitAnswer(int size, out byte[] rx)
        {
            answer = new byte[size];
            answerRead = 0;
            pipe.BeginRead(answer, 0, size, OnRead, pipe);
            if (!eventAnswer.WaitOne(5000))
            {
                isConnected = false;
                pipe.Close();
                rx = null;
                return false;
            }
            else
            {
                rx = answer;
                return true;
            }
        }

        private void OnRead(IAsyncResult iar)
        {
            int bytesRead;
            try
            {
                bytesRead = pipe.EndRead(iar);
            }
            catch (Exception)
            {
                // The pipe was closed after a timeout while this read was pending.
                return;
            }
            // A zero-byte read means the server closed the pipe; the event is not set, so the
            // waiting call runs to its timeout.
            if (bytesRead == 0)
            {
                //client disconnected
                Console.WriteLine("Client : Pipe has been closed");
            }
            else if ((answerRead += bytesRead) < answer.Length)
            {
                // The reply came in pieces: read on until it is whole.
                pipe.BeginRead(answer, answerRead, answer.Length - answerRead, OnRead, pipe);
            }
            else
            {
                Console.WriteLine("Client : Answer Received");
                eventAnswer.Set();
            }
        }
    }
}
