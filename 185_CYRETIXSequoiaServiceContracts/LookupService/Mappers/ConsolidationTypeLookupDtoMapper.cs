/*
 * Converts consolidation type lookups between DTO and domain form, creating the entity through the
 * provider and copying values by property-name matching.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class ConsolidationTypeLookupDtoMapper
    {
        public static IConsolidationTypeLookup ToDomain(this ConsolidationTypeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Creation from dto.Id comes first; the injection then fills the entity's other
            // matching properties.
            var result = domainEntitiesProvider.CreateSequoiaEntity<IConsolidationTypeLookup>(dto.Id);
            result.InjectFrom(dto);
            return result;
        }

        public static ConsolidationTypeLookupDto ToDto(this IConsolidationTypeLookup domain)
        {
            var dto = new ConsolidationTypeLookupDto();
            dto.InjectFrom(domain);
            // This explicit copy runs last, so the DTO's Id matches the domain Id.
            dto.Id = domain.Id;
            return dto;
        }
    }
}
