/*
 * Receives a deserialized lookup response: an integer status code and the payment method entries,
 * read from the member named TransportChargesMethodOfPayments.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers
{
    public class IcsTransportChargesMethodOfPaymentLookupDtoContainer
    {
        public int StatusCode { get; set; }
        public IList<IcsTransportChargesMethodOfPaymentLookupDto> TransportChargesMethodOfPayments { get; set; }
    }
}
