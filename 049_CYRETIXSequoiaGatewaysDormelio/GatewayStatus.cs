/*
 * Names the states a gateway can report, covering its receive and send channels, the handshake,
 * logon and logoff exchange, waiting for data, and faults in either queue.
 */
namespace CYRETIX.Sequoia.Gateways.Dormelio
{
    /// <summary>
    /// Members are numbered implicitly from zero in declaration order, so Starting is 0 and the
    /// default value, and SendQueueFaulted is 22; inserting or reordering members shifts every
    /// later number.
    /// </summary>
    public enum GatewayStatus
    {
        Starting,

        NotRunning,
        
        ReceiveChannelStarting,
        
        ReceiveChannelStarted,

        SendChannelConnecting,
        
        SendChannelConnected,
        
        SendChannelConnectionLost,
        
        SendChannelConnectionFailed,
        
        SendChannelShutdown,
        
        SendingHandshake,
        
        AwaitingHandshakeResponse,

        HandshakeResponseReceived,
        
        LoggingOn,
        
        LoggedOn,
        
        LogOnFailed,
        
        LoggingOff,
        
        LoggedOff,

        WaitingForData,
        
        SendingLogoffRequest,
        
        ReceiveChannelStopping,
        
        ReceiveChannelConnectionLost,

        ReceiveQueueFaulted,
        
        SendQueueFaulted,
    }
}
