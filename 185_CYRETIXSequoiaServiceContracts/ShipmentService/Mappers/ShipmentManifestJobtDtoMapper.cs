/*
 * Converts single manifest jobs between ShipmentManifestJobDto and IShipmentManifestJob using only
 * InjectFrom. Only properties with a matching name and type are carried across.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.Mappers
{
    #region Using Directives

    using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto;

    using Omu.ValueInjecter;

    #endregion

    public static class ShipmentManifestJobtDtoMapper
    {
        public static IShipmentManifestJob ToDomain(this ShipmentManifestJobDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Unlike the shipment and manifest mappers, no id is passed to the provider here. Any
            // id on the entity comes from injection or from the provider itself.
            var shipmentManifestJob = domainEntitiesProvider.CreateSequoiaEntity<IShipmentManifestJob>();
            shipmentManifestJob.InjectFrom(dto);

            return shipmentManifestJob;
        }

        public static ShipmentManifestJobDto ToDto(this IShipmentManifestJob domain)
        {
            var shipmentManifestJobDto = new ShipmentManifestJobDto();
            // Nothing is mapped beyond the injection. Any member whose type differs between the
            // two sides stays at its default.
            shipmentManifestJobDto.InjectFrom(domain);

            return shipmentManifestJobDto;
        }
    }
}
