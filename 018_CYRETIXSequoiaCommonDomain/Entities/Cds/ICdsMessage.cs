/*
 * Entity contract for a logged CDS message, linking one request and one notification to a local
 * reference number, a message type and action, and a creation date.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsMessage : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// MessageId is a non-nullable int, while HeliosMessageId is a separate nullable Guid, so a
        /// message can exist before it has the second id.
        /// </summary>
        int MessageId { get; set; }
        Guid? HeliosMessageId { get; set; }
        string LocalReferenceNumber { get; set; }
        string MessageType { get; set; }

        string MessageAction { get; set; }

        DateTime CreationDate { get; set; }

        ICdsMessageNotification Notification { get; set; }
        ICdsMessageRequest Request { get; set; }
    }
}
