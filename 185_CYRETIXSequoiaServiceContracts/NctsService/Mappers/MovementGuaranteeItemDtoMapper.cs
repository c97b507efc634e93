 /*
  * Converts movement guarantee items between the service DTO and the domain entity in both
  * directions. InjectFrom from ValueInjecter copies properties with matching names and types, and
  * then the id and the warnings list are set by hand.
  */
 using System.Collections.Generic;
using System.Linq;

using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;

using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Mappers
{
    public static class MovementGuaranteeItemDtoMapper
    {
        public static IMovementGuaranteeItem ToDomain(this MovementGuaranteeItemDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var item = domainEntitiesProvider.CreateSequoiaEntity<IMovementGuaranteeItem>(dto.Id);
            item.InjectFrom(dto);
            // A null warnings list on the DTO becomes an empty list, so the entity never ends up
            // holding null warnings.
            item.Warnings = dto.Warnings ?? new List<string>();
            return item;
        }

        public static MovementGuaranteeItemDto ToDto(this IMovementGuaranteeItem domain)
        {
            var item = new MovementGuaranteeItemDto();
            item.InjectFrom(domain);
            item.Id = domain.Id;
            // ToList copies the warnings into a new list, so the DTO does not share the entity's
            // collection; null warnings become an empty list.
            item.Warnings = domain.Warnings?.ToList() ?? new List<string>();
            return item;
        }
    }
}
