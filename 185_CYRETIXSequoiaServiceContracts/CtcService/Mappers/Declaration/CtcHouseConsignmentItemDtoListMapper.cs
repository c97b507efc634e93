/*
 * Converts lists of house consignment items between domain and DTO form, with one single-item
 * mapper call per element, keeping order and count.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;
namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration
{
    public static class CtcHouseConsignmentItemDtoListMapper
    {
        public static List<CtcHouseConsignmentItemDto> ToDto(this List<ICtcHouseConsignmentItem> domainList)
        {
            // The empty result is a new list, not the input list and never null; a null list and
            // an empty list look the same afterwards.
            if (domainList == null || !domainList.Any())
                return new List<CtcHouseConsignmentItemDto>();

            var publicDtoList = new List<CtcHouseConsignmentItemDto>();

            foreach (var item in domainList)
            {
                publicDtoList.Add(item.ToDto());
            }

            return publicDtoList;
        }

        public static List<ICtcHouseConsignmentItem> ToDomain(this List<CtcHouseConsignmentItemDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
                return new List<ICtcHouseConsignmentItem>();

            var domainList = new List<ICtcHouseConsignmentItem>();

            foreach (var item in publicDtoList)
            {
                domainList.Add(item.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }
    }
}
