/*
 * Maps a worksheet header with its rows: InjectFrom copies the header's simple properties, and
 * each row is converted individually and appended to the target's WorksheetRows.
 */
namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.Mappers
{
    using System.Linq;
    using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using Dto;
    using Omu.ValueInjecter;

    public static class WorksheetHeaderDtoMapper
    {
        public static IWorksheetHeader ToDomain( this WorksheetHeaderDto worksheetHeaderDto, IDomainEntitiesProvider domainEntitiesProvider )
        {
            // The header is created with WorksheetHeaderId as its identity; its WorksheetRows
            // collection must already exist, since rows are added to it directly.
            var worksheetHeader = domainEntitiesProvider.CreateSequoiaEntity<IWorksheetHeader>( worksheetHeaderDto.WorksheetHeaderId );
            worksheetHeader.InjectFrom( worksheetHeaderDto );

            if( worksheetHeaderDto.WorksheetRows != null )
            {
                // ToList is needed for List.ForEach; a header DTO with three rows appends three
                // domain rows in order.
                worksheetHeaderDto.WorksheetRows
                    .ToList()
                    .ForEach( row => worksheetHeader.WorksheetRows.Add( row.ToDomain( domainEntitiesProvider ) ) );
            }

            return worksheetHeader;
        }

        public static WorksheetHeaderDto ToDto(this IWorksheetHeader worksheetHeader)
        {
            var worksheetHeaderDto = new WorksheetHeaderDto();
            worksheetHeaderDto.InjectFrom( worksheetHeader );

            // There is no null guard on this side, so both the domain header's WorksheetRows and
            // the new DTO's WorksheetRows must be non-null.
            worksheetHeader.WorksheetRows
                .ToList()
                .ForEach(row => worksheetHeaderDto.WorksheetRows.Add(row.ToDto()));

            return worksheetHeaderDto;
        }
    }
}
