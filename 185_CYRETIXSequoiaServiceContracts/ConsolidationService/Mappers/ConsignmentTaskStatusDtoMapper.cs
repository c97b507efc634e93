/*
 * Converts consignment task statuses between DTO and domain entity in both directions, handing the
 * nested ICS consignment task to IcsConsignmentTaskDtoMapper each way.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ConsolidationService.Mappers
{
    using Dto;
    using Common.Domain.Entities.Task;
    using Common.Domain.Factories;

    public static class ConsignmentTaskStatusDtoMapper
    {
        public static IConsignmentTaskStatus ToDomain(this ConsignmentTaskStatusDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The DTO id goes to the provider so the created entity keeps the same identity; ToDto
            // reverses this by reading domain.Id.
            var item = domainEntitiesProvider.CreateSequoiaEntity<IConsignmentTaskStatus>(dto.ConsignmentTaskStatusId);
            item.TaskType = dto.TaskType;
            item.Position = dto.Position;
            if (dto.IcsConsignment != null)
            {
                item.IcsConsignment = dto.IcsConsignment.ToDomain(domainEntitiesProvider);
            }

            return item;
        }

        public static ConsignmentTaskStatusDto ToDto(this IConsignmentTaskStatus domain)
        {
            var item = new ConsignmentTaskStatusDto()
            {
                ConsignmentTaskStatusId = domain.Id,
                TaskType = domain.TaskType,
                Position = domain.Position
            };
            // Same null guard in the other direction, so a status with no ICS task serializes with
            // IcsConsignment null.
            if (domain.IcsConsignment != null)
			{
			    item.IcsConsignment = domain.IcsConsignment.ToDto();
			}
			return item;
        }
    }
}
