/*
 * Internal contract for sending a PublishedMessage through a given WCF InstanceContext.
 */
using System.ServiceModel;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.CallBacks;

namespace CYRETIX.Sequoia.Api.Services
{
    interface IApiMessagePublisher
    {
        void PublishMessage(PublishedMessage message, InstanceContext context);
    }
}
