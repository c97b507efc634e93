/*
 * Converts IATA other charge code maintenance lookups between DTO and domain entity; the key is
 * named IataOtherChargeCodeMaintenanceId on the DTO and Id on the domain side, so both methods map
 * it by hand.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class IataOtherChargeCodeMaintenanceLookupDtoMapper
    {
        public static IIataOtherChargeCodeMaintenanceLookup ToDomain(this IataOtherChargeCodeMaintenanceLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity is keyed by IataOtherChargeCodeMaintenanceId; the injection afterwards
            // copies only the properties that match by name and type.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IIataOtherChargeCodeMaintenanceLookup>(dto.IataOtherChargeCodeMaintenanceId);
            domain.InjectFrom(dto);
            return domain;
        }

        public static IataOtherChargeCodeMaintenanceLookupDto ToDto(this IIataOtherChargeCodeMaintenanceLookup domainObject)
        {
            var result = new IataOtherChargeCodeMaintenanceLookupDto();
            result.InjectFrom(domainObject);
            // This assignment copies the domain Id into the differently named DTO key, which
            // name-matching injection alone cannot reach.
            result.IataOtherChargeCodeMaintenanceId = domainObject.Id;
            return result;
        }
    }
}
