namespace CYRETIX.Sequoia.Server.Client.MessageProcessingService
{
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Quanebex;

    /// <summary>
    /// Service client to access functionality exposed by the QUANEBEX Message Processing Service
    /// </summary>
    public interface IQuanebexMessageProcessingServiceClient : IServiceClient
    {
        /// <summary>
        /// Updates the central inventory.
        /// </summary>
        /// <param name="request">The update request.</param>
        void UpdateCentralInventory(UpdateCentralInventoryRequest request);

        /// <summary>
        /// Sends an arrival notification.
        /// </summary>
        /// <param name="request">The arrival request.</param>
        void SendArrivalNotification(SendArrivalRequest request);

        /// <summary>
        /// Updates the central inventory synchronously.
        /// </summary>
        /// <param name="quanebexIdentifier">The QUANEBEX identifier.</param>
        void UpdateCentralInventorySync(IEntityIdentifier quanebexIdentifier);
    }
}
