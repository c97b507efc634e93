/*
 * Converts whole lists of dangerous-goods entries between the domain interface and the Helios DTO,
 * in both directions, by passing each element to the single-item extension method of the same
 * name. The output keeps the input order and has one item per input item. In both directions a
 * null or empty list gives null, not an empty list.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
	public static class Ncts5DangerousGoodsHeliosDtoListMapper
	{
		public static List<Ncts5DangerousGoodsHeliosDto> ToHeliosContract(this List<ICtcDangerousGoods> domainList)
        {
			if (domainList == null || !domainList.Any())
            {
				return null;
            }

			var ncts5DangerousGoodsHeliosDtonList = new List<Ncts5DangerousGoodsHeliosDto>();
			
			foreach (var ncts5DangerousGoods in domainList)
            {
				// A null element is passed on and comes back as null, so the result can hold null
				// entries.
				ncts5DangerousGoodsHeliosDtonList.Add(ncts5DangerousGoods.ToHeliosContract());
            }

			return ncts5DangerousGoodsHeliosDtonList;
        }

		public static List<ICtcDangerousGoods> ToDomain(this List<Ncts5DangerousGoodsHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
			if (publicDtoList == null || !publicDtoList.Any())
            {
				return null;
            }

			var ncts5DangerousGoodsList = new List<ICtcDangerousGoods>();

			foreach (var ncts5DangerousGoodsHeliosDto in publicDtoList)
            {
				// A null DTO element likewise yields a null entry.
				ncts5DangerousGoodsList.Add(ncts5DangerousGoodsHeliosDto.ToDomain(domainEntitiesProvider));
            }

			return ncts5DangerousGoodsList;
        }
    }
}
