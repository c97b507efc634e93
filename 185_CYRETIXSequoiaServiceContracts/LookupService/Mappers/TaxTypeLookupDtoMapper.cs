/*
 * Converts tax type lookups from the domain interface to the DTO and back, copying properties that
 * share a name and type through ValueInjecter.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class TaxTypeLookupDtoMapper
    {
        public static TaxTypeLookupDto ToDto(this ITaxTypeLookup domain)
        {
            var ret = new TaxTypeLookupDto();
            ret.InjectFrom(domain);
            // Comes after InjectFrom, so this assignment decides the DTO's Id.
            ret.Id = domain.Id;
            return ret;
        }
        public static ITaxTypeLookup ToDomain(this TaxTypeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider makes the entity keyed by the DTO's Id before injection. DTO values
            // then win over the entity's matching properties.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ITaxTypeLookup>(dto.Id);
            domain.InjectFrom(dto);
            return domain;
        }
    }
}
