/*
 * Receives a deserialized lookup response: an integer status code and the supply chain actor role
 * entries, read from the member named SupplyChainActorRoles.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers
{
    public class CtcSupplyChainActorRoleLookupDtoContainer
    {
        public int StatusCode { get; set; }
        public IList<CtcSupplyChainActorRoleLookupDto> SupplyChainActorRoles { get; set; }
    }
}
