/*
 * Converts lists of dangerous-goods entries in both directions through each element's own mapper,
 * preserving order and count. A null or empty list gives back a fresh empty list rather than null.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
    public static class IcsDangerousGoodsDtoListMapper
    {
        public static List<IcsDangerousGoodsDto> ToDto(this List<IIcsDangerousGoods> domainList)
        {
            var emptyList = new List<IcsDangerousGoodsDto>();

            if (domainList == null || !domainList.Any())
            {
                return emptyList;
            }

            var dtoList = new List<IcsDangerousGoodsDto>();
            foreach (var domainObj in domainList)
            {
                // Null elements are not filtered out; each one goes to the element mapper, so the
                // output has one entry per input item.
                dtoList.Add(domainObj.ToDto());
            }

            return dtoList;
        }

        public static List<IIcsDangerousGoods> ToDomain(this List<IcsDangerousGoodsDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var emptyDomainList = new List<IIcsDangerousGoods>();

            if (publicDtoList == null || !publicDtoList.Any())
            {
                return emptyDomainList;
            }

            var domainList = new List<IIcsDangerousGoods>();
            foreach (var publicDto in publicDtoList)
            {
                domainList.Add(publicDto.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }
    }
}
