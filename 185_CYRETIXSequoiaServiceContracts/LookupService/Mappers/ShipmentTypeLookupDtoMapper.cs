/*
 * Moves shipment type lookups between the domain interface and the DTO in both directions, letting
 * ValueInjecter copy properties that share a name and type.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class ShipmentTypeLookupDtoMapper
    {
        public static ShipmentTypeLookupDto ToDto(this IShipmentTypeLookup domain)
        {
            var ret = new ShipmentTypeLookupDto();
            ret.InjectFrom(domain);
            // Written after InjectFrom, so this Id assignment has the final word.
            ret.Id = domain.Id;
            return ret;
        }

        public static IShipmentTypeLookup ToDomain(this ShipmentTypeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity comes from the provider keyed by the DTO's Id. DTO values then overwrite
            // its matching properties.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IShipmentTypeLookup>(dto.Id);
            domain.InjectFrom(dto);
            return domain;
        }
    }
}
