/*
 * Converts lists of declared exit transit offices between domain and Helios DTO form, passing each
 * element to the single-item mappers and keeping order and count. The two directions handle
 * missing input differently. Toward Helios, a null or empty list gives null. Toward the domain, it
 * gives an empty list that callers can iterate without a null check.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
	public static class Ncts5DeclaredExitTransitOfficeHeliosDtoListMapper
	{
		public static List<Ncts5DeclaredExitTransitOfficeHeliosDto> ToHeliosContract(this List<ICtcDeclaredExitTransitOffice> domainList)
        {
			if (domainList == null || !domainList.Any())
            {
				return null;
            }

			var ncts5DeclaredExitTransitOfficeHeliosDtonList = new List<Ncts5DeclaredExitTransitOfficeHeliosDto>();
			
			foreach (var ncts5DeclaredExitTransitOffice in domainList)
            {
				ncts5DeclaredExitTransitOfficeHeliosDtonList.Add(ncts5DeclaredExitTransitOffice.ToHeliosContract());
            }

			return ncts5DeclaredExitTransitOfficeHeliosDtonList;
        }

		public static List<ICtcDeclaredExitTransitOffice> ToDomain(this List<Ncts5DeclaredExitTransitOfficeHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
			// Created before the guard so that the null-or-empty path returns this same empty
			// list.
			var ncts5DeclaredExitTransitOfficeList = new List<ICtcDeclaredExitTransitOffice>();

			if (publicDtoList == null || !publicDtoList.Any())
            {
				return ncts5DeclaredExitTransitOfficeList;
            }

			foreach (var ncts5DeclaredExitTransitOfficeHeliosDto in publicDtoList)
            {
				// A null DTO element still adds a blank entity, because the element mapper never
				// returns null.
				ncts5DeclaredExitTransitOfficeList.Add(ncts5DeclaredExitTransitOfficeHeliosDto.ToDomain(domainEntitiesProvider));
            }

			return ncts5DeclaredExitTransitOfficeList;
        }
    }
}
