/*
 * One notification received about a declaration, found by local and movement reference numbers and
 * a message log id. Besides the status code and text, it has a separate slot for each response
 * kind: an error response and several numbered responses, each a reference that can be null.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using System;
    using Events;

    public interface IIcsDeclarationNotification : ISequoiaEntity
    {
        string LocalReferenceNumber { get; set; }

        string MovementReferenceNumber { get; set; }

        Guid MessageLogIdentifier { get; set; }

        string MessageType { get; set; }

        int StatusCode { get; set; }

        string StatusDescription { get; set; }

        IIcsUnifiedErrorResponse ErrorResponse { get; set; }

        IIcsResponseIE3R01 Registration { get; set; }

        IIcsResponseIE3R07 Cancelled { get; set; }

        IIcsResponseIE3Q02 InformationRequest { get; set; }

        IIcsResponseIE3N10 AmendmentRegistered { get; set; }

        IIcsResponseIE3N09 NotificationOfControl { get; set; }

        IIcsResponseIE3N03 Complete { get; set; }
    }
}
