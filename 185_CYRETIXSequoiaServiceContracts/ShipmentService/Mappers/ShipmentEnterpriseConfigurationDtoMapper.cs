/*
 * Copies shipment enterprise configuration between the DTO and the domain entity via InjectFrom.
 * The key is handled by hand because the DTO calls it ShipmentEnterpriseConfigurationId while the
 * entity calls it Id.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.Mappers
{
    public static class ShipmentEnterpriseConfigurationDtoMapper
    {
        public static IShipmentEnterpriseConfiguration ToDomain(this ShipmentEnterpriseConfigurationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IShipmentEnterpriseConfiguration>(dto.ShipmentEnterpriseConfigurationId);

            domain.InjectFrom(dto);

            return domain;
        }

        public static ShipmentEnterpriseConfigurationDto ToDto(this IShipmentEnterpriseConfiguration domain)
        {
            var dto = new ShipmentEnterpriseConfigurationDto();

            dto.InjectFrom(domain);
            // This is set after InjectFrom because the differing names mean the injection never
            // fills this key.
            dto.ShipmentEnterpriseConfigurationId = domain.Id;
            return dto;
        }
    }
}
