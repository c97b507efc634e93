/*
 * Converts lists of goods references between the domain interface and the Helios DTO, mapping each
 * element through the single-item extension methods and keeping input order and count. Null or
 * empty input gives null toward Helios. Null or empty input gives an empty list toward the domain,
 * so domain callers can iterate the result without a null check.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
	public static class Ncts5GoodsReferenceHeliosDtoListMapper
	{
		public static List<Ncts5GoodsReferenceHeliosDto> ToHeliosContract(this List<ICtcGoodsReference> domainList)
        {
			if (domainList == null || !domainList.Any())
            {
				return null;
            }

			var ncts5GoodsReferenceHeliosDtonList = new List<Ncts5GoodsReferenceHeliosDto>();
			
			foreach (var ncts5GoodsReference in domainList)
            {
				ncts5GoodsReferenceHeliosDtonList.Add(ncts5GoodsReference.ToHeliosContract());
            }

			return ncts5GoodsReferenceHeliosDtonList;
        }

		public static List<ICtcGoodsReference> ToDomain(this List<Ncts5GoodsReferenceHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
			var ncts5GoodsReferenceList = new List<ICtcGoodsReference>();

			if (publicDtoList == null || !publicDtoList.Any())
            {
				return ncts5GoodsReferenceList;
            }

			foreach (var ncts5GoodsReferenceHeliosDto in publicDtoList)
            {
				// A null DTO element still yields a blank entity here, because the element mapper
				// always returns one.
				ncts5GoodsReferenceList.Add(ncts5GoodsReferenceHeliosDto.ToDomain(domainEntitiesProvider));
            }

			return ncts5GoodsReferenceList;
        }
    }
}
