/*
 * Pairs a cargo message with the time it was queued and whether it has already been forwarded for
 * processing. The constructor sets all three properties.
 */
namespace CYRETIX.Sequoia.MessageBroker.MessagingQueue
{
    using System;
    using CYRETIX.Sequoia.Common;

    public class CargoMessageDetail : ICargoMessageDetail
    {
        public CargoMessage CargoMessage { get; set; }
        public DateTime QueuedDateTime { get; set; }
        public bool ForwardedForProcessing { get; set; }

        public CargoMessageDetail(CargoMessage message, DateTime queuedDateTime, bool forwardedForProcessing)
        {
            CargoMessage = message;
            QueuedDateTime = queuedDateTime;
            ForwardedForProcessing = forwardedForProcessing;
        }
    }
}
