/*
 * Converts lists of house item previous documents between domain entities and DTOs, calling the
 * single-document mapper on each element so that order and count are kept.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;
namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration
{
    public static class CtcHouseItemPreviousDocumentDtoListMapper
    {
        public static List<CtcHouseItemPreviousDocumentDto> ToDto(this List<ICtcHouseItemPreviousDocument> domainList)
        {
            // Null and empty input give a new empty list; a list holding null elements is not
            // filtered, so each null becomes a null entry.
            if (domainList == null || !domainList.Any())
                return new List<CtcHouseItemPreviousDocumentDto>();

            var publicDtoList = new List<CtcHouseItemPreviousDocumentDto>();

            foreach (var item in domainList)
            {
                publicDtoList.Add(item.ToDto());
            }

            return publicDtoList;
        }

        public static List<ICtcHouseItemPreviousDocument> ToDomain(this List<CtcHouseItemPreviousDocumentDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
                return new List<ICtcHouseItemPreviousDocument>();

            var domainList = new List<ICtcHouseItemPreviousDocument>();

            foreach (var item in publicDtoList)
            {
                domainList.Add(item.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }
    }
}
