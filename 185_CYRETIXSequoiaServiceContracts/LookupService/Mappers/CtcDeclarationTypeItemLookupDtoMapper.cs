/*
 * Maps the CTC declaration-type-item lookup between its contract DTO and its domain entity,
 * copying identity, Code, Description and ValidFrom in both directions.
 */
namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    using Dto;
    using Common.Domain.Entities.Lookup;
    using Common.Domain.Entities;
    using Common.Domain.Factories;

    public static class CtcDeclarationTypeItemLookupDtoMapper
    {
        public static ICtcDeclarationTypeItemLookup ToDomain(this CtcDeclarationTypeItemLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The DTO keeps its identity in CtcDeclarationTypeLookupId. That property is passed to
            // the provider here and refilled from domain.Id in ToDto, so both directions use it.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcDeclarationTypeItemLookup>(dto.CtcDeclarationTypeLookupId);
            domain.Code = dto.Code;
            domain.Description = dto.Description;
            domain.ValidFrom = dto.ValidFrom;
            return domain;
        }

        public static CtcDeclarationTypeItemLookupDto ToDto(this ICtcDeclarationTypeItemLookup domain)
        {
            return new CtcDeclarationTypeItemLookupDto
            {
                CtcDeclarationTypeLookupId = domain.Id,
                Code = domain.Code,
                Description = domain.Description,
                ValidFrom = domain.ValidFrom
            };
        }
    }
}
