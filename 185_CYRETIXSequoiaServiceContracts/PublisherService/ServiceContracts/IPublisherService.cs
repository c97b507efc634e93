/*
 * Defines a WCF contract with a fire-and-forget publish operation and a request-reply operation
 * that publishes to a user.
 */
namespace CYRETIX.Sequoia.Service.Contracts.PublisherService.ServiceContracts
{
    using System.ServiceModel;
    using CYRETIX.Sequoia.Service.Contracts.PublisherService.DataContracts;

    [ServiceContract]
    public interface IPublisherService
    {
        /// <summary>
        /// One-way, so the caller does not wait for processing and gets no result or service-side
        /// fault back.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void PublishMessage(PublishMessageRequest message);

        [OperationContract]
        PublishMessageToUserResponse PublishMessageToUser(PublishMessageToUserRequest message);
    }
}
