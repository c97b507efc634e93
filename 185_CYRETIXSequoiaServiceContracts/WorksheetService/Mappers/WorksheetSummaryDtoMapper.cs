/*
 * Maps a worksheet summary both ways by property copy; the domain summary takes its identity from
 * WorksheetHeaderId.
 */
namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using Dto;
    using Omu.ValueInjecter;

    public static class WorksheetSummary
    {
        public static IWorksheetSummary ToDomain( this WorksheetSummaryDto worksheetSummaryDto, IDomainEntitiesProvider domainEntitiesProvider )
        {
            // The summary is keyed on the header's identifier rather than an identifier of its
            // own, so it shares its key with its header.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<IWorksheetSummary>( worksheetSummaryDto.WorksheetHeaderId );
            domainObject.InjectFrom( worksheetSummaryDto );
            return domainObject;
        }

        public static WorksheetSummaryDto ToDto( this IWorksheetSummary worksheetSummary )
        {
            var dto = new WorksheetSummaryDto();
            // A plain property copy; only members that match by name and type reach the DTO.
            dto.InjectFrom( worksheetSummary );
            return dto;
        }
    }
}
