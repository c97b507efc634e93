using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.Mappers
{
    public static class ConsignmentTaskStatusDtoMapper
    {
        public static CYRETIX.Sequoia.Common.Domain.Entities.Task.IConsignmentTaskStatus ToDomain(this CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto.ConsignmentTaskStatusDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The Id is handed to the factory rather than set afterwards, so the entity is created
            // with its identity already in place.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<CYRETIX.Sequoia.Common.Domain.Entities.Task.IConsignmentTaskStatus>(dto.ConsignmentTaskStatusId);
            domain.TaskType = dto.TaskType;
            domain.Position = dto.Position;

            if (dto.IcsConsignment != null)
            {
                domain.IcsConsignment = dto.IcsConsignment.ToDomain(domainEntitiesProvider);
            }

            return domain;
        }

        public static CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto.ConsignmentTaskStatusDto ToDto(this CYRETIX.Sequoia.Common.Domain.Entities.Task.IConsignmentTaskStatus domain)
        {
            var dto = new ConsignmentTaskStatusDto();
            dto.ConsignmentTaskStatusId = domain.Id;
            dto.TaskType = domain.TaskType;
            dto.Position = domain.Position;

            if (domain.IcsConsignment != null)
            {
                dto.IcsConsignment = domain.IcsConsignment.ToDto();
            }

            return dto;
        }
    }
}
