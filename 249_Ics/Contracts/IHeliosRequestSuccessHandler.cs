/*
 * Contract for handling a Helios message payload when a request succeeds.
 */
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Mpe.Ics.Contracts
{
    public interface IHeliosRequestSuccessHandler
    {
        void HandleMessage(HeliosMessagePayload messagePayload);
    }
}
