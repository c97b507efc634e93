/*
 * Maps an ocean manifest shipment in both directions using only ValueInjecter, which carries over
 * properties whose names and types match on both sides. The entity is created without an id from
 * the DTO, and nothing beyond the name-matched copy is set.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ConsolidationService.Mappers
{
    using Omu.ValueInjecter;
    using Common.Domain.Entities.Consolidation;
    using Common.Domain.Factories;
    using Dto;

    public static class OceanConsolidationManifestShipmentDtoMapper
    {
        public static IOceanConsolidationManifestShipment ToDomain(this OceanConsolidationManifestShipmentDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var item = domainEntitiesProvider.CreateSequoiaEntity<IOceanConsolidationManifestShipment>();
            item.InjectFrom(dto);

            return item;
        }

        public static OceanConsolidationManifestShipmentDto ToDto(this IOceanConsolidationManifestShipment domain)
        {
            var item = new OceanConsolidationManifestShipmentDto();
            item.InjectFrom(domain);

            return item;
        }
    }
}
