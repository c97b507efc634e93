/*
 * Receives a deserialized lookup response: an integer status code and the transport document type
 * entries, read from the member named TransportDocumentTypes.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers
{
    public class IcsTransportDocumentTypeLookupDtoContainer
    {
        public int StatusCode { get; set; }
        public IList<IcsTransportDocumentTypeLookupDto> TransportDocumentTypes { get; set; }
    }
}
