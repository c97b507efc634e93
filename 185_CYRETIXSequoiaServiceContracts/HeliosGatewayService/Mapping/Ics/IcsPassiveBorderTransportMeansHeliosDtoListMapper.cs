/*
 * Converts lists of passive border transport means between domain entities and Helios DTOs,
 * delegating each element to the single-item mapper and keeping the input order and length.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
	public static class IcsPassiveBorderTransportMeansHeliosDtoListMapper
	{
		public static List<IcsPassiveBorderTransportMeansHeliosDto> ToHeliosContract(this List<IIcsPassiveBorderTransportMeans> domainList)
		{
			// Returns null for both a null and an empty list, so an empty list never survives the
			// conversion.
			if (domainList == null || !domainList.Any())
			{
				return null;
			}

			var mappedList = new List<IcsPassiveBorderTransportMeansHeliosDto>();
			foreach (var domainObject in domainList)
			{
				mappedList.Add(domainObject.ToHeliosContract());
			}

			return mappedList;
		}

		public static List<IIcsPassiveBorderTransportMeans> ToDomain(this List<IcsPassiveBorderTransportMeansHeliosDto> publicDtoList, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (publicDtoList == null || !publicDtoList.Any())
			{
				return null;
			}

			var mappedList = new List<IIcsPassiveBorderTransportMeans>();
			foreach (var publicDto in publicDtoList)
			{
				// Null DTO entries produce null entities in the result rather than being skipped.
				mappedList.Add(publicDto.ToDomain(domainEntitiesProvider));
			}

			return mappedList;
		}
	}
}
