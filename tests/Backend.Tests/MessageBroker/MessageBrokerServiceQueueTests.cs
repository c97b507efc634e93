/*
 * Checks that taking the next message of a group from the broker queue returns the oldest one and
 * deletes it under an ambient transaction. It also checks that no transaction is left open
 * afterwards. GroupQueue keeps rows in a list whose insertion order stands for age, and it notes
 * whether a transaction was current when the oldest row was deleted; its other members throw. Json
 * hands the queue's serialization to Json.NET.
 */
using System;
using System.Collections.Generic;
using System.Transactions;
using CYRETIX.Common.ServiceStack;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.MessageBroker.MessagingQueue;
using Newtonsoft.Json;
using Xunit;

namespace Backend.Tests.MessageBroker
{
    public class MessageBrokerServiceQueueTests
    {
        [Fact]
        public void DequeueDeletesTheOldestMessageOfItsGroupInsideItsOwnTransaction()
        {
            var provider = new GroupQueue();
            var queue = new MessageBrokerServiceQueue(provider, new Json());
            queue.Enqueue(new CargoMessageDetail(new CargoMessage { Message = "UNB+1", MessageGroupIdentifier = "G1" }, DateTime.Now, false));
            queue.Enqueue(new CargoMessageDetail(new CargoMessage { Message = "UNB+2", MessageGroupIdentifier = "G1" }, DateTime.Now, false));

            // Both messages are in group G1, so the first one enqueued is the one expected back.
            var first = queue.Dequeue("G1");

            Assert.Equal("UNB+1", first.CargoMessage.Message);
            // Set by DeleteOldest, so it shows the delete ran inside a transaction.
            Assert.True(provider.DeletedInTransaction);
            // Peek sees the second message, so only one row was removed.
            Assert.Equal("UNB+2", queue.Peek("G1").CargoMessage.Message);
            // No ambient transaction remains, so Dequeue's transaction ended before it returned.
            Assert.Null(Transaction.Current);
        }

        private sealed class Json : IJsonSerializer
        {
            public string JsonSerialize(object obj) { return JsonConvert.SerializeObject(obj); }
            public T JsonDeserialize<T>(string json) { return JsonConvert.DeserializeObject<T>(json); }
        }

        // the broker's queue table, one list per group (097 keeps it in the database)
        private sealed class GroupQueue : IMessageBrokerServiceQueueDataProvider
        {
            /// <summary>
            /// Rows are appended as they are inserted, so the first match for a group is its
            /// oldest.
            /// </summary>
            private readonly List<IMessageBrokerServiceQueueDataProviderData> m_Rows = new List<IMessageBrokerServiceQueueDataProviderData>();
            public bool DeletedInTransaction;
            public void Insert(IMessageBrokerServiceQueueDataProviderData data) { m_Rows.Add(data); }
            /// <summary>
            /// List.Find returns null when the group has no rows.
            /// </summary>
            public IMessageBrokerServiceQueueDataProviderData GetNext(string groupIdentifier) { return m_Rows.Find(x => x.GroupIdentifier == groupIdentifier); }
            public void DeleteOldest(string groupIdentifier)
            {
                // Overwritten on each delete, so it reflects the last delete only.
                DeletedInTransaction = Transaction.Current != null;
                m_Rows.Remove(GetNext(groupIdentifier));
            }
            /// <summary>
            /// Members the dequeue path is not expected to use throw, which fails the test if one
            /// is reached.
            /// </summary>
            public IDictionary<string, Tuple<string, DateTime, bool>> PeekAll() { throw new NotSupportedException(); }
            public void SetCargoMessageProcessed(IMessageBrokerServiceQueueDataProviderData recordToUpdate) { throw new NotSupportedException(); }
            public void InsertFsnRecord(IFsnMessageBrokerServiceQueueDataProviderData data) { throw new NotSupportedException(); }
            public IList<IFsnMessageBrokerServiceQueueDataProviderData> GetFsnRecords() { throw new NotSupportedException(); }
            public void DeleteFsnRecord(string naturalKey) { throw new NotSupportedException(); }
        }
    }
}
