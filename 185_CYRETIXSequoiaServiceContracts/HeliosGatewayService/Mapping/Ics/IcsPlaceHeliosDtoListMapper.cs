/*
 * Converts lists of places between domain entities and Helios DTOs by mapping each element with
 * the single-place mapper, preserving order.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
	public static class IcsPlaceHeliosDtoListMapper
	{
		public static List<IcsPlaceHeliosDto> ToHeliosContract(this List<IIcsPlace> domainList)
		{
			// Null or empty input gives null, so consumers of the returned list cannot rely on
			// getting an empty list.
			if (domainList == null || !domainList.Any())
			{
				return null;
			}

			var mappedList = new List<IcsPlaceHeliosDto>();
			foreach (var domainObject in domainList)
			{
				mappedList.Add(domainObject.ToHeliosContract());
			}

			return mappedList;
		}

		public static List<IIcsPlace> ToDomain(this List<IcsPlaceHeliosDto> publicDtoList, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (publicDtoList == null || !publicDtoList.Any())
			{
				return null;
			}

			var mappedList = new List<IIcsPlace>();
			foreach (var publicDto in publicDtoList)
			{
				// Every DTO, including a null one, adds exactly one entry, so the output count
				// equals the input count.
				mappedList.Add(publicDto.ToDomain(domainEntitiesProvider));
			}

			return mappedList;
		}
	}
}
