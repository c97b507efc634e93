/*
 * Maps lists of seals in both directions by calling the single-item mapper on each element in
 * order. A null or empty list yields a new empty list, so callers always get a list back.
 */
namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
	using System.Collections.Generic;
	using System.Linq;
	using Dto;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	public static class IcsSealDtoListMapper
	{
		public static List<IcsSealDto> ToDto(this List<Common.Domain.Entities.Ics.IIcsSeal> domainList)
		{
			// The null check comes before Any() because Any() throws on a null list.
			if (domainList == null || !domainList.Any())
				return new List<IcsSealDto>();

			var dtoList = new List<IcsSealDto>();
			foreach (var domainObject in domainList)
				{
					dtoList.Add(domainObject.ToDto());
				}
			return dtoList;
		}

		public static List<Common.Domain.Entities.Ics.IIcsSeal> ToDomain(
			this List<IcsSealDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (publicDtoList == null || !publicDtoList.Any())
				return new List<Common.Domain.Entities.Ics.IIcsSeal>();

			var domainList = new List<Common.Domain.Entities.Ics.IIcsSeal>();
			foreach (var publicDto in publicDtoList)
				{
					// Each entity is created through the given provider, and null DTOs are kept as
					// null entries.
					domainList.Add(publicDto.ToDomain(domainEntitiesProvider));
				}
			return domainList;
		}
	}
}
