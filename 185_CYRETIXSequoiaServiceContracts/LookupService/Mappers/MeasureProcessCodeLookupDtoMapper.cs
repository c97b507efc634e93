/*
 * Converts measure process code lookups between DTO and domain entity, with the provider creating
 * the entity and ValueInjecter copying matching properties in both directions.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class MeasureProcessCodeLookupDtoMapper
    {
        public static IMeasureProcessCodeLookup ToDomain(this MeasureProcessCodeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider builds the entity for dto.Id before the DTO's matching properties are
            // injected onto it.
            var result = domainEntitiesProvider.CreateSequoiaEntity<IMeasureProcessCodeLookup>(dto.Id);
            result.InjectFrom(dto);
            return result;
        }

        public static MeasureProcessCodeLookupDto ToDto(this IMeasureProcessCodeLookup domain)
        {
            var dto = new MeasureProcessCodeLookupDto();
            dto.InjectFrom(domain);
            // Explicit assignment after injection makes the DTO's Id equal the domain Id.
            dto.Id = domain.Id;
            return dto;
        }
    }
}
