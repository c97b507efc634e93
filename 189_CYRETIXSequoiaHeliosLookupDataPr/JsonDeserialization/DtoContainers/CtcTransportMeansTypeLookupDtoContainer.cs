/*
 * Receives a deserialized lookup response: an integer status code and the transport means type
 * entries, read from the member named Types.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers
{
    public class CtcTransportMeansTypeLookupDtoContainer
    {
        public int StatusCode { get; set; }
        public IList<CtcTransportMeansTypeLookupDto> Types { get; set; }
    }
}
