/*
 * Converts tax override code lookups between the domain interface and the DTO in both directions,
 * with ValueInjecter copying properties matched by name and type.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class TaxOverrideCodeLookupDtoMapper
    {
        public static TaxOverrideCodeLookupDto ToDto(this ITaxOverrideCodeLookup domain)
        {
            var ret = new TaxOverrideCodeLookupDto();
            ret.InjectFrom(domain);
            // Placed after InjectFrom, so the domain Id overrides any value injection left.
            ret.Id = domain.Id;
            return ret;
        }
        public static ITaxOverrideCodeLookup ToDomain(this TaxOverrideCodeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider builds the entity under the DTO's Id. The DTO's matching properties
            // then replace the entity's values.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ITaxOverrideCodeLookup>(dto.Id);
            domain.InjectFrom(dto);
            return domain;
        }
    }
}
