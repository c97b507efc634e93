/*
 * Maps a manifest shipment in both directions purely by ValueInjecter name-and-type matching, so
 * only properties present on both sides with the same type carry over. The entity is created
 * without taking an id from the DTO.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ConsolidationService.Mappers
{
    using Common.Domain.Entities.Consolidation;
    using Common.Domain.Factories;
    using Dto;
    using Omu.ValueInjecter;

    public static class ConsolidationManifestShipmentDtoMapper
    {
        public static IConsolidationManifestShipment ToDomain(this ConsolidationManifestShipmentDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var item = domainEntitiesProvider.CreateSequoiaEntity<IConsolidationManifestShipment>();
            item.InjectFrom(dto);
            return item;
        }

        public static ConsolidationManifestShipmentDto ToDto(this IConsolidationManifestShipment domain)
        {
            var item = new ConsolidationManifestShipmentDto();
            item.InjectFrom(domain);
            return item;
        }
    }
}
