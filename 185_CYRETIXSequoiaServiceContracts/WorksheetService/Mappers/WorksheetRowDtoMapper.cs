/*
 * Maps a worksheet row both ways by property copy, keying the new domain entity on WorksheetRowId.
 */
namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using Dto;
    using Omu.ValueInjecter;

    public static class WorksheetRowDtoMapper
    {
        public static IWorksheetRow ToDomain(this WorksheetRowDto worksheetRowDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Identity is fixed at creation from WorksheetRowId, and InjectFrom then copies the
            // same-named, same-typed properties.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<IWorksheetRow>( worksheetRowDto.WorksheetRowId );
            domainObject.InjectFrom( worksheetRowDto );
            return domainObject;
        }

        public static WorksheetRowDto ToDto(this IWorksheetRow worksheetRow)
        {
            var dto = new WorksheetRowDto();
            // Nested values whose types differ between the domain row and the DTO are not copied
            // and stay at their defaults.
            dto.InjectFrom( worksheetRow );
            return dto;
        }
    }
}
