/*
 * Converts lists of documents between the domain interface and the Helios DTO, mapping each
 * element through the single-item extension methods and keeping input order and count. A null or
 * empty domain list gives null toward Helios. A null or empty DTO list gives an empty domain list,
 * so the domain side never receives null from here.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
	public static class Ncts5DocumentHeliosDtoListMapper
	{
		public static List<Ncts5DocumentHeliosDto> ToHeliosContract(this List<ICtcDocument> domainList)
        {
			if (domainList == null || !domainList.Any())
            {
				return null;
            }

			var ncts5DocumentHeliosDtonList = new List<Ncts5DocumentHeliosDto>();
			
			foreach (var ncts5Document in domainList)
            {
				ncts5DocumentHeliosDtonList.Add(ncts5Document.ToHeliosContract());
            }

			return ncts5DocumentHeliosDtonList;
        }

		public static List<ICtcDocument> ToDomain(this List<Ncts5DocumentHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
			var ncts5DocumentList = new List<ICtcDocument>();

			if (publicDtoList == null || !publicDtoList.Any())
            {
				return ncts5DocumentList;
            }

			foreach (var ncts5DocumentHeliosDto in publicDtoList)
            {
				// Each DTO, including a null one, becomes a provider-made entity.
				ncts5DocumentList.Add(ncts5DocumentHeliosDto.ToDomain(domainEntitiesProvider));
            }

			return ncts5DocumentList;
        }
    }
}
