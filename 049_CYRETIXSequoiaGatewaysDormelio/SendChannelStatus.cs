namespace CYRETIX.Sequoia.Gateways.Dormelio
{
    /// <summary>
    /// Models the state of the send channel.
    /// </summary>
    internal enum SendChannelStatus
    {
        /// <summary>
        /// The send channel has not connect to the remote com server.
        /// </summary>
        NotConnected,

        /// <summary>
        /// The channel is currently trying to connect to the remote com server.
        /// </summary>
        Connecting,

        /// <summary>
        /// Unable to connect to the remote com server.
        /// </summary>
        ConnectionFailed,

        /// <summary>
        /// The channel has successfully connected to the remote com server.
        /// </summary>
        Connected,

        /// <summary>
        /// The channel is in the process of sending the handshake.
        /// </summary>
        SendingHandshake,

        /// <summary>
        /// The handshake has been successfully sent.
        /// </summary>
        HandshakeSent,

        /// <summary>
        /// The channel is logging on the to remote com server.
        /// </summary>
        LoggingOn,

        /// <summary>
        /// The channel has logged on to the remote com server.
        /// </summary>
        LoggedOn,

        /// <summary>
        /// Unable to log on to the remote com server.
        /// </summary>
        LogOnFailed,

        /// <summary>
        /// The channel is logging off the remote com server.
        /// </summary>
        LoggingOff,

        /// <summary>
        /// The channel has successfully logged off the remote com server.
        /// </summary>
        LoggedOff,

        /// <summary>
        /// Connection has been lost
        /// </summary>
        ConnectionLost
    }
}
