/*
 * Receives a deserialized lookup response: an integer status code and the additional supply chain
 * actor role entries, read from AdditionalSupplyChainActorRoleCodes.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers
{
    public class IcsAdditionalSupplyChainActorRoleCodeLookupDtoContainer
    {
        public int StatusCode { get; set; }
        public IList<IcsAdditionalSupplyChainActorRoleCodeLookupDto> AdditionalSupplyChainActorRoleCodes { get; set; }
    }
}
