/*
 * One message exchanged for a declaration: its id and name, its direction, its send status as code
 * and text, and who submitted it and when.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using System;
    using Events;

    public interface IIcsMessageSummary : ISequoiaEntity
    {
        string LocalReferenceNumber { get; set; }

        Guid MessageId { get; set; }

        string MessageName { get; set; }

        string LocalReferenceNumberSuffix { get; set; }

        string Direction { get; set; }

        int MessageSendStatus { get; set; }

        string MessageSendStatusDescription { get; set; }

        /// <summary>
        /// Both times are non-nullable DateTime, so unset values read as DateTime.MinValue.
        /// </summary>
        DateTime MessageStatusDateTime { get; set; }

        string SubmittedBy { get; set; }

        DateTime DateSent { get; set; }
    }
}
