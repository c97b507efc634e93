/*
 * Storage behind the queue, working on flat records. Cargo rows are inserted, read, deleted and
 * flagged by group identifier, while FSN rows are kept apart and deleted by natural key.
 */
using System;
using System.Collections.Generic;
namespace CYRETIX.Sequoia.MessageBroker.MessagingQueue
{
    public interface IMessageBrokerServiceQueueDataProvider
    {
        void Insert(IMessageBrokerServiceQueueDataProviderData data);

        IMessageBrokerServiceQueueDataProviderData GetNext(string groupIdentifier);

        void DeleteOldest(string groupIdentifier);

        /// <summary>
        /// Each key maps to a tuple of a string, a time and a flag rather than a full record.
        /// </summary>
        IDictionary<string, Tuple<string, DateTime, bool>> PeekAll();

        void SetCargoMessageProcessed(IMessageBrokerServiceQueueDataProviderData recordToUpdate);

        void InsertFsnRecord(IFsnMessageBrokerServiceQueueDataProviderData data);

        IList<IFsnMessageBrokerServiceQueueDataProviderData> GetFsnRecords();

        void DeleteFsnRecord(string naturalKey);
    }
}
