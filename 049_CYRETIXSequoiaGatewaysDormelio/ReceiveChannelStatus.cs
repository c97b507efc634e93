namespace CYRETIX.Sequoia.Gateways.Dormelio
{
    /// <summary>
    /// The receive channel status.
    /// </summary>
    internal enum ReceiveChannelStatus
    {
        /// <summary>
        /// The receive channel is starting.
        /// </summary>
        ListenerStarting,

        /// <summary>
        /// The receive channel has started.
        /// </summary>
        ListenerStarted,

        /// <summary>
        /// The receive has the handshake response.
        /// </summary>
        HandshakeResponseReceived,

        /// <summary>
        /// The receive channel is starting to listen for messages.
        /// </summary>
        StartingReceive,

        /// <summary>
        /// The receive channel is stopping.
        /// </summary>
        ListenerStopping,

        /// <summary>
        /// The receive channel has stopped.
        /// </summary>
        ListenerStopped,

        /// <summary>
        /// The receive channel has lost its connection.
        /// </summary>
        ConnectionLost
    }
}
