/*
 * Receives a deserialized lookup response: an integer status code and the previous document export
 * type entries, read from the member named PreviousDocumentExportTypes.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers
{
    public class CtcPreviousDocumentExportTypeLookupDtoContainer
    {
        public int StatusCode { get; set; }
        public IList<CtcPreviousDocumentExportTypeLookupDto> PreviousDocumentExportTypes { get; set; }
    }
}
