/*
 * Copies a house bill of lading label between the DTO and the domain entity with InjectFrom alone.
 * Only properties sharing a name and type move across, and the provider creates the entity without
 * an explicit Id.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.Mappers
{
    public static class HouseBillOfLadingLabelDtoMapper 
    {
        public static IHouseBillOfLadingLabel ToDomain(this HouseBillOfLadingLabelDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IHouseBillOfLadingLabel>();

            domain.InjectFrom(dto);

            return domain;
        }
        public static HouseBillOfLadingLabelDto ToDto(this IHouseBillOfLadingLabel domain)
        {
            var dto = new HouseBillOfLadingLabelDto();

            dto.InjectFrom(domain);

            return dto;
        }
    }
}
