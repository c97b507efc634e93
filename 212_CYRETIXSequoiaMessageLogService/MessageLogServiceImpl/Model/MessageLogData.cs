/*
 * Plain mutable data object implementing IMessageLogData that holds one message log record:
 * identifiers, routing details, the message body with its character set, optional links to a user,
 * entity and workflow instance, a state string and timestamps.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.MessageLogService.MessageLogServiceImpl.Model
{
    /// <summary>
    /// implementation of IMessageLogData.
    /// </summary>
    internal class MessageLogData : IMessageLogData
    {
        #region implementation of IMessageLogData

        public Guid MessageLogId { get; set; }

        public int MessageId { get; set; }

        public string OriginalMessageId { get; set; }

        public string Direction { get; set; }

        public string Gateway { get; set; }

        public string ProcessUri { get; set; }

        public string MessageType { get; set; }

        public string Recipient { get; set; }

        public string Sender { get; set; }

        public string Message { get; set; }

        public string CharacterSet { get; set; }

        /// <summary>
        /// The nullable Guid and DateTime properties may be left null when a record has no such
        /// link or time; the non-nullable ones stay at Guid.Empty and DateTime.MinValue if never
        /// set.
        /// </summary>
        public Guid? UserId { get; set; }

        public Guid? EntityId { get; set; }

        public string EntityType { get; set; }

        public Guid? WorkflowInstanceId { get; set; }

        public string State { get; set; }

        public DateTime CreatedOn { get; set; }

        public DateTime ModifiedOn { get; set; }

        public DateTime? SentOn { get; set; }

        #endregion
    }
}
