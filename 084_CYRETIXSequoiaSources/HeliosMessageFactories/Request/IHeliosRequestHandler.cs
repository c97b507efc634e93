/*
 * Handles one request payload asynchronously, given the queue of HeliosMessagePayload items to use
 * for callbacks.
 */
using System.Threading.Tasks;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Msmq;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosMessageFactories.Request
{
    public interface IHeliosRequestHandler
    {
        Task HandleMessage(HeliosMessagePayload messagePayload, MessageQueueWrapper<HeliosMessagePayload> callbackQueue);
    }
}
