/*
 * Receives a deserialized lookup response: an integer status code and the previous document type
 * entries, read from the member named PreviousDocumentTypes.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers
{
    public class CtcPreviousDocumentTypeLookupDtoContainer
    {
        public int StatusCode { get; set; }
        public IList<CtcPreviousDocumentTypeLookupDto> PreviousDocumentTypes { get; set; }
    }
}
