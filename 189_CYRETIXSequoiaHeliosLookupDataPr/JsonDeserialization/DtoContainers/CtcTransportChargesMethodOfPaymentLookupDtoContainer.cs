/*
 * Receives a deserialized lookup response: an integer status code and the transport charges
 * payment method entries, read from the member named TransportChargesMethodsOfPayment.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers 
{
    public class CtcTransportChargesMethodOfPaymentLookupDtoContainer
    {
        public int StatusCode { get; set; }
        public IList<CtcTransportChargesMethodOfPaymentLookupDto> TransportChargesMethodsOfPayment { get; set; }
    }
}
