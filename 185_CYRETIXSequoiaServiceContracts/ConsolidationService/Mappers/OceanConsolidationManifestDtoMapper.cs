/*
 * Maps ocean consolidation manifests and their shipments in both directions. ValueInjecter copies
 * the flat properties, then each shipment is converted through
 * OceanConsolidationManifestShipmentDtoMapper and appended, in the same order as the source list.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ConsolidationService.Mappers
{
    using System.Linq;
    using Omu.ValueInjecter;
    using Common.Domain.Entities.Consolidation;
    using Common.Domain.Factories;
    using Dto;

    public static class OceanConsolidationManifestDtoMapper
    {
        public static IOceanConsolidationManifest ToDomain(this OceanConsolidationManifestDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // No id is passed, so the manifest takes no identity from the DTO.
            var item = domainEntitiesProvider.CreateSequoiaEntity<IOceanConsolidationManifest>();
            item.InjectFrom(dto);

            if (dto.Shipments != null)
            {
                foreach (var shipment in dto.Shipments)
                {
                    // Each converted shipment is added to the entity's existing Shipments
                    // collection, which must already be non-null.
                    item.Shipments.Add(shipment.ToDomain(domainEntitiesProvider));
                }
            }

            return item;
        }

        public static OceanConsolidationManifestDto ToDto(this IOceanConsolidationManifest domain)
        {
            var item = new OceanConsolidationManifestDto();
            item.InjectFrom(domain);

            // Null or empty domain shipments leave the DTO list as constructed, so an empty
            // manifest maps to no shipments.
            if (domain.Shipments != null && domain.Shipments.Any())
            {
                foreach (var shipment in domain.Shipments)
                {
                    item.Shipments.Add(shipment.ToDto());
                }
            }

            return item;
        }
    }
}
