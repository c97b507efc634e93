/*
 * Maps shipment category lookups from the domain interface to the DTO and back, copying
 * same-named, same-typed properties with ValueInjecter.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class ShipmentCategoryLookupDtoMapper
    {
        public static ShipmentCategoryLookupDto ToDto(this IShipmentCategoryLookup domain)
        {
            var ret = new ShipmentCategoryLookupDto();
            ret.InjectFrom(domain);
            // Runs after InjectFrom, so the domain Id overrides anything injection put in Id.
            ret.Id = domain.Id;
            return ret;
        }

        public static IShipmentCategoryLookup ToDomain(this ShipmentCategoryLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider creates the entity under the DTO's Id. InjectFrom then overwrites
            // matching properties with DTO values.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IShipmentCategoryLookup>(dto.Id);
            domain.InjectFrom(dto);
            return domain;
        }
    }
}
