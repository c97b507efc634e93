/*
 * Describes an error response: a notification date, a country, identification strings, a transport
 * document, a customs office reference and a list of functional errors.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ics
{
    public class IcsUnifiedErrorResponse : Domain.Entities.Ics.IIcsUnifiedErrorResponse
    {
        #region ISequoiaEntity

        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }
        #endregion

        #region IIcsUnifiedErrorResponse

        /// <summary>
        /// NotificationDate is non-nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public DateTime NotificationDate { get; set; }

        public string Country { get; set; }

        public string RepresentativeIdentification { get; set; }

        public Domain.Entities.Ics.IIcsTransportDocument TransportDocument { get; set; }

        public string DeclarantIdentification { get; set; }

        public string CustomsOfficeOfFirstEntryReferenceNumber { get; set; }

        /// <summary>
        /// FunctionalErrors has no initialiser, unlike the request lists on other entities, so it
        /// is null until assigned and readers iterating it need a null check.
        /// </summary>
        public List<Domain.Entities.Ics.IIcsFunctionalError> FunctionalErrors { get; set; }

        #endregion
    }
}
