/*
 * Receives a deserialized lookup response: an integer status code and the location type entries,
 * read from the member named GoodsLocationTypes.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers
{
    public class CtcTypeOfLocationLookupDtoContainer
    {
        public int StatusCode { get; set; }
        public IList<CtcTypeOfLocationLookupDto> GoodsLocationTypes { get; set; }
    }
}
