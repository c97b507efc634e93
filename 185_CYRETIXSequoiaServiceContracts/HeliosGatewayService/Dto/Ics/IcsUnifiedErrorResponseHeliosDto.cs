/*
 * Reports errors on an ICS declaration: notification date, country, representative and declarant
 * identifications, first-entry office reference, transport document and functional errors.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics
{
    public class IcsUnifiedErrorResponseHeliosDto
    {
        /// <summary>
        /// NotificationDate is non-nullable, so an unset date reads as DateTime.MinValue.
        /// </summary>
        public DateTime NotificationDate { get; set; }
        public string Country { get; set; }
        public string RepresentativeIdentification { get; set; }
        public IcsTransportDocumentHeliosDto TransportDocument { get; set; }
        public string DeclarantIdentification { get; set; }
        public string CustomsOfficeOfFirstEntryReferenceNumber { get; set; }
        public List<IcsFunctionalErrorHeliosDto> FunctionalErrors { get; set; }
    }
}
