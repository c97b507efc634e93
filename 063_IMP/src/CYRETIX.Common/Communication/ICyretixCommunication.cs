/*
 * Declares the shared connection settings (hostname plus separate TCP and UDP ports, each with a
 * default) and lookups for the user-interface and service-starter paths, which may be null.
 */
namespace CYRETIX.Common.Communication;

/// <summary>
/// Used for communication between the CYRETIX-Service and the CYRETIX-UserInterface.
/// </summary>
public interface ICyretixCommunication
{
    /// <summary>
    /// The loopback address, so by default only the same machine is reached.
    /// </summary>
    public const string DefaultHostname = "127.0.0.1";
    public const ushort DefaultTcpPort = 62110;
    public const ushort DefaultUdpPort = 32610;
    
    string GetHostname();
    void SetHostname(string hostname);
    ushort GetTcpPort();
    void SetTcpPort(ushort? tcpPort);
    ushort GetUdpPort();
    void SetUdpPort(ushort? udpPort);

    string? GetUserInterfacePath();
    string? GetServiceStarterPath();
}
