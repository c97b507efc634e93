/*
 * Queue-level FSN entry with the same key, raw text and time fields.
 */
using System;
namespace CYRETIX.Sequoia.MessageBroker.MessagingQueue
{
    public interface IFsnMessageDetail
    {
        string NaturalKey { get; set; }
        string RawMessage { get; set; }
        DateTime QueuedOn { get; set; }
    }
}
