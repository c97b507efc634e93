/*
 * Maps shipment enterprise configuration between three shapes: domain entity to data object, then
 * data object to service DTO. Each method has ValueInjecter copy the properties whose names and
 * types match. It then sets the ID by hand, because the ID has a different name on each side.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Configuration.DataProviders.Domain;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Configuration.Shipment.Model
{
    public static class ShipmentEnterpriseConfigurationExtensions
    {
        public static IShipmentConfigurationData ToData(this IShipmentEnterpriseConfiguration domain)
        {
            var configurationData = new ShipmentConfigurationData();

            // Copies the matching settings, but not the ID, since `Id` has no same-named target
            // here.
            configurationData.InjectFrom(domain);
            configurationData.EnterpriseConfigurationId = domain.Id;

            return configurationData;
        }

        public static ShipmentEnterpriseConfigurationDto ToDto(this IShipmentConfigurationData data)
        {
            var shipmentConfigurationDto = new ShipmentEnterpriseConfigurationDto();
            
            // `EnterpriseConfigurationId` does not match the DTO's
            // `ShipmentEnterpriseConfigurationId`, so it is assigned on the next line.
            shipmentConfigurationDto.InjectFrom(data);
            shipmentConfigurationDto.ShipmentEnterpriseConfigurationId = data.EnterpriseConfigurationId;
            
            return shipmentConfigurationDto;
         }
    }
}
