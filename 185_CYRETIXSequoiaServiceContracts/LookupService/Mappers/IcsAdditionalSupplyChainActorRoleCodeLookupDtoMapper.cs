/*
 * Maps the ICS additional supply-chain actor role-code lookup between DTO and domain entity,
 * copying the id, Code, Description and ValidFrom unchanged in each direction.
 */
namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    using Dto;
    using Common.Domain.Entities.Lookup;
    using Common.Domain.Factories;

    public static class IcsAdditionalSupplyChainActorRoleCodeLookupDtoMapper
    {
        public static IIcsAdditionalSupplyChainActorRoleCodeLookup ToDomain(this IcsAdditionalSupplyChainActorRoleCodeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity is obtained from the provider with the DTO's
            // IcsAdditionalSupplyChainActorRoleCodeLookupId rather than constructed directly. Its
            // three remaining properties are set afterwards.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IIcsAdditionalSupplyChainActorRoleCodeLookup>(dto.IcsAdditionalSupplyChainActorRoleCodeLookupId);
            domain.Code = dto.Code;
            domain.Description = dto.Description;
            domain.ValidFrom = dto.ValidFrom;
            return domain;
        }

        public static IcsAdditionalSupplyChainActorRoleCodeLookupDto ToDto(this IIcsAdditionalSupplyChainActorRoleCodeLookup domain)
        {
            // Builds a new DTO on every call, taking the id from domain.Id.
            return new IcsAdditionalSupplyChainActorRoleCodeLookupDto
            {
                IcsAdditionalSupplyChainActorRoleCodeLookupId = domain.Id,
                Code = domain.Code,
                Description = domain.Description,
                ValidFrom = domain.ValidFrom
            };
        }
    }
}
