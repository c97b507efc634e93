/*
 * Contract for handling a Helios message payload when a request fails.
 */
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Mpe.Ics.Contracts
{
    public interface IHeliosRequestErrorHandler
    {
        void HandleMessage(HeliosMessagePayload messagePayload);
    }
}
