/*
 * Copies an FHL address contact between the DTO and the domain entity with ValueInjecter's
 * InjectFrom, which fills properties whose names and types match on both sides. Properties that
 * differ in name or type keep their defaults, and the entity is created without an explicit Id.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.Mappers
{
    public static class FhlAddressContactDtoMapper
    {
        public static IFhlAddressContact ToDomain(this FhlAddressContactDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IFhlAddressContact>();

            domain.InjectFrom(dto);

            return domain;

        }
        public static FhlAddressContactDto ToDto(this IFhlAddressContact domain)
        {
            var dto = new FhlAddressContactDto();

            dto.InjectFrom(domain);

            return dto;
        }
    }
}
