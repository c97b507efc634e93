/*
 * Maps the worksheet-modified notice, linking its WorksheetId to the domain entity's Id in both
 * directions.
 */
namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using Dto;
    using Omu.ValueInjecter;

    public static class WorksheetModifiedDtoMapper
    {
        public static IWorksheetModified ToDomain( this WorksheetModifiedDto dto, IDomainEntitiesProvider domainEntitiesProvider )
        {
            // WorksheetId becomes the entity's identity at creation, before the other properties
            // are injected.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<IWorksheetModified>( dto.WorksheetId );
            domainObject.InjectFrom( dto );
            return domainObject;
        }

        public static WorksheetModifiedDto ToDto( this IWorksheetModified domainObject )
        {
            var dto = new WorksheetModifiedDto();
            dto.InjectFrom( domainObject );
            // Set after InjectFrom so that the domain Id always overrides anything InjectFrom
            // copied into WorksheetId.
            dto.WorksheetId = domainObject.Id;
            return dto;
        }
    }
}
