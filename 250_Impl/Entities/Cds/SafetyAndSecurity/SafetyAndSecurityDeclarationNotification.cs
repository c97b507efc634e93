/*
 * Records one response for a declaration, keyed by its local and movement references and a message
 * log identifier. Separate properties hold acceptance, rejection, do-not-load, amendment and error
 * bodies; nothing enforces that only one is filled, so readers check which is non-null.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds.SafetyAndSecurity
{
    using System;
    using Domain.Entities;
    using Domain.Entities.Cds.SafetyAndSecurity;

    public class SafetyAndSecurityDeclarationNotification : ISafetyAndSecurityDeclarationNotification
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        public string LocalReferenceNumber { get; set; }

        public string MovementReferenceNumber { get; set; }

        public Guid MessageLogIdentifier { get; set; }

        public string MessageType { get; set; }

        /// <summary>
        /// Unlike the declaration's nullable StatusCode, this one is a plain int and defaults to 0
        /// when unset.
        /// </summary>
        public int StatusCode { get; set; }

        public string StatusDescription { get; set; }

        public ISafetyAndSecurityResponse328 Acceptance { get; set; }

        public ISafetyAndSecurityResponse316 Rejection { get; set; }

        public ISafetyAndSecurityResponse351 DoNotLoad { get; set; }

        public ISafetyAndSecurityResponse304 AmendmentAcceptance { get; set; }

        public ISafetyAndSecurityResponse305 AmendmentRejection { get; set; }

        public ISafetyAndSecurityErrorResponse ErrorResponse { get; set; }
    }
}
