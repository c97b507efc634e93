/*
 * Receives a deserialized lookup response: an integer status code and the transport mode entries,
 * read from the member named DeclarationTransportModes.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers
{
    public class CtcTransportModeCodeLookupDtoContainer
    {
        public int StatusCode { get; set; }
        public IList<CtcTransportModeCodeLookupDto> DeclarationTransportModes { get; set; }
    }
}
