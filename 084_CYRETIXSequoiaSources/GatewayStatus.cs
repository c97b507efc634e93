/*
 * Lifecycle states of a gateway, from startup and logon through logoff, plus queue faults.
 */
namespace CYRETIX.Sequoia.Gateways.Helios
{
    public enum GatewayStatus
    {
        Starting,
        NotRunning,
        LoggingOn,
        LoggedOn,
        LogOnFailed,
        LoggingOff,
        LoggedOff,
        ReceiveQueueFaulted,
        SendQueueFaulted
    }
}
