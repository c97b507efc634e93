namespace CYRETIX.Sequoia.Gateways.Dormelio
{
    using System;
    using Common;    

    /// <summary>
    /// Defines the send channel.
    /// </summary>
    internal interface ISendChannel : IDisposable
    {
        /// <summary>
        /// Gets or sets the settings.
        /// </summary>
        /// <value>The settings.</value>
        ICcsukGatewaySettings Settings { get; set; }

        /// <summary>
        /// Gets the status.
        /// </summary>
        /// <value>The status.</value>
        SendChannelStatus Status { get; }

        /// <summary>
        /// Connects this instance.
        /// </summary>
        void Connect();

        /// <summary>
        /// Sends the handshake.
        /// </summary>
        void SendHandshake();

        /// <summary>
        /// Sends the logon request.
        /// </summary>
        void SendLogonRequest();

        /// <summary>
        /// Sends the logoff request.
        /// </summary>
        void SendLogoffRequest();

        /// <summary>
        /// Sends a cargo message.
        /// </summary>
        /// <param name="message">The cargo message to send.</param>
        /// <returns>True if the message result data was ok. False otherwise.</returns>
        bool SendCargoMessage(string message);
        
        /// <summary>
        /// Shuts down this instance.
        /// </summary>
        void Terminate();

        /// <summary>
        /// Fire status changed event
        /// </summary>
        event EventHandler<ChannelEventArgs<SendChannelStatus>> StatusChanged;
        
		/// <summary>
        /// Sends poll message and returns result
        /// </summary>
        /// <returns></returns>
        bool SendPollMessage();
	}
}
