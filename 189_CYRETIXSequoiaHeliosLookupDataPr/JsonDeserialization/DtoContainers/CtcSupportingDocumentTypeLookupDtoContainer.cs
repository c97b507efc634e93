/*
 * Receives a deserialized lookup response: an integer status code and the supporting document type
 * entries, read from the member named SupportingDocumentTypes.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers
{
    public class CtcSupportingDocumentTypeLookupDtoContainer
    {
        public int StatusCode { get; set; }
        public IList<CtcSupportingDocumentTypeLookupDto> SupportingDocumentTypes { get; set; }
    }
}
