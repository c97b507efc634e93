namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
    using Omu.ValueInjecter;

    /// <summary>
    /// A mapper that translates a VehicleRegistrationDto to a VehicleRegistration and vice versa.
    /// </summary>
    public static class VehicleRegistrationDtoMapper
    {
        /// <summary>
        /// Maps a VehicleRegistrationDto to a VehicleRegistration.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <returns>IVehicleRegistration.</returns>
        public static IVehicleRegistration ToDomain(
            this VehicleRegistrationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var ret = domainEntitiesProvider.CreateSequoiaEntity<IVehicleRegistration>(dto.VehicleRegistrationId);

            ret.InjectFrom(dto);

            return ret;
        }

        /// <summary>
        /// Maps a VehicleRegistration to a VehicleRegistrationDto.
        /// </summary>
        /// <param name="domain">The domain.</param>
        /// <returns>VehicleRegistrationDto.</returns>
        public static VehicleRegistrationDto ToDto(this IVehicleRegistration domain)
        {
            var ret = new VehicleRegistrationDto();

            ret.InjectFrom(domain);

            ret.VehicleRegistrationId = domain.Id;

            return ret;
        }
    }
}
