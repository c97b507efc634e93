/*
 * Converts warehouse premises between DTO and domain form; there are no nested objects. Same-named
 * properties are copied with ValueInjecter, and the key moves between WarehousePremisesId and Id.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
    public static class WarehousePremisesDtoMapper
    {
        public static IWarehousePremises ToDomain(this WarehousePremisesDto warehousePremisesDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider creates the entity keyed by WarehousePremisesId, and the assignment
            // after injection leaves that key on Id.
            var warehousePremises = domainEntitiesProvider.CreateSequoiaEntity<IWarehousePremises>(warehousePremisesDto.WarehousePremisesId);
            warehousePremises.InjectFrom(warehousePremisesDto);
            warehousePremises.Id = warehousePremisesDto.WarehousePremisesId;

            return warehousePremises;
        }

        public static WarehousePremisesDto ToDto(this IWarehousePremises warehousePremises)
        {
            var warehousePremisesDto = new WarehousePremisesDto();
            warehousePremisesDto.InjectFrom(warehousePremises);
            warehousePremisesDto.WarehousePremisesId = warehousePremises.Id;

            return warehousePremisesDto;
        }
    }
}
