/*
 * Wraps a queued CargoMessage with its queue time and a forwarded-for-processing flag.
 */
using CYRETIX.Sequoia.Common;
using System;
namespace CYRETIX.Sequoia.MessageBroker.MessagingQueue
{
    public interface ICargoMessageDetail
    {
        CargoMessage CargoMessage { get; set; }

        DateTime QueuedDateTime { get; set; }

        bool ForwardedForProcessing { get; set; }
    }
}
