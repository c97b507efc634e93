namespace CYRETIX.Sequoia.Server.Client.PublicationService
{
    using CYRETIX.Sequoia.Service.Contracts.PublisherService.ServiceContracts;

    /// <summary>
    /// Service client for the Publisher Service 
    /// </summary>
    public interface IPublisherServiceClient
    {
        /// <summary>
        /// Gets a service client.
        /// </summary>
        IServiceClient<IPublisherService> ServiceClient { get; }

        /// <summary>
        /// Gets the ancestor.
        /// </summary>
        IPublisherServiceClient Ancestor { get; }

        /// <summary>
        /// Publishes a message asynchronously.
        /// </summary>
        /// <param name="message">The message to publish.</param>
        void PublishMessageAsync(IPublicationMessage message);

        /// <summary>
        /// Publishes a message synchronously (blocking).
        /// </summary>
        /// <param name="message">The message to publish.</param>
        void PublishMessageSync(IPublicationMessage message);

        /// <summary>
        /// Publishes the message to user synchronously (blocking).
        /// </summary>
        /// <param name="message">The message to be published.</param>
        bool PublishMessageToUserSync(IPublicationMessage message);

        /// <summary>
        /// The publish message synchronously.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="recipient">The recipient.</param>
        /// <param name="content">The content.</param>
        /// <param name="eventOperation">The event operation.</param>
        void PublishMessageSync(string sender, string recipient, object content, string eventOperation);

        /// <summary>
        /// The publish message to user asynchronously.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="recipient">The recipient.</param>
        /// <param name="content">The content.</param>
        /// <param name="eventOperation">The event operation.</param>
        void PublishMessageAsync(string sender, string recipient, object content, string eventOperation);

        /// <summary>
        /// The publish message to user synchronously.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="recipient">The recipient.</param>
        /// <param name="content">The content.</param>
        /// <param name="eventOperation">The event operation.</param>
        bool PublishMessageToUserSync(string sender, string recipient, object content, string eventOperation);
    }
}
