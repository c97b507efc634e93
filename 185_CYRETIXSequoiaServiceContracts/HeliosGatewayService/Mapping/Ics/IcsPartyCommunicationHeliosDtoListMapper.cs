/*
 * Converts whole lists of party communications between domain entities and Helios DTOs, in both
 * directions, by handing each element to the single-item mapper and collecting the results in the
 * same order.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
	public static class IcsPartyCommunicationHeliosDtoListMapper
	{
		public static List<IcsPartyCommunicationHeliosDto> ToHeliosContract(this List<IIcsPartyCommunication> domainList)
		{
			// Null and empty input both return null, never an empty list, so a round trip turns an
			// empty list into null.
			if (domainList == null || !domainList.Any())
			{
				return null;
			}

			var mappedList = new List<IcsPartyCommunicationHeliosDto>();
			foreach (var domainObject in domainList)
			{
				// A null element maps to a null entry, because the extension call on a null
				// reference still reaches the item mapper's null guard.
				mappedList.Add(domainObject.ToHeliosContract());
			}

			return mappedList;
		}

		public static List<IIcsPartyCommunication> ToDomain(this List<IcsPartyCommunicationHeliosDto> publicDtoList, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (publicDtoList == null || !publicDtoList.Any())
			{
				return null;
			}

			var mappedList = new List<IIcsPartyCommunication>();
			foreach (var publicDto in publicDtoList)
			{
				// The same provider is passed to each element's mapping.
				mappedList.Add(publicDto.ToDomain(domainEntitiesProvider));
			}

			return mappedList;
		}
	}
}
