using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Mpe.Cds.Contracts
{
    /// <summary>
    /// Used for handling Helios request errors.
    /// </summary>
    public interface IHeliosRequestErrorHandler
    {
        /// <summary>
        /// Handles the message.
        /// </summary>
        /// <param name="messagePayload">The message payload.</param>
        void HandleMessage(HeliosMessagePayload messagePayload);
    }
}
