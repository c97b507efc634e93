/*
 * Handles one notification payload asynchronously, given the queue of HeliosMessagePayload items
 * to use for callbacks.
 */
using System.Threading.Tasks;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Msmq;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosMessageFactories.Notification
{
    public interface IFetchHeliosNotificationHandler
    {
        Task HandleMessage(HeliosMessagePayload messagePayload, MessageQueueWrapper<HeliosMessagePayload> callbackQueue);
    }
}
