namespace CYRETIX.Sequoia.Gateways.Dormelio
{
    using System;
    using System.Net.Sockets;
    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Gateways.Dormelio.Common;    

    /// <summary>
    /// Send channel service. Responsible for sending messages to
    /// <see cref="ICcsukParticipantGateway"/> To initialise the gateway
    /// service call Start().
    /// </summary>
    internal class SendChannel : ISendChannel
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(SendChannel));

        private readonly object m_SocketLock = new object();

        /// <summary>
        /// Client side socket used for communication.
        /// </summary>
        private Socket m_ClientSocket;
		
		private WrappedTimer m_LiveTimer = new WrappedTimer();

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="SendChannel" /> class.
        /// </summary>
        public SendChannel()
        {
        }

        #endregion

        #region ISendChannel Members

        /// <summary>
        /// Gets or sets the SendChannel and ReceiveChannel settings.
        /// </summary>
        /// <value>The SendChannel and ReceiveChannel settings.</value>
        public ICcsukGatewaySettings Settings { get; set; }

        /// <summary>
        /// Gets the status.
        /// </summary>
        public SendChannelStatus Status { get; private set; }

        /// <summary>
        /// Creates a <see cref="Socket"/> and initiates communication with the 
        /// remote com server.
        /// </summary>
        public void Connect()
        {
            // Make sure there is only one connection in progress
            lock (m_SocketLock)
            {
                // Do not try to connect if socket already connected
                if (m_ClientSocket != null)
                {
                    return;
                }

                // set the appropriate status
                SetStatus(SendChannelStatus.Connecting);

                Logger.DebugFormat("SendChannel: Connecting to {0}", Settings.CcsukHostAddress);

                m_ClientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            }

            try
            {
                m_ClientSocket.Connect(Settings.CcsukHostAddress, Settings.CcsukPort);

                Logger.DebugFormat("SendChannel: Connected to {0}", m_ClientSocket.RemoteEndPoint);

                SetStatus(SendChannelStatus.Connected);

				if (m_LiveTimer == null)
				{
					m_LiveTimer = new WrappedTimer();
				}
				
				//To ensure that the socket is ready before polling
				TimeSpan initialInterval = TimeSpan.FromSeconds(Properties.Settings.Default.InitialSocketPollingInterval);
				TimeSpan iterSpan = TimeSpan.FromSeconds(Properties.Settings.Default.SocketPollingInterval);
				
				m_LiveTimer.Start(CheckSocketState, null, initialInterval, iterSpan);
            }
            catch (SocketException sEx)
            {
                Logger.ErrorFormat("SendChannel: Connection failed {0}", sEx.Message);

                SetStatus(SendChannelStatus.ConnectionFailed);
            }
			catch (Exception ex)
			{
				Logger.ErrorFormat("Unexpected error occurred {0}", ex.Message);
				throw;
			}
        }

        private void CheckSocketState(object state)
        {
            try
            {
                //Only obtain socket lock if we cannot obtain it, 
                //by polling socket that sycnhronous receive is in progress
                lock (m_SocketLock)
                {                    
                    if (SendPollMessage())
                    {
                        //Connection is fine, return
                        return;
                    }
                }
                
                Logger.Trace("Send Channel Socket is not alive. Closing connection");

				if (m_LiveTimer != null)
				{
					m_LiveTimer.Stop();
					m_LiveTimer = null;
				}
				SetStatus(SendChannelStatus.ConnectionLost);

                Terminate();
            }
            catch (ObjectDisposedException ex)
            {
				if (m_LiveTimer != null)
				{
					m_LiveTimer.Stop();
					m_LiveTimer = null;
				}
				
                Logger.Error(x => x.Message("Error occurred while checking SendChannel Socket Status ").Exception(ex));

				SetStatus(SendChannelStatus.ConnectionLost);
				
                Terminate();
            }
        }

        /// <summary>
        /// Shuts down the communication channel.
        /// </summary>
        public void Terminate()
        {
            lock (m_SocketLock)
            {
				if (m_LiveTimer != null)
				{
					m_LiveTimer.Stop();
					m_LiveTimer = null;
				}
                if (m_ClientSocket == null)
                {
                    return;
                }

                Logger.Info("SendChannel: Terminating socket");

                try
                {
                    m_ClientSocket.Shutdown(SocketShutdown.Both);
                }
                catch (Exception ex)
                {
                    Logger.Info("Unable to shut down client socket", ex);
                }

                m_ClientSocket.Close();

                m_ClientSocket = null;

                Logger.Info("SendChannel: Socket terminated");
            }
        }

        /// <summary>
        /// Sends a handshake message.
        /// </summary>
        public void SendHandshake()
        {
            SetStatus(SendChannelStatus.SendingHandshake);

            var request = ProtocolMessages.HandshakeRequest(
                Settings.HostMnemonic, 
                Settings.ParticipantAddress, 
                Settings.LocalPort);

            Logger.InfoFormat("SendChannel: Sending handshake: '{0}'", request);

            var message = new DormelioMessage { Content = request };

            var data = message.GetMessageData();

            //Only one socket operation at a time
            lock (m_SocketLock)
            {
                m_ClientSocket.Send(data);
            }

            SetStatus(SendChannelStatus.HandshakeSent);
        }

        /// <summary>
        /// Sends a login request.
        /// </summary>
        public void SendLogonRequest()
        {
            SetStatus(SendChannelStatus.LoggingOn);
            string msg = ProtocolMessages.LogOnRequest(Settings.HostMnemonic, Settings.Password);

            Logger.Debug("SendChannel: Sending login");

            if (ProtocolMessages.IsResponseMessageValid(TransmitWaitForResponse(msg)))
            {
                SetStatus(SendChannelStatus.LoggedOn);
            }
            else
            {
                SetStatus(SendChannelStatus.LogOnFailed);
            }
        }

        /// <summary>
        /// Sends a logoff request.
        /// </summary>
        public void SendLogoffRequest()
        {
            SetStatus(SendChannelStatus.LoggingOff);

            string msg = ProtocolMessages.LogOffRequest(Settings.HostMnemonic);

            Logger.DebugFormat("SendChannel: Sending logoff: '{0}'", msg);

            if (ProtocolMessages.IsResponseMessageValid(TransmitWaitForResponse(msg)))
            {
                SetStatus(SendChannelStatus.LoggedOff);
            }
        }

        /// <summary>
        /// Sends a cargo message.
        /// </summary>
        /// <param name="message">The message to send.</param>
        /// <returns>True if the message result data was ok. False otherwise.</returns>
        public bool SendCargoMessage(string message)
        {
            Logger.Debug("SendChannel: Sending cargo message");

            if (ProtocolMessages.IsResponseMessageValid(
                TransmitWaitForResponse(message)))
            {
                Logger.Debug("SendChannel: Cargo message sent ok");
                return true;
            }

            Logger.Debug("SendChannel: Cargo message could not be sent");
            return false;
        }

        /// <summary>
        /// Sends request to connection polling and returns result data.
        /// </summary>
        /// <returns></returns>
        private string TransmitWaitForResponse(string message)
        {
            try
            {
                var messageToSend = new DormelioMessage { Content = message };

                var dataToSend = messageToSend.GetMessageData();
                var receivedMessage = new DormelioMessage();
                var tempDataBuffer = new byte[m_ClientSocket.ReceiveBufferSize];

                var nSent = 0;
                var nReceived = 0;

                //Only one socket operation at a time
                lock (m_SocketLock)
                {
                    nSent = m_ClientSocket.Send(dataToSend);

                    Logger.InfoFormat("SendChannel: {0} bytes sent", nSent);
                    nReceived = m_ClientSocket.Receive(tempDataBuffer, SocketFlags.None);
                }

                receivedMessage.AppendMessageData(tempDataBuffer, nReceived);

                Logger.InfoFormat("SendChannel: Received: {0}", receivedMessage.Content);

                return receivedMessage.Content;
            }
            catch (DormelioGatewayException ex)
            {
                Logger.Error(x => x.Message("Corrupt message response recieved")
                    .Exception(ex));

                SetStatus(SendChannelStatus.ConnectionLost);
                
				return null;
            }
            catch (SocketException sEx)
            {
                Logger.Error(x => x.Message("Sending cargo message receive failed")
                    .Exception(sEx));

                SetStatus(SendChannelStatus.ConnectionLost);
				
				return null;
            }
            catch (NullReferenceException ex)
            {
                Logger.Error(x => x.Message("Sending cargo message receive failed.  Client socket closed")
                    .Exception(ex));

                SetStatus(SendChannelStatus.ConnectionLost);
                
				return null;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured!")
                    .Exception(ex));

                SetStatus(SendChannelStatus.ConnectionLost);

				return null;
			}
        }

        /// <summary>
        /// Sets the send channel status.
        /// </summary>
        /// <param name="status">The status.</param>
        protected void SetStatus(SendChannelStatus status)
        {
            Status = status;

            OnStatusChanged(status);
        }
		
		/// <summary>
		/// Sends Poll Message to the host
		/// </summary>
		/// <returns></returns>
		public bool SendPollMessage()
		{
			string msg = ProtocolMessages.PollRequest(Settings.HostMnemonic);

            Logger.DebugFormat("SendChannel: Sending poll: '{0}'", msg);
			
			if (string.IsNullOrEmpty(TransmitWaitForResponse(msg)))
			{
				return false;
			}
			return true;
		}

        #endregion

        #region Event Handlers

        protected virtual void OnStatusChanged(SendChannelStatus status)
        {
            if (StatusChanged != null)
            {
                StatusChanged(this, new ChannelEventArgs<SendChannelStatus>(status));
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Fired when the status changed.
        /// </summary>
        public event EventHandler<ChannelEventArgs<SendChannelStatus>> StatusChanged;

        #endregion

        #region IDisposable Implementation

        private bool m_Disposed;

        /// <summary>
        /// Dispose the current instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (m_Disposed)
            {
                return;
            }
            if (disposing)
            {
                // Free managed objects.
                if (m_ClientSocket != null)
                {
                    m_ClientSocket.Dispose();
                }
            }

            m_Disposed = true;
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="SendChannel"/> class.
        /// </summary>
        ~SendChannel()
        {
            Dispose(false);
        }

        #endregion
    }
}
