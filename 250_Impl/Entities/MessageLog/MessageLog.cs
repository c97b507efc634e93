/*
 * Holds one logged message with its sender, recipient, text, direction, gateway, state, linked
 * entity, workflow and timestamps. Every member is a plain auto-property, so callers must set all
 * values, timestamps included.
 */
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.MessageLog
{
    using System;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.MessageLog;
    using CYRETIX.Sequoia.Common.Domain.Validation;


    [Serializable]
    public class MessageLog : IMessageLog
    {
        #region IUniqueIdentifier Members

        public Guid Id { get; set; }

        #endregion

        public int MessageId { get; set; }

        public string OriginalMessageId { get; set; }

        public string Direction { get; set; }

        public string Gateway { get; set; }


        #region ISequoiaEntity Members

        /// <summary>
        /// With [Serializable], the object assigned here must itself be serializable for this log
        /// to serialize.
        /// </summary>
        public ISequoiaEntity Parent { get; set; }

        #endregion

        #region IMessageLog Members

        public Guid? UserId { get; set; }

        #endregion

        public string ProcessUri { get; set; }

        public string MessageType { get; set; }

        public string Recipient { get; set; }

        public string Sender { get; set; }

        public string Message { get; set; }

        public string CharacterSet { get; set; }

        public Guid? EntityId { get; set; }

        public string EntityType { get; set; }

        public Guid? WorkflowInstanceId { get; set; }

        public string State { get; set; }

        /// <summary>
        /// Non-nullable, so this reads DateTime.MinValue unless a caller sets it.
        /// </summary>
        public DateTime CreatedOn { get; set; }

        public DateTime ModifiedOn { get; set; }

        /// <summary>
        /// Nullable, so null can stand for a message with no send time recorded.
        /// </summary>
        public DateTime? SentOn { get; set; }
    }
}
