/*
 * Converts shipment state lookups between the domain interface and the DTO both ways through
 * ValueInjecter's name-and-type property matching.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class ShipmentStateLookupDtoMapper
    {
        public static ShipmentStateLookupDto ToDto(this IShipmentStateLookup domain)
        {
            var ret = new ShipmentStateLookupDto();
            ret.InjectFrom(domain);
            // Set last so the returned DTO carries the domain Id whatever injection copied.
            ret.Id = domain.Id;
            return ret;
        }

        public static IShipmentStateLookup ToDomain(this ShipmentStateLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Provider-built under the DTO's Id before injection. A null DTO throws on this Id
            // read.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IShipmentStateLookup>(dto.Id);
            domain.InjectFrom(dto);
            return domain;
        }
    }
}
