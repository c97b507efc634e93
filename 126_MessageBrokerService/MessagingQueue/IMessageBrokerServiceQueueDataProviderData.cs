/*
 * Stored cargo record: group identifier, the message as a string, queue time and forwarded flag.
 */
using System;
namespace CYRETIX.Sequoia.MessageBroker.MessagingQueue
{
    public interface IMessageBrokerServiceQueueDataProviderData
    {
        string GroupIdentifier { get; set; }
        string CargoMessage { get; set; }
        DateTime QueuedOn { get; set; }

        bool ForwardedForProcessing { get; set; }
    }
}
