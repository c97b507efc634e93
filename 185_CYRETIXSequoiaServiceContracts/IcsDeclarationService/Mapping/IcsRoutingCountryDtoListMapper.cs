/*
 * Maps lists of routing countries in both directions, element by element, through the single-item
 * mappers. A null or empty list gives a new empty list, and otherwise the output has the same
 * length and order as the input.
 */
namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
	using System.Collections.Generic;
	using System.Linq;
	using Dto;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	public static class IcsRoutingCountryDtoListMapper
	{
		public static List<IcsRoutingCountryDto> ToDto(this List<Common.Domain.Entities.Ics.IIcsRoutingCountry> domainList)
		{
			// Null must be tested before Any(), which throws on a null source.
			if (domainList == null || !domainList.Any())
				return new List<IcsRoutingCountryDto>();

			var dtoList = new List<IcsRoutingCountryDto>();
			foreach (var domainObject in domainList)
				{
					dtoList.Add(domainObject.ToDto());
				}
			return dtoList;
		}

		public static List<Common.Domain.Entities.Ics.IIcsRoutingCountry> ToDomain(
			this List<IcsRoutingCountryDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (publicDtoList == null || !publicDtoList.Any())
				return new List<Common.Domain.Entities.Ics.IIcsRoutingCountry>();

			var domainList = new List<Common.Domain.Entities.Ics.IIcsRoutingCountry>();
			foreach (var publicDto in publicDtoList)
				{
					// Elements are not sorted by SequenceNumber, so the output keeps list order
					// even if the sequence numbers are out of order, and null DTOs become null
					// entries.
					domainList.Add(publicDto.ToDomain(domainEntitiesProvider));
				}
			return domainList;
		}
	}
}
