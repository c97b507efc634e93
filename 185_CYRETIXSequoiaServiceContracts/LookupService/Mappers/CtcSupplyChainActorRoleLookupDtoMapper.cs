/*
 * Converts supply-chain actor role lookups between the DTO and the domain interface in both
 * directions, copying the id, code, description and valid-from date field by field.
 */
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CtcSupplyChainActorRoleLookupDtoMapper
    {
        public static ICtcSupplyChainActorRoleLookup ToDomain(this CtcSupplyChainActorRoleLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider creates the entity with the DTO's id, so the id is set at creation
            // instead of being assigned afterward like the other fields.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcSupplyChainActorRoleLookup>(dto.CtcSupplyChainActorRoleLookupId);

            domain.Code = dto.Code;
            domain.Description = dto.Description;
            domain.ValidFrom = dto.ValidFrom;
            
            return domain;
        }

        public static CtcSupplyChainActorRoleLookupDto ToDto(this ICtcSupplyChainActorRoleLookup domain)
        {
            return new CtcSupplyChainActorRoleLookupDto
            {
                CtcSupplyChainActorRoleLookupId = domain.Id,
                Code = domain.Code,
                Description = domain.Description,
                ValidFrom = domain.ValidFrom
            };
        }
    }
}
