/*
 * Maps ICS consignment tasks by explicit property assignment rather than ValueInjecter, so every
 * field, including the nullable status time, is copied deliberately and the DTO's
 * IcsConsignmentTaskId becomes the entity's Id.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ConsolidationService.Mappers
{
    using Common.Domain.Entities.Task;
    using Common.Domain.Factories;
    using Dto;

    public static class IcsConsignmentTaskDtoMapper
    {
        public static IIcsConsignmentTask ToDomain(this IcsConsignmentTaskDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Passing the id to the provider keeps identity across a round trip, since ToDto
            // writes domain.Id back into IcsConsignmentTaskId.
            var item = domainEntitiesProvider.CreateSequoiaEntity<IIcsConsignmentTask>(dto.IcsConsignmentTaskId);
            item.IcsDeclarationId = dto.IcsDeclarationId;
            item.MovementReferenceNumber = dto.MovementReferenceNumber;
            item.LocalReferenceNumber = dto.LocalReferenceNumber;
            item.Status = dto.Status;
            // Nullable on both sides, so a missing status time stays null.
            item.StatusDateTime = dto.StatusDateTime;

            return item;
        }

        public static IcsConsignmentTaskDto ToDto(this IIcsConsignmentTask domain)
        {
            // Any field added to both the DTO and the entity must also be listed here, because
            // nothing copies unlisted properties.
            return new IcsConsignmentTaskDto()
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
