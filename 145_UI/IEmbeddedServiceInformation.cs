namespace CYRETIX.Sequoia.Server.Installer
{
    /// <summary>
    /// Represents embedded service information.
    /// </summary>
    public interface IEmbeddedServiceInformation
    {
        /// <summary>
        /// Gets a service name.
        /// </summary>
        string ServiceName { get; }

        /// <summary>
        /// Gets a service display name.
        /// </summary>
        string DisplayName { get; }

        /// <summary>
        /// Indicates whether the vservice that needs to be deployed is a Gateway
        /// </summary>
        bool IsGateway { get; }

        /// <summary>
        /// Gets a service file location.
        /// </summary>
        string FileLocation { get; }

        /// <summary>
        /// Gets a service file name.
        /// </summary>
        string FileName { get; }


        /// <summary>
        /// Gets the CLR version information of the service.
        /// </summary>
        string ClrVersion { get; }


        /// <summary>
        /// Gets or Sets the shutdown order.
        /// </summary>
        int ShutDownOrder { get; set; }
    }
}
