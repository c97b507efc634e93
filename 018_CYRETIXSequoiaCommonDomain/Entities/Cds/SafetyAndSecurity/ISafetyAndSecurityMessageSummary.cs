/*
 * Declares one message summary row: local reference, Guid message id, name, direction, an Int32
 * send status with its description, a non-nullable status time and the submitter.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity
{
    public interface ISafetyAndSecurityMessageSummary : ISequoiaEntity, IUniqueIdentifier
    {
        string LocalReferenceNumber { get; set; }

        Guid MessageId { get; set; }

        string MessageName { get; set; }

        string Direction { get; set; }

        Int32 MessageSendStatus { get; set; }

        string MessageSendStatusDescription { get; set; }

        DateTime MessageStatusDateTime { get; set; }

        string SubmittedBy { get; set; }
    }
}
