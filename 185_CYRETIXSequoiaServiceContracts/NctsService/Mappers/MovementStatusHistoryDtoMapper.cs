/*
 * Maps a movement status history between DTO and domain entity. The DTO carries the key as
 * NctsMovementStatusHistoryId, which goes to the entity factory on the way in and is set from
 * domain.Id on the way out, while InjectFrom copies the other same-named properties.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;

using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Mappers
{
    public static class MovementStatusHistoryDtoMapper
    {
        public static IMovementStatusHistory ToDomain(this MovementStatusHistoryDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var history = domainEntitiesProvider.CreateSequoiaEntity<IMovementStatusHistory>(dto.NctsMovementStatusHistoryId);
            history.InjectFrom(dto);
            return history;
        }

        public static MovementStatusHistoryDto ToDto(this IMovementStatusHistory domain)
        {
            var history = new MovementStatusHistoryDto();
            history.InjectFrom(domain);
            history.NctsMovementStatusHistoryId = domain.Id;
            return history;
        }
    }
}
