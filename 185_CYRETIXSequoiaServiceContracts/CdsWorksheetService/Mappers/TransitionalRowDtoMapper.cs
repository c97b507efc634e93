/*
 * Converts transitional rows between the domain interface and its transfer object as extension
 * methods. Both directions copy properties with ValueInjecter's InjectFrom, which matches
 * properties by name and type, and then map the identifier by hand, because it is called Id on the
 * entity and WorksheetTransitionalRowId on the DTO.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Mappers
{
    public static class TransitionalRowDtoMapper
    {
        public static ITransitionalRow ToDomain(this TransitionalRowDto transitionalRowDto,
                                                 IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity is created through the provider with the row id before any values are
            // copied onto it.
            var transitionalRow = domainEntitiesProvider.CreateSequoiaEntity<ITransitionalRow>
                (transitionalRowDto.WorksheetTransitionalRowId);

            transitionalRow.InjectFrom(transitionalRowDto);
            // Id is set after InjectFrom, so the final value is the DTO's
            // WorksheetTransitionalRowId whatever the copy wrote.
            transitionalRow.Id = transitionalRowDto.WorksheetTransitionalRowId;

            return transitionalRow;
        }
        
        public static TransitionalRowDto ToDto(this ITransitionalRow transitionalRow)
        {
            var transitionalRowDto = new TransitionalRowDto();
            transitionalRowDto.InjectFrom(transitionalRow);
            // The id is copied by hand because InjectFrom only pairs properties that have the same
            // name.
            transitionalRowDto.WorksheetTransitionalRowId = transitionalRow.Id;

            return transitionalRowDto;
        }
    }
}
