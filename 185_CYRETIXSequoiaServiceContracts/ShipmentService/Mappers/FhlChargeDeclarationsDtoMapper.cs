/*
 * Copies FHL charge declarations between the DTO and the domain entity using only InjectFrom, so
 * only properties matching by name and type are carried. No nested objects are converted, and the
 * entity comes from the provider without an explicit Id.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.Mappers
{
    public static class FhlChargeDeclarationsDtoMapper 
    {
         public static IFhlChargeDeclarations ToDomain(this FhlChargeDeclarationsDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IFhlChargeDeclarations>();

            domain.InjectFrom(dto);

            return domain;
        }
        public static FhlChargeDeclarationsDto ToDto(this IFhlChargeDeclarations domain)
        {
            var dto = new FhlChargeDeclarationsDto();

            dto.InjectFrom(domain);

            return dto;
        }
    }
}
