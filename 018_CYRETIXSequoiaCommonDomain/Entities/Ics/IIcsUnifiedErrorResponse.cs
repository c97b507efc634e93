/*
 * Error response for a declaration: a required notification date, a country, representative and
 * declarant identifications, a transport document, the first entry office and the list of
 * functional errors.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using System;
    using System.Collections.Generic;
    using Events;

    public interface IIcsUnifiedErrorResponse : ISequoiaEntity
    {
        DateTime NotificationDate { get; set; }

        string Country { get; set; }

        string RepresentativeIdentification { get; set; }

        IIcsTransportDocument TransportDocument { get; set; }

        string DeclarantIdentification { get; set; }

        string CustomsOfficeOfFirstEntryReferenceNumber { get; set; }

        List<IIcsFunctionalError> FunctionalErrors { get; set; }
    }
}
