/*
 * Manages one TCP connection. Outgoing text is encrypted with AESCrypto, and incoming data is
 * decrypted and exposed through LastReceivedData. Connect replaces any earlier socket and starts a
 * receive loop: WaitForData posts a read into a new Packet, and OnDataReceived decodes it, raises
 * OnReceiveData, then posts the next read. A zero-byte read or a SocketException ends the loop and
 * raises OnDisconnected. Closing through Disconnect ends it with a logged ObjectDisposedException.
 * SendMessage clears _lastReceivedData and the receive callback overwrites it.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.Net;

namespace CYMETRA
{
    public class Client
    {
        public DateTime LastDataFromServer;

        public delegate void ReceiveDataCallback();
        public delegate void DisconnectCallback();

        private Socket _clientSocket;
        private string _lastReceivedData;
        private AESCrypto _aes;
        private LogWriter logWriter;

        private ReceiveDataCallback _receive = null;
        private DisconnectCallback _disconnect = null;

        public ReceiveDataCallback OnReceiveData
        {
            get { return _receive; }
            set { _receive = value; }
        }
        public DisconnectCallback OnDisconnected
        {
            get { return _disconnect; }
            set { _disconnect = value; }
        }
        public bool Connected
        {
            get
            {
                if (_clientSocket == null)
                    return false;
                return _clientSocket.Connected;
            }
        }
        /// <summary>
        /// Holds the decrypted text of the latest read with all NUL characters removed. After a
        /// failure it holds "CONNECTION_ABORTED" or "NO_DATA_AVAILABLE" instead, and it is empty
        /// after each SendMessage.
        /// </summary>
        internal string LastReceivedData
        {
            get
            {
                return _lastReceivedData;
            }
        }

        public Client(LogWriter logger)
        {
            LastDataFromServer = DateTime.Now;
            _lastReceivedData = string.Empty;
            _aes = new AESCrypto();

            logWriter = logger;
        }

        /// <summary>
        /// Closing the old socket first ends any read still pending on it. The new socket connects
        /// synchronously, and the receive loop starts only if it connected. Only SocketException is
        /// caught, so errors such as a null address reach the caller.
        /// </summary>
        public void Connect(IPAddress address, int port)
        {
            try
            {
                Disconnect();
                _clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // Keepalive lets the network stack detect a peer that vanished while the
                // connection was idle.
                _clientSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);
                _clientSocket.Connect(new IPEndPoint(address, port));
                if (_clientSocket.Connected)
                    WaitForData();
            }
            catch (SocketException se)
            {
                if (logWriter != null)
                {
                    logWriter.SubmitMsgToWrite(Utilities.Format("{0} Client SocketException in Connect : {1}",
                      DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss.fff"), se.Message));
                }
            }
        }

        /// <summary>
        /// The socket is closed but the reference is kept, so Connected then reports false and a
        /// later Connect replaces it.
        /// </summary>
        public void Disconnect()
        {
            if (_clientSocket != null)
                _clientSocket.Close();
        }

        /// <summary>
        /// Holds per-read state: the socket the read was posted on and a 1536-byte buffer (64*24).
        /// Data longer than the buffer arrives over several callbacks, and each is decrypted on its
        /// own.
        /// </summary>
        private class Packet
        {
            public Socket CurrentSocket;
            public byte[] DataBuffer = new byte[SEQ_BUFFER_SIZE];
            private const int SEQ_BUFFER_SIZE = 64*24;

            public Packet(Socket sock)
            {
                CurrentSocket = sock;
            }
        }

        /// <summary>
        /// The message is logged and encrypted even when no socket is connected; in that case
        /// nothing is sent and no error is raised. Only a SocketException is reported as a
        /// disconnect; other exceptions are just logged.
        /// </summary>
        public void SendMessage(string message)
        {
            if (logWriter != null)
            {
                logWriter.SubmitMsgToWrite(Utilities.Format("{0} SENT : {1}",
                  DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss.fff"), message));
            }

            byte[] data = _aes.Encrypt(message);
            if (_clientSocket != null)
            {
                // Clearing before the send keeps LastReceivedData empty until the receive callback
                // stores the next reply.
                _lastReceivedData = string.Empty;
                try
                {
                    if (_clientSocket.Connected)
                    {
                        _clientSocket.Send(data);
                    }
                }
                catch (ObjectDisposedException ode)
                {
                    if (logWriter != null)
                    {
                        logWriter.SubmitMsgToWrite(Utilities.Format("{0} Client ObjectDisposedException in SendMessage : {1}",
                          DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss.fff"), ode.Message));
                    }
                }
                catch (SocketException se)
                {
                    if (logWriter != null)
                    {
                        logWriter.SubmitMsgToWrite(Utilities.Format("{0} Disconected....Client SocketException in SendMessage : {1}",
                          DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss.fff"), se.Message));
                    }
                    if (OnDisconnected != null)
                        OnDisconnected();
                }
                catch (Exception e)
                {
                    if (logWriter != null)
                    {
                        logWriter.SubmitMsgToWrite(Utilities.Format("{0} Client general Exception in SendMessage : {1}",
                          DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss.fff"), e.Message));
                    }
                }
            }
        }

        /// <summary>
        /// A new Packet for each read keeps this read's buffer apart from the one the callback is
        /// still decoding. If BeginReceive fails at once, LastReceivedData is set to
        /// "CONNECTION_ABORTED" without raising OnDisconnected.
        /// </summary>
        private void WaitForData()
        {
            try
            {
 
                Packet packet = new Packet(_clientSocket);
                _clientSocket.BeginReceive(packet.DataBuffer, 0, packet.DataBuffer.Length,
                    SocketFlags.None, new AsyncCallback(OnDataReceived), packet);
            }
            catch (SocketException se)
            {
                _lastReceivedData = "CONNECTION_ABORTED";
                if (logWriter != null)
                {
                    logWriter.SubmitMsgToWrite(Utilities.Format(
                      "{0} ANSWER IS CONNECTION_ABORTED following Client SocketException in WaitForData : {1}",
                      DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss.fff"), se.Message));
                }
            }
        }

        private void OnDataReceived(IAsyncResult asyn)
        {
            try
            {
                Packet packet = (Packet)asyn.AsyncState;
                // On a socket already closed by Disconnect, EndReceive throws
                // ObjectDisposedException, which ends the loop below.
                int iRx = packet.CurrentSocket.EndReceive(asyn);

                if (iRx > 0)
                {
                    // Only the iRx bytes actually received are decrypted, and NUL padding is
                    // stripped from the decoded ASCII text.
                    _lastReceivedData = Encoding.ASCII.GetString(_aes.Decrypt(packet.DataBuffer, iRx)).Replace("\0", string.Empty);

                    // Messages starting with "MON_DATA" raise the callback without being logged.
                    // All others are logged after the callback returns.
                    if (_lastReceivedData.StartsWith("MON_DATA"))
                    {
                           _receive?.Invoke();
                    }
                    else
                    {
                        _receive?.Invoke();
                        if (logWriter != null)
                            logWriter.SubmitMsgToWrite(Utilities.Format("{0} RECEIVED : {1}",
                              DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss.fff"), _lastReceivedData));
                    }
                       
                }
                else
                {
                    // A zero-byte read means the peer closed its side; the socket is closed and
                    // the disconnect is reported instead of starting another receive.
                    _lastReceivedData = "NO_DATA_AVAILABLE";
                    if (logWriter != null)
                        logWriter.SubmitMsgToWrite(Utilities.Format("{0} Received data size 0. Possible socket still exist but closed on one of the sides .\r\n",
                          DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss.fff")));

                    packet.CurrentSocket.Close();
                    OnDisconnected?.Invoke();
                    return;
                }
                // The next read is posted only after the handlers return, so OnReceiveData calls
                // never overlap, and a slow handler delays later reads.
                WaitForData();
            }
            catch (ObjectDisposedException ode)
            {
                if (logWriter != null)
                {
                    logWriter.SubmitMsgToWrite(Utilities.Format("{0} Client ObjectDisposedException in OnDataReceived : {1}",
                      DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss.fff"), ode.Message));
                }
            }
            catch (SocketException se)
            {
                if (logWriter != null)
                {
                    logWriter.SubmitMsgToWrite(Utilities.Format("{0} Disconected....Client SocketException in OnDataReceived : {1}",
                      DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss.fff"), se.Message));
                }
                if (OnDisconnected != null)
                    OnDisconnected();
            }
        }
    }
}
