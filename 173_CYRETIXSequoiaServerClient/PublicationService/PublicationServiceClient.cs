using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Service.Contracts.PublisherService.ServiceContracts;

namespace CYRETIX.Sequoia.Server.Client.PublicationService
{
    // This class is required to mask the concrete implementation of the publisher service
    // we need to do this as the service requirements are conflicting. The Publisher requires a CLIENT
    // and the subscribers require a DUPLEXCLIENT. As the two are incompatible but can co-exist on the same client instance
    // we need to mask one and hide the concrete implementation.
    /// <summary>
    /// Concrete Implementation of the PublisherService client
    /// </summary>
    public class PublisherServiceClientImpl : ServiceClient<IPublisherService>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PublisherServiceClientImpl() : base(Properties.Settings.Default.PublisherServiceEndpointName) {}
    }
}
