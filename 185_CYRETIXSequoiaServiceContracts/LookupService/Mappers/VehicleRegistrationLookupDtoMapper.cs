/*
 * Converts vehicle registration lookups between dto and domain entity through ValueInjecter's
 * name-matched property copy. The entity is created via the provider with the dto's Id.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class VehicleRegistrationLookupDtoMapper
    {
        public static IVehicleRegistrationLookup ToDomain(this VehicleRegistrationLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var vehicleRegistrationLookup = domainEntitiesProvider.CreateSequoiaEntity<IVehicleRegistrationLookup>(dto.Id);
            // Overwrites the new entity's matching properties with the dto's values.
            vehicleRegistrationLookup.InjectFrom(dto);

            return vehicleRegistrationLookup;
        }

        public static VehicleRegistrationLookupDto ToDto(this IVehicleRegistrationLookup domain)
        {
            var dto = new VehicleRegistrationLookupDto();
            dto.InjectFrom(domain);
            // Set after the copy so the dto always carries domain.Id.
            dto.Id = domain.Id;
            return dto;
        }
    }
}
