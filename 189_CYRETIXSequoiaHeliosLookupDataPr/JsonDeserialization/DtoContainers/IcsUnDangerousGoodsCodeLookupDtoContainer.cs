/*
 * Receives a deserialized lookup response: an integer status code and the dangerous goods code
 * entries, read from the member named IcsUnDangerousGoodsCodes.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers
{
    public class IcsUnDangerousGoodsCodeLookupDtoContainer
    {
        public int StatusCode { get; set; }
        public IList<IcsUnDangerousGoodsCodeLookupDto> IcsUnDangerousGoodsCodes { get; set; }
    }
}
