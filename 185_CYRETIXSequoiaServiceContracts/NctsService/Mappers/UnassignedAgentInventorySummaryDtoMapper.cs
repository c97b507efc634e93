/*
 * Converts an unassigned agent inventory summary between DTO and domain entity with name-based
 * property copying. The key is carried explicitly between AgentInventoryId and the entity's Id.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;
    using System.ServiceModel;
    using Omu.ValueInjecter;


    public static class UnassignedAgentInventorySummaryDtoMapper
    {
        public static IUnassignedAgentInventorySummary ToDomain(this UnassignedAgentInventorySummaryDto dto, IDomainEntitiesProvider domainEntitiesProvider)
	    {
		    // The entity comes from the provider keyed by AgentInventoryId. Everything else is
		    // filled by matching property names and types.
		    var resultDto = domainEntitiesProvider.CreateSequoiaEntity<IUnassignedAgentInventorySummary>(dto.AgentInventoryId);
            resultDto.InjectFrom(dto);
		    return resultDto;
	    }

        public static UnassignedAgentInventorySummaryDto ToDto(this IUnassignedAgentInventorySummary domain)
	    {
		    var dto = new UnassignedAgentInventorySummaryDto();
            dto.InjectFrom(domain);
		    // Set after injection because the entity's Id has a different name on the DTO. Without
		    // this line the DTO's key would keep its default value.
		    dto.AgentInventoryId = domain.Id;
		    return dto;
	    }
    }
}
