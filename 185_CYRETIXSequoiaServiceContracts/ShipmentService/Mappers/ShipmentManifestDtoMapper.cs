/*
 * Maps shipment manifests between ShipmentManifestDto and IShipmentManifest. Simple values are
 * copied with InjectFrom, and each job is converted one by one through
 * ShipmentManifestJobtDtoMapper.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.Mappers
{
    #region Using Directives

    using System.Linq;

    using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto;

    using Omu.ValueInjecter;

    #endregion

    public static class ShipmentManifestDtoMapper
    {
        public static IShipmentManifest ToDomain(this ShipmentManifestDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider creates the manifest entity from dto.ShipmentId. Its Jobs collection
            // must be non-null afterwards, because jobs are added to it directly.
            var shipmentManifest = domainEntitiesProvider.CreateSequoiaEntity<IShipmentManifest>(dto.ShipmentId);
            shipmentManifest.InjectFrom(dto);

            // A null job list is skipped. Otherwise jobs are appended in the DTO's order.
            if (dto.Jobs != null)
            {
                foreach (var dtoJob in dto.Jobs)
                {
                    shipmentManifest.Jobs.Add(dtoJob.ToDomain(domainEntitiesProvider));
                }
            }

            return shipmentManifest;
        }

        public static ShipmentManifestDto ToDto(this IShipmentManifest domain)
        {
            var shipmentManifestDto = new ShipmentManifestDto();
            shipmentManifestDto.InjectFrom(domain);
            // The domain key is named Id, so it is copied to ShipmentId by hand.
            shipmentManifestDto.ShipmentId = domain.Id;

            // The DTO's Jobs list must already exist for Add to work. The Any check only skips the
            // loop when the domain list is empty.
            if (domain.Jobs != null && domain.Jobs.Any())
            {
                foreach (var domainJob in domain.Jobs)
                {
                    shipmentManifestDto.Jobs.Add(domainJob.ToDto());
                }
            }

            return shipmentManifestDto;
        }
    }
}
