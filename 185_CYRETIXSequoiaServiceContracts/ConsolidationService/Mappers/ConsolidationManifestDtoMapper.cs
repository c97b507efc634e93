/*
 * Maps consolidation manifests and their shipment lists in both directions: ValueInjecter copies
 * the flat properties, then each shipment is converted one at a time through
 * ConsolidationManifestShipmentDtoMapper and appended.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ConsolidationService.Mappers
{
    using System.Linq;
    using Common.Domain.Entities.Consolidation;
    using Common.Domain.Factories;
    using Dto;    
    using Omu.ValueInjecter;

    public static class ConsolidationManifestDtoMapper
    {
        public static IConsolidationManifest ToDomain(this ConsolidationManifestDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Created without an id, unlike the consolidation mappers, so no identity is taken
            // from the DTO.
            var item = domainEntitiesProvider.CreateSequoiaEntity<IConsolidationManifest>();
            item.InjectFrom(dto);

            if (dto.Shipments != null)
            {
                foreach (var shipment in dto.Shipments)
                {
                    // Appends to the entity's existing Shipments collection, which must already
                    // exist; three DTO shipments yield three entries added after any already
                    // present.
                    item.Shipments.Add(shipment.ToDomain(domainEntitiesProvider));
                }
            }

            return item;
        }

        public static ConsolidationManifestDto ToDto(this IConsolidationManifest domain)
        {
            var item = new ConsolidationManifestDto();
            item.InjectFrom(domain);

            // A null or empty domain list leaves the DTO's Shipments as constructed.
            if (domain.Shipments != null && domain.Shipments.Any())
            {
                foreach (var shipment in domain.Shipments)
                {
                    // Appends to the DTO's Shipments, so the new DTO must already hold a non-null
                    // list.
                    item.Shipments.Add(shipment.ToDto());
                }
            }
            return item;
        }
    }
}
