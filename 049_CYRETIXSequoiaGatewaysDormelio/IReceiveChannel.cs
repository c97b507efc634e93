namespace CYRETIX.Sequoia.Gateways.Dormelio
{
    using System;
    using CYRETIX.Sequoia.Common;
    using Common;    

    /// <summary>
    /// Defines the receive channel interface
    /// </summary>
    internal interface IReceiveChannel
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
        ReceiveChannelStatus Status { get; }

        /// <summary>
        /// Starts the listening.
        /// </summary>
        void StartListening();

        /// <summary>
        /// Starts the receiving messages.
        /// </summary>
        void StartReceivingMessages();

        /// <summary>
        /// Stops the listener.
        /// </summary>
        void StopListening(); 
        
        /// <summary>
        /// Fire when the status changed
        /// </summary>
        event EventHandler<ChannelEventArgs<ReceiveChannelStatus>> StatusChanged;

        /// <summary>
        /// Fire when message is received
        /// </summary>
        event EventHandler<CargoMessage> MessageReceived;
    }
}
