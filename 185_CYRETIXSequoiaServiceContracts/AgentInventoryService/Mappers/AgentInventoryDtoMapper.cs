using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.Mappers
{
    
    /// <summary>
    /// This class provides mappings between <see cref="AgentInventoryDto"/> and <see cref="IAgentInventory"/> objects.
    /// </summary>
    public static class AgentInventoryDtoMapper
    {

        /// <summary>
        /// This method maps from <see cref="AgentInventoryDto"/> to <see cref="IAgentInventory"/>.
        /// </summary>
        /// <param name="dto"> The <see cref="AgentInventoryDto"/> to convert from.</param>
        /// <param name="domainEntitiesProvider"></param>
        /// <returns></returns>
        public static IAgentInventory ToDomain(this AgentInventoryDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity comes from the provider for the DTO's id, because IAgentInventory is an
            // interface and cannot be constructed here.
            var model = domainEntitiesProvider.CreateSequoiaEntity<IAgentInventory>(dto.AgentInventoryId);
            // InjectFrom copies only properties whose name and type match, so nested objects with
            // different DTO and domain types are mapped one by one below.
            model.InjectFrom(dto);

            // Id is set explicitly because the names differ, so the convention copy does not reach
            // it.
            model.Id = dto.AgentInventoryId;
            // A null nested reference is skipped, not assigned, so the entity keeps whatever value
            // it already had.
            if (dto.Shed != null)
            {
                model.Shed = dto.Shed.ToDomain(domainEntitiesProvider);
            }
            if (dto.SdcCode != null)
            {
                model.SdcCode = dto.SdcCode.ToDomain(domainEntitiesProvider);
            }
            if (dto.Airport != null)
            {
                model.Airport = dto.Airport.ToDomain(domainEntitiesProvider);
            }
            if (dto.NominatedAgent != null)
            {
                model.NominatedAgent = dto.NominatedAgent.ToDomain(domainEntitiesProvider);
            }
            if (dto.Carrier != null)
            {
                model.Carrier = dto.Carrier.ToDomain(domainEntitiesProvider);
            }
            if (dto.Origin != null)
            {
                model.Origin = dto.Origin.ToDomain(domainEntitiesProvider);
            }
            if (dto.Destination != null)
            {
                model.Destination = dto.Destination.ToDomain(domainEntitiesProvider);
            }
            if (dto.CustomsStatus != null)
            {
                model.CustomsStatus = dto.CustomsStatus.ToDomain(domainEntitiesProvider);
            }
            if (dto.CommunityHandlingCodes != null)
            {
                // The codes go into a new list, so the entity does not share the DTO's list; a
                // null list leaves the entity's value untouched.
                model.CommunityHandlingCodes = new List<string>();
                foreach (var communityHandlingCode in dto.CommunityHandlingCodes)
                {
                    model.CommunityHandlingCodes.Add(communityHandlingCode);
                }
            }
            // A null Status1DateTime leaves the entity's existing value in place instead of
            // overwriting it.
            if (dto.Status1DateTime.HasValue)
            {
                model.Status1DateTime = dto.Status1DateTime;
            }
            return model;
        }

        /// <summary>
        /// This method maps from <see cref="IAgentInventory"/>  to<see cref="AgentInventoryDto"/> .
        /// </summary>
        /// <param name="domain"> The <see cref="IAgentInventory"/>  to convert from.</param>
        /// <returns></returns>
        public static AgentInventoryDto ToDto(this IAgentInventory domain)
        {
            var model = new AgentInventoryDto();
            model.InjectFrom(domain);
            model.AgentInventoryId = domain.Id;

            if (domain.Shed != null)
            {
                model.Shed = domain.Shed.ToDto();
            }
            if (domain.SdcCode != null)
            {
                model.SdcCode = domain.SdcCode.ToDto();
            }
            if (domain.Airport != null)
            {
                model.Airport = domain.Airport.ToDto();
            }
            if (domain.NominatedAgent != null)
            {
                model.NominatedAgent = domain.NominatedAgent.ToDto();
            }
            if (domain.Carrier != null)
            {
                model.Carrier = domain.Carrier.ToDto();
            }
            if (domain.Origin != null)
            {
                model.Origin = domain.Origin.ToDto();
            }
            if (domain.Destination != null)
            {
                model.Destination = domain.Destination.ToDto();
            }
            if (domain.CustomsStatus != null)
            {
                model.CustomsStatus = domain.CustomsStatus.ToDto();
            }
            if (domain.Status1DateTime.HasValue)
            {
                model.Status1DateTime = domain.Status1DateTime;
            }
            return model;
        }
    }
}
