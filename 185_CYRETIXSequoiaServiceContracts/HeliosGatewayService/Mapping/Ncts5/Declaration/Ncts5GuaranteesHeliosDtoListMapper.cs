/*
 * Converts lists of guarantees between the domain interface and the Helios DTO, passing each
 * element to the single-item extension methods of the same name and keeping input order and count.
 * Toward Helios, a null or empty list gives null. Toward the domain, it gives an empty list, so
 * callers on that side can iterate the result without a null check.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
	public static class Ncts5GuaranteesHeliosDtoListMapper
	{
		public static List<Ncts5GuaranteesHeliosDto> ToHeliosContract(this List<ICtcGuarantees> domainList)
        {
			if (domainList == null || !domainList.Any())
            {
				return null;
            }

			var ncts5GuaranteesHeliosDtonList = new List<Ncts5GuaranteesHeliosDto>();
			
			foreach (var ncts5Guarantees in domainList)
            {
				ncts5GuaranteesHeliosDtonList.Add(ncts5Guarantees.ToHeliosContract());
            }

			return ncts5GuaranteesHeliosDtonList;
        }

		public static List<ICtcGuarantees> ToDomain(this List<Ncts5GuaranteesHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
			// Allocated before the guard so the null-or-empty path returns this empty list.
			var ncts5GuaranteesList = new List<ICtcGuarantees>();

			if (publicDtoList == null || !publicDtoList.Any())
            {
				return ncts5GuaranteesList;
            }

			foreach (var ncts5GuaranteesHeliosDto in publicDtoList)
            {
				// The same provider is handed to every element conversion; the result gains
				// exactly one item per DTO.
				ncts5GuaranteesList.Add(ncts5GuaranteesHeliosDto.ToDomain(domainEntitiesProvider));
            }

			return ncts5GuaranteesList;
        }
    }
}
