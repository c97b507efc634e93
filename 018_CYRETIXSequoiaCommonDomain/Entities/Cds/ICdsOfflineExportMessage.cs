/*
 * Entity contract for a message about an offline export declaration. It holds the ids, type, raw
 * payload string, time and submitter, plus the request that was sent and the export response
 * received.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsOfflineExportMessage : ISequoiaEntity, IUniqueIdentifier
    {
        Guid? HeliosMessageId { get; set; }
        int MessageId { get; set; }
        string MessageType { get; set; }
        string MessagePayload { get; set; }
        DateTime? MessageDateTime { get; set; }
        string SubmittedBy { get; set; }
        ICdsOfflineExportMessageRequest OfflineExportMessageRequest { get; set; }
        /// <summary>
        /// The notification side uses IExportResponseMessage rather than a CDS-prefixed
        /// notification type.
        /// </summary>
        IExportResponseMessage OfflineExportMessageNotification { get; set; }
    }
}
