using CYRETIX.Sequoia.Common.Domain.Entities.List;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.ListService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.ListService.Mappers
{
    /// <summary>
    /// Defines DTO to domain mapping semantics.
    /// </summary>
    public static class WorksheetListItemDtoMapper
    {
        /// <summary>
        /// Maps the specified dto to its domain representation.
        /// </summary>
        /// <returns></returns>
        public static IWorksheetListItem ToDomain(this WorksheetListItemDto worksheetListItemDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var worksheetListItem = domainEntitiesProvider.CreateSequoiaEntity<IWorksheetListItem>(worksheetListItemDto.WorksheetHeaderID);
            worksheetListItem.InjectFrom(worksheetListItemDto);
            worksheetListItem.WorksheetHeaderId = worksheetListItemDto.WorksheetHeaderID;
            return worksheetListItem;
        }
    }
}
