/*
 * Accepts one TCP client on a configured local port, waits for its handshake response, then reads
 * framed messages from it in a loop, raising MessageReceived and sending a cargo response after
 * each one. Callers drive the sequence: StartListening, then waiting for the
 * HandshakeResponseReceived status, then StartReceivingMessages, which blocks the calling thread,
 * and finally StopListening. A poll timer watches the socket and clears the shared client field
 * when the peer has closed, which ends the receive loop. m_ClientLock guards the client field and
 * socket reads and writes, while m_ListenerLock guards creating, accepting on and stopping the
 * listener.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.IO;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Gateways.Dormelio.Common;
using CYRETIX.Sequoia.Gateways.Dormelio.Properties;

namespace CYRETIX.Sequoia.Gateways.Dormelio
{
    internal class ReceiveChannel : IReceiveChannel
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof (ReceiveChannel));

        /// <summary>
        /// Held while the listener is created, while EndAcceptSocket runs, and during teardown, so
        /// the listener cannot be stopped in the middle of an accept.
        /// </summary>
        private readonly object m_ListenerLock = new object();
        /// <summary>
        /// Guards assignment of m_ConnectedClient and serializes Receive and Send calls on the
        /// client socket.
        /// </summary>
        private readonly object m_ClientLock = new object();

        private TcpListener m_Listener;
        /// <summary>
        /// Set by StopListening and checked by the accept callback both before and after
        /// EndAcceptSocket.
        /// </summary>
        private bool m_IsShuttingDown;
        private Socket m_ConnectedClient;

        /// <summary>
        /// DestroySocketPollTimer sets this to null, and CreateSocketPollTimer recreates it when
        /// needed.
        /// </summary>
        private WrappedTimer m_LiveTimer = new WrappedTimer();

        public ReceiveChannelStatus Status { get; private set; }
        public ICcsukGatewaySettings Settings { get; set; }

        #region IReceiveChannel Members

        public event EventHandler<ChannelEventArgs<ReceiveChannelStatus>> StatusChanged;
        public event EventHandler<CargoMessage> MessageReceived;

        public void StartListening()
        {
            SetStatus(ReceiveChannelStatus.ListenerStarting);

            lock (m_ListenerLock)
            {
                // The ListenerStarting status has already been raised by the time this throws.
                if (m_Listener != null) throw new DormelioGatewayException("Receive channel cannot be started because it is already listening");
                m_IsShuttingDown = false;
                InitialiseListener();
            }
            
            // Only one asynchronous accept is begun, so this channel serves a single client per
            // start.
            WaitForIncommingConnection();

            SetStatus(ReceiveChannelStatus.ListenerStarted);
        }

        private void InitialiseListener()
        {
            m_Listener = new TcpListener(IPAddress.Any, Settings.LocalPort);
            m_Listener.Start(0);
            Logger.DebugFormat("ReceiveChannel: Server started on {0}", m_Listener.LocalEndpoint);
        }

        private void WaitForIncommingConnection()
        {
            Logger.Debug("ReceiveChannel: Waiting for incomming connection");
            // The listener is passed as async state, so the callback ends the accept on the same
            // instance it began on even if the field is later cleared.
            m_Listener.BeginAcceptSocket(AcceptIncomingConnectionCallback, m_Listener);
        }

        private void AcceptIncomingConnectionCallback(IAsyncResult ar)
        {
            // Stopping the listener also completes the pending accept. Returning here avoids
            // calling EndAcceptSocket on a stopped listener, which would throw
            // ObjectDisposedException.
            if (m_IsShuttingDown) return;

            lock (m_ClientLock)
            {
                if (m_ConnectedClient != null) throw new DormelioGatewayException("Client socket already exists");

                // lock to make sure that the listener isn't stopped while we accept the connection
                lock(m_ListenerLock)
                {
                    var listener = (TcpListener) ar.AsyncState;
                    m_ConnectedClient = listener.EndAcceptSocket(ar);
                }

                // This is checked again because StopListening may have run while this callback was
                // waiting for the locks.
                if (m_IsShuttingDown)
                {
                    m_ConnectedClient.Close();
                    return;
                }    
            }
           
            Logger.DebugFormat("ReceiveChannel: Incoming connection accepted from {0}", m_ConnectedClient.RemoteEndPoint);

            // This runs on the accept callback thread and blocks it until a complete handshake
            // message arrives or the read fails.
            WaitForHandshakeResponse();
        }

        private void WaitForHandshakeResponse()
        {
            if (m_ConnectedClient == null) throw new DormelioGatewayException("WaitForHandshakeResponse cannot be called unless a client is connected");

            Logger.Debug("ReceiveChannel: Waiting for HandshakeResponse");

            // Blocking call
            string request = ReadMessageFromClient();

            // A null result means the peer closed the connection or a socket error occurred. An
            // invalid handshake is reported the same way, as ConnectionLost.
            if(request == null || !ProtocolMessages.IsHandshakeMessageResponseValid(request))
            {
                SetStatus(ReceiveChannelStatus.ConnectionLost);
                return;
            }

            SetStatus(ReceiveChannelStatus.HandshakeResponseReceived);
        }

        /// <summary>
        /// Signals the channel to start accepting TCP data
        /// This gets called after Handshake has been finished
        /// </summary>
        public void StartReceivingMessages()
        {
            if (m_ConnectedClient == null) throw new DormelioGatewayException("StartReceivingMessages cannot be called unless a client is connected");
            // The status must be exactly HandshakeResponseReceived, so any later change, such as
            // ConnectionLost, makes this throw.
            if (Status != ReceiveChannelStatus.HandshakeResponseReceived)
                throw new DormelioGatewayException("Cannot start receiving messages untill shandshake response is received");

            SetStatus(ReceiveChannelStatus.StartingReceive);   
            CreateSocketPollTimer();

            Socket client;
            // The field is read into a local on each pass. When the poll timer or Terminate clears
            // it, the loop ends after the current read and reply.
            while ((client = m_ConnectedClient) != null && client.Connected)
            {
                Logger.Debug("ReceiveChannel: Waiting for data");
                string request = ReadMessageFromClient();

                if (request == null)
                {
                    SetStatus(ReceiveChannelStatus.ConnectionLost);
                    return;
                }

                // Blocking call
                OnMessageReceived(request);

                // Send Cargo message
                SendCargoResponse(client);
            }

            DestroySocketPollTimer();
        }

        private void CreateSocketPollTimer()
        {
            Logger.Debug(_ => _.Message("ReceiveChannel Socket Poll Timer starting"));
            // Both setting values are in seconds.
            var initialDelay = TimeSpan.FromSeconds(Properties.Settings.Default.InitialSocketPollingInterval);
            var pollInterval = TimeSpan.FromSeconds(Properties.Settings.Default.SocketPollingInterval);
            // A previous DestroySocketPollTimer call may have set the timer to null.
            if (m_LiveTimer == null) m_LiveTimer = new WrappedTimer();
            m_LiveTimer.Start(CheckSocketState, null, initialDelay, pollInterval);
            Logger.Debug(_ => _.Message("ReceiveChannel Socket Poll Timer started"));
        }

        private void DestroySocketPollTimer()
        {
            if (m_LiveTimer == null)
                return;
            try
            {
                m_LiveTimer.Stop();
                // Setting the timer to null makes later calls return at the null check. An
                // exception from Stop is swallowed, and the field keeps its value.
                m_LiveTimer = null;
                Logger.Debug(_ => _.Message("ReceiveChannel Socket Poll Timer stopped"));
            }
            catch
            {
            }
        }

        private void CheckSocketState(object state)
        {
            try
            {
                var client = m_ConnectedClient;
                if (client == null) return;
                bool connected = client.Connected;
                // Poll waits 1000 microseconds. A read-ready socket with no bytes available means
                // the peer closed the connection. For example, pollRead true with available 0
                // closes the socket, while pollRead true with available 12 returns because data is
                // pending.
                bool pollRead = client.Poll(1000, SelectMode.SelectRead);
                int available = client.Available;

                Logger.DebugFormat("isConnected = {0}, isReadPollTrue = {1}, availableBytesToRead = {2}", connected, pollRead, available);

                if (!pollRead || available > 0)
                    return;

                Logger.Trace("Recieve Channel Socket is not alive. Closing connection");

                DestroySocketPollTimer();
                lock (m_ClientLock)
                {
                    // Clearing the field makes the receive loop stop. Closing the socket then
                    // makes any blocked Receive return or fail, so ReadMessageFromClient yields
                    // null.
                    m_ConnectedClient = null;
                }
                client.Close();
            }
            catch (ObjectDisposedException ex) //the socket can be already disposed which results in exception
            {
                DestroySocketPollTimer();

                Logger.Error(x => x.Message("Error occurred while checking ReceiveChannel Socket Status ").Exception(ex));

                lock (m_ClientLock)
                {
                    m_ConnectedClient = null;
                }
            }
        }

        private string ReadMessageFromClient()
        {
            var client = m_ConnectedClient;
            if (client == null)
            {
                Logger.Debug("ReadMessageFromClient cannot be called unless a client is connected");

                throw new DormelioGatewayException("Client not connected");
            }

            // One buffer sized to the socket's receive buffer is reused for each chunk.
            // DormelioMessage accumulates the chunks and decides when the message is complete.
            var receivingData = new byte[client.ReceiveBufferSize];
            var message = new DormelioMessage();

            try
            {
                while (!message.IsMessageComplete())
                {
                    int bytesRead = ReadFromClient(client, receivingData);
                    
                    // Receive returns 0 when the peer has shut down the connection, so a partial
                    // message is discarded.
                    if (bytesRead == 0) return null;

                    message.AppendMessageData(receivingData, bytesRead);
                }

                return message.Content;
            }
            catch (SocketException socketException)
            {
                Logger.Error(_ => _.Message("SocketException in ReceiveChannel").Exception(socketException));
            }
            catch (IOException ioException)
            {
                Logger.Error(_ => _.Message("IOException in ReceiveChannel").Exception(ioException));
            }
            catch (ObjectDisposedException disposedException)
            {
                Logger.Error(_ => _.Message("ObjectDisposedException in ReceiveChannel").Exception(disposedException));
            }

            // Socket, IO and disposed-object exceptions are logged and reported as null, the same
            // result as a disconnect. Any other exception propagates to the caller.
            return null;
        }

        private int ReadFromClient(Socket socket, byte[] buffer)
        {
            int bytesRead;

            lock (m_ClientLock)
            {
                bytesRead = socket.Receive(buffer, SocketFlags.None);
            }

            Logger.DebugFormat("ReceiveChannel: {0} bytes received", bytesRead);
            // The logged payload is decoded as ASCII, whatever the real encoding is.
            Logger.DebugFormat("ReceiveChannel: {0}", Encoding.ASCII.GetString(buffer, 0, bytesRead));

            return bytesRead;
        }

        private void SendCargoResponse(Socket socket)
        {
            // Each received message is answered with a cargo response built from HostMnemonic and
            // framed by DormelioMessage.
            var message = new DormelioMessage {Content = ProtocolMessages.CargoResponse(Settings.HostMnemonic)};

            byte[] responseMessage = message.GetMessageData();

            lock (m_ClientLock)
            {
                socket.Send(responseMessage, responseMessage.Length, SocketFlags.None);
            }
        }

        public void StopListening()
        {
            SetStatus(ReceiveChannelStatus.ListenerStopping);
            // The flag is set before Terminate stops the listener, so the accept callback this
            // triggers returns early.
            m_IsShuttingDown = true;
            Terminate();
            SetStatus(ReceiveChannelStatus.ListenerStopped);
        }

        #endregion

        #region Cleanup

        private void Terminate()
        {
            lock (m_ListenerLock)
            {
                DestroySocketPollTimer();

                if (m_Listener != null)
                {
                    Logger.Info("ReceiveChannel: Terminating listener");
                    m_Listener.Stop();
                    m_Listener = null;
                    Logger.Info("ReceiveChannel: Listener closed");
                }
            }

            // The field is cleared before the close, so the receive loop and the poll timer both
            // see no client. Closing the socket unblocks a pending Receive.
            var client = m_ConnectedClient;
            m_ConnectedClient = null;
            if (client != null)
            {
                Logger.Info("ReceiveChannel: Closing client connection");
                client.Close();
            }
        }

        #endregion

        #region Event trigger helpers

        protected void SetStatus(ReceiveChannelStatus status)
        {
            // always assign first so that callbacks have access to the new status
            Status = status;
            OnStatusChanged(status);
        }

        protected virtual void OnMessageReceived(string message)
        {
            // Handlers run synchronously on the receiving thread, so they finish before the cargo
            // response is sent.
            if (MessageReceived != null)
                MessageReceived(this, CargoMessage.Create(message));
        }

        protected virtual void OnStatusChanged(ReceiveChannelStatus status)
        {
            if (StatusChanged != null)
                StatusChanged(this, new ChannelEventArgs<ReceiveChannelStatus>(status));
        }

        #endregion
    }
}
