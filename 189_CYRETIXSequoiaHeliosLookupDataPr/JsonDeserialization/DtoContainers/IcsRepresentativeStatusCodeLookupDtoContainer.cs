/*
 * Receives a deserialized lookup response: an integer status code and the representative status
 * code entries, read from the member named RepresentativeStatusCodes.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers
{
    public class IcsRepresentativeStatusCodeLookupDtoContainer
    {
        public int StatusCode { get; set; }
        public IList<IcsRepresentativeStatusCodeLookupDto> RepresentativeStatusCodes { get; set; }
    }
}
