/*
 * Converts warehouse authorisation lookups between the domain interface and the DTO both ways,
 * with ValueInjecter copying each property whose name and type match.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class WarehouseAuthorisationLookupDtoMapper
    {
        public static WarehouseAuthorisationLookupDto ToDto(this IWarehouseAuthorisationLookup domain)
        {
            var ret = new WarehouseAuthorisationLookupDto();
            ret.InjectFrom(domain);
            // Set after InjectFrom so the DTO's Id mirrors the domain Id whatever injection
            // copied.
            ret.Id = domain.Id;
            return ret;
        }

        public static IWarehouseAuthorisationLookup ToDomain(this WarehouseAuthorisationLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider creates the entity under the DTO's Id. Injection next overwrites
            // matching properties with the DTO's values, replacing anything the provider set.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IWarehouseAuthorisationLookup>(dto.Id);
            domain.InjectFrom(dto);
            return domain;
        }
    }
}
