/*
 * Queue operations for the broker. Cargo messages are enqueued, peeked and dequeued by group
 * identifier and can be marked processed, while FSN entries are queued separately and removed by
 * natural key.
 */
using System.Collections.Generic;
namespace CYRETIX.Sequoia.MessageBroker.MessagingQueue
{
    public interface IMessageBrokerServiceQueue
    {
        void Enqueue(ICargoMessageDetail cargoMessage);

        ICargoMessageDetail Dequeue(string groupIdentifier);

        ICargoMessageDetail Peek(string groupIdentifier);

        /// <summary>
        /// Being a Dictionary, the result holds at most one detail per key.
        /// </summary>
        Dictionary<string, ICargoMessageDetail> PeekAll();

        void SetCargoMessageProcessed(ICargoMessageDetail cargoMessageDetail);

        void EnqueueFsn(IFsnMessageDetail fsnMessageDetail);

        void DequeueFsn(string naturalKey);

        IList<IFsnMessageDetail> PeekAllFsn();
    }
}
