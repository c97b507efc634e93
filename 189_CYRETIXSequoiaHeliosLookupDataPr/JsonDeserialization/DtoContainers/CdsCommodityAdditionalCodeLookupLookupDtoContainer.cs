/*
 * Holds one deserialized lookup response: an integer status code and the list of commodity
 * additional code entries, read from the member named Types.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers
{
    internal class CdsCommodityAdditionalCodeLookupDtoContainer
    {
        public IList<CdsCommodityAdditionalCodeLookupDto> Types { get; set; }
        public int StatusCode { get; set; }
    }
}
