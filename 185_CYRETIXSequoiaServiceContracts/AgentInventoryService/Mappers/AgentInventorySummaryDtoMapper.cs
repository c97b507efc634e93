using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventorySummary;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.Mappers
{
    /// <summary>
    /// This class provides mappings between <see cref="AgentInventorySummaryDto"/> and <see cref="IAgentInventorySummary"/> objects.
    /// </summary>
    public static class AgentInventorySummaryDtoMapper
    {

        /// <summary>
        /// This method maps from <see cref="AgentInventorySummaryDto"/> to <see cref="IAgentInventorySummary"/>.
        /// </summary>
        /// <param name="dto"> The <see cref="AgentInventorySummaryDto"/> to convert from.</param>
        /// <param name="domainEntitiesProvider"></param>
        /// <returns></returns>
        public static IAgentInventorySummary ToDomain(this AgentInventorySummaryDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var model = domainEntitiesProvider.CreateSequoiaEntity<IAgentInventorySummary>(dto.AgentInventoryId);
            model.InjectFrom(dto);

            model.Id = dto.AgentInventoryId;
 
            return model;
        }

        /// <summary>
        /// This method maps from <see cref="IAgentInventorySummary"/>  to<see cref="AgentInventorySummaryDto"/> .
        /// </summary>
        /// <param name="domainObject"> The <see cref="IAgentInventorySummary"/>  to convert from.</param>
        /// <returns></returns>
        public static AgentInventorySummaryDto ToDto(this IAgentInventorySummary domainObject)
        {
            var model = new AgentInventorySummaryDto();
            model.InjectFrom(domainObject);

            model.AgentInventoryId = domainObject.Id;
           
            return model;
        }
    }
}
