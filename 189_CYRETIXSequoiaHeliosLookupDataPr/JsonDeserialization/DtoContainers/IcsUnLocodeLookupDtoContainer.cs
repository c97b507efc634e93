/*
 * Receives a deserialized lookup response: an integer status code and the location code entries,
 * read from the member named IcsUnLocodes.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers
{
    public class IcsUnLocodeLookupDtoContainer
    {
        public int StatusCode { get; set; }
        public IList<IcsUnLocodeLookupDto> IcsUnLocodes { get; set; }
    }
}
