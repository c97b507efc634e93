/*
 * Converts lists of message summaries between ICtcMessageSummary and CtcMessageSummaryDto in both
 * directions. Every element is delegated to CtcMessageSummaryDtoMapper, so list and item mapping
 * share one set of field rules.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;
using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration
{
	public static class CtcMessagesSummaryDtoListMapper
	{
		public static List<CtcMessageSummaryDto> ToDto( this List<ICtcMessageSummary> domainList )
		{
			// Null or empty input returns a new empty list. A null element in a non-empty list
			// becomes a null entry at the same position in the result.
			if ( domainList == null || !domainList.Any() )
			{
				return new List<CtcMessageSummaryDto>();
			}
			List<CtcMessageSummaryDto> publicDtoList = new List<CtcMessageSummaryDto>();
			foreach ( ICtcMessageSummary domainMessageSummary in domainList )
			{
				publicDtoList.Add( domainMessageSummary.ToDto() );
			}

			return publicDtoList;
		}

		public static List<ICtcMessageSummary> ToDomain( this List<CtcMessageSummaryDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider )
		{
			if ( publicDtoList == null || !publicDtoList.Any() )
			{
				return new List<ICtcMessageSummary>();
			}
			List<ICtcMessageSummary> domainList = new List<ICtcMessageSummary>();
			foreach ( CtcMessageSummaryDto publicDto in publicDtoList )
			{
				domainList.Add( publicDto.ToDomain( domainEntitiesProvider ) );
			}

			return domainList;
		}
	}
}
