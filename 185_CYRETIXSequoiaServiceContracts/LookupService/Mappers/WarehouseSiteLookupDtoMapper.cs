/*
 * Converts warehouse site lookups between the domain interface and the DTO in both directions,
 * using ValueInjecter's copy of properties matched by name and type.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class WarehouseSiteLookupDtoMapper
    {
        public static WarehouseSiteLookupDto ToDto(this IWarehouseSiteLookup domain)
        {
            var ret = new WarehouseSiteLookupDto();
            ret.InjectFrom(domain);
            // Runs after InjectFrom, so the DTO's Id always equals the domain Id.
            ret.Id = domain.Id;
            return ret;
        }

        public static IWarehouseSiteLookup ToDomain(this WarehouseSiteLookupDto lookupDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider creates the entity keyed by the DTO's Id. Injection then overwrites its
            // matching properties with DTO values, and a null DTO throws on this read.
            var warehouseSiteLookup = domainEntitiesProvider.CreateSequoiaEntity<IWarehouseSiteLookup>(lookupDto.Id);
            warehouseSiteLookup.InjectFrom(lookupDto);
            return warehouseSiteLookup;
        }
    }
}
