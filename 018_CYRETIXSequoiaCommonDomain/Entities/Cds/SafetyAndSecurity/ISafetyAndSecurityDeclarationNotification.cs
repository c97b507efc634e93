/*
 * Holds a notification for a safety and security declaration, keyed by local and movement
 * reference numbers and a Guid message log identifier, with a message type string and an Int32
 * status code and description. Each response kind has its own slot, typed by one of the numbered
 * response interfaces, plus a generic error response slot.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity
{
    public interface ISafetyAndSecurityDeclarationNotification : ISequoiaEntity, IUniqueIdentifier
    {
        string LocalReferenceNumber { get; set; }

        string MovementReferenceNumber { get; set; }

        Guid MessageLogIdentifier { get; set; }

        string MessageType { get; set; }

        Int32 StatusCode { get; set; }

        string StatusDescription { get; set; }

        ISafetyAndSecurityResponse328 Acceptance { get; set; }

        ISafetyAndSecurityResponse316 Rejection { get; set; }

        ISafetyAndSecurityResponse351 DoNotLoad { get; set; }

        ISafetyAndSecurityResponse304 AmendmentAcceptance { get; set; }

        ISafetyAndSecurityResponse305 AmendmentRejection { get; set; }

        ISafetyAndSecurityErrorResponse ErrorResponse { get; set; }
    }
}
