using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Mpe.Cds.Contracts
{
    /// <summary>
    /// Used for handling successful Helios requests.
    /// </summary>
    public interface IHeliosRequestSuccessHandler
    {
        /// <summary>
        /// Handles the message.
        /// </summary>
        /// <param name="messagePayload">The message payload.</param>
        void HandleMessage(HeliosMessagePayload messagePayload);
    }
}
