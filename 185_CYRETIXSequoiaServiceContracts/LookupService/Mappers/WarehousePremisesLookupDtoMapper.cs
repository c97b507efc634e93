/*
 * Maps warehouse premises lookups from the domain interface to the DTO and back, copying
 * properties that share a name and type through ValueInjecter.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class WarehousePremisesLookupDtoMapper
    {
        public static WarehousePremisesLookupDto ToDto(this IWarehousePremisesLookup domain)
        {
            var ret = new WarehousePremisesLookupDto();
            ret.InjectFrom(domain);
            // Assigned after injection, so the domain Id always ends up in the DTO even if
            // injection wrote another value to Id.
            ret.Id = domain.Id;
            return ret;
        }

        public static IWarehousePremisesLookup ToDomain(this WarehousePremisesLookupDto warehousePremisesLookupDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Built by the provider from the DTO's Id before copying; a null DTO throws here. The
            // following injection then replaces the entity's matching properties with DTO values.
            var warehousePremisesLookup = domainEntitiesProvider.CreateSequoiaEntity<IWarehousePremisesLookup>(warehousePremisesLookupDto.Id);
            warehousePremisesLookup.InjectFrom(warehousePremisesLookupDto);
            return warehousePremisesLookup;
        }
    }
}
