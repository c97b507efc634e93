/*
 * Maps a worksheet row item both ways by property copy, keying the new domain entity on
 * WorksheetRowItemID.
 */
namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using Dto;
    using Omu.ValueInjecter;

    public static class WorksheetRowItemDtoMapper
    {
        public static IWorksheetRowItem ToDomain( this WorksheetRowItemDto worksheetRowItemDto, IDomainEntitiesProvider domainEntitiesProvider )
        {
            // This is the per-item conversion used when a declaration link's transitional data is
            // mapped, so each item keeps its own ID.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity< IWorksheetRowItem >( worksheetRowItemDto.WorksheetRowItemID );
            domainObject.InjectFrom( worksheetRowItemDto );
            return domainObject;
        }

        public static WorksheetRowItemDto ToDto( this IWorksheetRowItem worksheetRowItem )
        {
            // A plain property copy; only members that match by name and type reach the DTO.
            var dto = new WorksheetRowItemDto();
            dto.InjectFrom( worksheetRowItem );
            return dto;
        }
    }
}
