namespace CYRETIX.Sequoia.Server.Installer.Tasks.ServiceInstallTask.ServiceController
{
    /// <summary>
    /// Defines metods to manage the firewall exceptions on the server.
    /// </summary>
    public interface INetShInvoker
    {
        /// <summary>
        /// Determines whether firewall allow exception exists for a displayname.
        /// </summary>
        /// <param name="displayName">Service Display Name.</param>
        /// <returns>true - If firewall exception existsr.</returns>
        bool FirewallExceptionExists(string displayName);

        /// <summary>
        /// Deletes all firewall exceptions for a giving display name.
        /// </summary>
        /// <param name="displayName">Firewall Service Display Name.</param>
        /// <returns>true if the firewall exceptions are deleted.</returns>
        bool DeleteFirewallException(string displayName);

        /// <summary>
        /// Adds a firewall inbound exception for executable based display name.
        /// </summary>
        /// <param name="displayName">firewall service display name</param>
        /// <param name="filePath">The executable file path.</param>
        /// <returns>True if the firewall exception is added else false.</returns>
        bool AddFirewallInboundException(string displayName, string filePath);

        /// <summary>
        /// Adds a firewall outbound exception for executable based display name.
        /// </summary>
        /// <param name="displayName">firewall service display name</param>
        /// <param name="filePath">The executable file path.</param>
        /// <returns>True if the firewall exception is added else false.</returns>
        bool AddFirewallOutboundException(string displayName, string filePath); 
    }
}
