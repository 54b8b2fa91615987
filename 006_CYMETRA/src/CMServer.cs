/*
 * Runs the server end of a named pipe that answers one-byte commands with a length-prefixed reply.
 * The constructor opens the pipe and starts an asynchronous wait for a client. OnConnection then
 * starts a thread whose loop keeps one one-byte read pending, and OnRead runs each command through
 * RemoteCommand and writes the reply. When the client closes its end, the thread disconnects and
 * waits for the next client; Stop ends the loop through eventStop and waits on eventKilled.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Threading;

namespace CYMETRA
{
    /// <summary>
    /// Server side of the local pipe: accepts one client at a time and answers each single command
    /// byte with a length-prefixed reply.
    /// </summary>
    public class CMServer : IRemoteServer
    {
        private NamedPipeServerStream pipe;
        private Thread thread;
        private ManualResetEvent eventStop;
        private ManualResetEvent eventKilled;
        private RemoteCommand command;
        private volatile bool clientLeft;

        /// <summary>
        /// One-byte receive buffer shared by the read loop and OnRead; each command is read into
        /// buffer[0].
        /// </summary>
        private byte[] buffer;
        private ICMClient client;
        private ICMClientBase clientBase;

        public CMServer(ICMClientBase clientBase)
        {
            client = clientBase as ICMClient;
            this.clientBase = clientBase;

            thread = null;
            buffer = new byte[1];

            eventStop = new ManualResetEvent(false);
            eventKilled = new ManualResetEvent(false);
            command = new RemoteCommand(client);

            AsyncCallback task;
            task = new AsyncCallback(this.OnConnection);
            // Asynchronous opens the pipe for overlapped I/O, which BeginWaitForConnection and
            // BeginRead use; a maximum of one server instance allows one client at a time.
            pipe = new NamedPipeServerStream("CYMETRAServer", PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
            try
            {
                pipe.BeginWaitForConnection(task, pipe);
            }
            catch (Exception)
            {
                // Pipe may be already created.
            }
        }

        public void Stop()
        {
            if (thread == null)
                return;
            eventStop.Set();
            // Waits up to one second for OnThread to signal that it has left its loop, then aborts
            // the thread; thread is null until a client connects and again after one leaves, so
            // Stop returns at once then.
            if (!eventKilled.WaitOne(1000))
                thread.Abort();
        }


        private void OnConnection(IAsyncResult iar)
        {
            Console.WriteLine("Client connected.");
            pipe.EndWaitForConnection(iar);

            // Start le thread d'ecoute de commande
            thread = new Thread(new ThreadStart(OnThread));
            thread.Start();
        }

        private void OnThread()
        {
            StreamWriter sw = new StreamWriter(pipe);
            sw.AutoFlush = true;

            IAsyncResult ar = null;
            clientLeft = false;
            // Polls without blocking: a new read is begun only once the previous one has
            // completed, so at most one read is pending.
            while (!eventStop.WaitOne(0) && !clientLeft)
            {
                try
                {
                    if (ar == null || ar.IsCompleted)
                        ar = pipe.BeginRead(buffer, 0, 1, OnRead, pipe);
                }
                catch (IOException e)
                {
                    Console.WriteLine("ERROR: {0}", e.Message);
                }
            }
            if (clientLeft)
            {
                // The client left: once the last read has ended, the pipe waits for the next one.
                ar.AsyncWaitHandle.WaitOne();
                // Clearing thread before waiting for a new client lets Stop return at once while
                // no client is connected.
                thread = null;
                pipe.Disconnect();
                pipe.BeginWaitForConnection(OnConnection, pipe);
                return;
            }
            sw.Close();
            eventKilled.Set();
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
                // Stop closed the pipe while this read was pending.
                return;
            }
            if (bytesRead == 0)
            {
                //client disconnected
                Console.WriteLine("Server : Pipe has been closed");
                clientLeft = true;
            }
            else
            {
                Console.WriteLine("Server : Command Received");

                int sizeOfResponse;
                byte[] response;

                if (!command.ExecuteCommand(buffer[0], out sizeOfResponse, out response))
                    return;

                // The reply is sent as the first two bytes of the converted size, followed by
                // sizeOfResponse bytes of data.
                byte[] buf = ByteConvert.IntToBytes(sizeOfResponse, false);
                pipe.Write(buf, 0, 2);

                Console.WriteLine("Server : First Answer Sended");

                pipe.Write(response, 0, sizeOfResponse);
                Console.WriteLine("Server : Second Answer Sended ({0} bytes)", sizeOfResponse);
            }
        }
    }
}
