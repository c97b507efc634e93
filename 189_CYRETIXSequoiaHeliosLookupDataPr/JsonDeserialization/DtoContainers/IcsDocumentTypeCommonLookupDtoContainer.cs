/*
 * Receives a deserialized lookup response: an integer status code and the common document type
 * entries, read from the member named DocumentTypeCommons.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers
{
    public class IcsDocumentTypeCommonLookupDtoContainer
    {
        public int StatusCode { get; set; }
        public IList<IcsDocumentTypeCommonLookupDto> DocumentTypeCommons { get; set; }
    }
}
