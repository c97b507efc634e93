/*
 * Converts an ICS consignment task between the DTO and the domain entity by copying six fields by
 * hand in each direction, with IcsConsignmentTaskId mapped to the entity's Id. There is no
 * reflection-based copy, so a property added to either type is ignored until both methods are
 * extended.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Task;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.Mappers
{
    public static class IcsConsignmentTaskDtoMapper
    {
        public static IIcsConsignmentTask ToDomain(this IcsConsignmentTaskDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The DTO's key is passed to the factory, so the entity starts with that identity
            // before the other five fields are set.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IIcsConsignmentTask>(dto.IcsConsignmentTaskId);
            domain.IcsDeclarationId = dto.IcsDeclarationId;
            domain.MovementReferenceNumber = dto.MovementReferenceNumber;
            domain.LocalReferenceNumber = dto.LocalReferenceNumber;
            domain.Status = dto.Status;
            domain.StatusDateTime = dto.StatusDateTime;

            return domain;
        }

        public static IcsConsignmentTaskDto ToDto(this IIcsConsignmentTask domain)
        {
            return new IcsConsignmentTaskDto
            {
                IcsConsignmentTaskId = domain.Id,
                IcsDeclarationId = domain.IcsDeclarationId,
                MovementReferenceNumber = domain.MovementReferenceNumber,
                LocalReferenceNumber = domain.LocalReferenceNumber,
                Status = domain.Status,
                StatusDateTime = domain.StatusDateTime
            };
        }
    }
}
