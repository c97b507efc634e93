/*
 * Converts consolidation category lookups between DTO and domain entity in both directions, using
 * the entities provider for creation and ValueInjecter for name-and-type property copying.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class ConsolidationCategoryLookupDtoMapper
    {
        public static IConsolidationCategoryLookup ToDomain(this ConsolidationCategoryLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Created from dto.Id before injection, so the entity starts with the DTO's key.
            var result = domainEntitiesProvider.CreateSequoiaEntity<IConsolidationCategoryLookup>(dto.Id);
            result.InjectFrom(dto);
            return result;
        }

        public static ConsolidationCategoryLookupDto ToDto(this IConsolidationCategoryLookup domain)
        {
            // No explicit field assignment follows, so the DTO holds only what InjectFrom copies
            // from matching properties.
            var dto = new ConsolidationCategoryLookupDto();
            dto.InjectFrom(domain);
            return dto;
        }
    }
}
