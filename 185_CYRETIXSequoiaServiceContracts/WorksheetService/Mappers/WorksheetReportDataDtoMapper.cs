/*
 * Builds a report row from report data in one direction only, by property copy onto a
 * provider-created entity.
 */
namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using Dto;
    using Omu.ValueInjecter;

    public static class WorksheetReportDataRowDtoMapper
    {
        public static IWorksheetReportRow ToDomain( this WorksheetReportDataDto worksheetRowDto, IDomainEntitiesProvider domainEntitiesProvider )
        {
            // No identifier is passed, so every report row gets whatever identity the provider
            // assigns.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<IWorksheetReportRow>();
            domainObject.InjectFrom( worksheetRowDto );
            return domainObject;
        }
    }
}
