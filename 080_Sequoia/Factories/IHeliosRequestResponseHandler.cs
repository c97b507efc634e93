/*
 * Defines a handler that processes one Helios message payload.
 */
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Mpe.Ncts.Factories
{
    public interface IHeliosRequestResponseHandler
    {
        void HandleMessage(HeliosMessagePayload messagePayload);
    }
}
