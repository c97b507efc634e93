/*
 * Turns a list of Helios message summary DTOs into domain summaries, in one direction only.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
	public static class Ncts5MessageSummaryHeliosDtoListMapper
	{
		public static List<ICtcMessageSummary> ToDomain( this List<Ncts5MessageSummaryHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider )
		{
			// Null or empty input returns this empty list. A null element becomes an empty
			// provider-made summary rather than a null entry, because the item mapper creates the
			// entity before it checks.
			List<ICtcMessageSummary> domainList = new List<ICtcMessageSummary>();
			if ( publicDtoList == null || !publicDtoList.Any() )
			{
				return domainList;
			}

			foreach ( Ncts5MessageSummaryHeliosDto publicDto in publicDtoList )
			{
				domainList.Add( publicDto.ToDomain( domainEntitiesProvider ) );
			}

			return domainList;
		}
	}
}
