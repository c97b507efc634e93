/*
 * Converts lists of declared transit offices between domain and Helios DTO form, mapping each
 * element through the single-item extension methods and keeping order and count. Toward Helios, a
 * null or empty list gives null. Toward the domain, it gives an empty list instead, so callers
 * there never receive null.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
	public static class Ncts5DeclaredTransitOfficeHeliosDtoListMapper
	{
		public static List<Ncts5DeclaredTransitOfficeHeliosDto> ToHeliosContract(this List<ICtcDeclaredTransitOffice> domainList)
        {
			if (domainList == null || !domainList.Any())
            {
				return null;
            }

			var ncts5DeclaredTransitOfficeHeliosDtonList = new List<Ncts5DeclaredTransitOfficeHeliosDto>();
			
			foreach (var ncts5DeclaredTransitOffice in domainList)
            {
				ncts5DeclaredTransitOfficeHeliosDtonList.Add(ncts5DeclaredTransitOffice.ToHeliosContract());
            }

			return ncts5DeclaredTransitOfficeHeliosDtonList;
        }

		public static List<ICtcDeclaredTransitOffice> ToDomain(this List<Ncts5DeclaredTransitOfficeHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
			// Built before the guard so the empty-input path returns it.
			var ncts5DeclaredTransitOfficeList = new List<ICtcDeclaredTransitOffice>();

			if (publicDtoList == null || !publicDtoList.Any())
            {
				return ncts5DeclaredTransitOfficeList;
            }

			foreach (var ncts5DeclaredTransitOfficeHeliosDto in publicDtoList)
            {
				// Null DTO elements become blank entities rather than null entries.
				ncts5DeclaredTransitOfficeList.Add(ncts5DeclaredTransitOfficeHeliosDto.ToDomain(domainEntitiesProvider));
            }

			return ncts5DeclaredTransitOfficeList;
        }
    }
}
