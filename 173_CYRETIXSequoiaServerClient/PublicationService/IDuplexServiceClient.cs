namespace CYRETIX.Sequoia.Server.Client.PublicationService
{
    using System.ServiceModel;
    using CYRETIX.Sequoia.Service.Contracts.PublisherService.ServiceContracts;

    /// <summary>
    /// Duplex proxy class.
    /// </summary>
    /// <typeparam name="T">The type of the callback service</typeparam>
    public interface IDuplexServiceClient<out T> where T : class
    {
        /// <summary>
        /// Gets the proxy of the callback service.
        /// </summary>
        /// <returns>Returns the proxy as type T</returns>
        T GetProxy();
        
        /// <summary>
        /// Gets the duplex context of the callback service.
        /// </summary>
        IDuplexContextChannel DuplexInnerChannel { get; }
    }
}
