/*
 * Gathers the outcome of a declaration message in one object: reference numbers, a message log
 * Guid, a message type, a numeric status with its text, an error response, and one slot per kind
 * of response. Each slot is a separate reference that stays null until set.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using System;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ics
{
    public class IcsDeclarationNotification : Domain.Entities.Ics.IIcsDeclarationNotification
    {
        #region ISequoiaEntity

        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        #endregion

        #region IIcsDeclarationNotification

        public string LocalReferenceNumber { get; set; }

        public string MovementReferenceNumber { get; set; }

        public Guid MessageLogIdentifier { get; set; }

        public string MessageType { get; set; }

        /// <summary>
        /// StatusCode is an int and StatusDescription a separate string; the class does not keep
        /// the two in step.
        /// </summary>
        public int StatusCode { get; set; }

        public string StatusDescription { get; set; }

        public Domain.Entities.Ics.IIcsUnifiedErrorResponse ErrorResponse { get; set; }

        /// <summary>
        /// Nothing here makes the response slots exclusive or ties them to StatusCode or
        /// MessageType, so readers check which slots are non-null.
        /// </summary>
        public Domain.Entities.Ics.IIcsResponseIE3R01 Registration { get; set; }

        public Domain.Entities.Ics.IIcsResponseIE3R07 Cancelled { get; set; }

        public Domain.Entities.Ics.IIcsResponseIE3Q02 InformationRequest { get; set; }

        public Domain.Entities.Ics.IIcsResponseIE3N10 AmendmentRegistered { get; set; }

        public Domain.Entities.Ics.IIcsResponseIE3N09 NotificationOfControl { get; set; }

        public Domain.Entities.Ics.IIcsResponseIE3N03 Complete { get; set; }

        #endregion
    }
}
