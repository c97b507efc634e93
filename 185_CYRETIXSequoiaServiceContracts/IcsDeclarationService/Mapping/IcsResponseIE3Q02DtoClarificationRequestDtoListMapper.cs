namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
	using System.Collections.Generic;
	using System.Linq;
	using Dto;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	public static class IcsResponseIE3Q02DtoClarificationRequestDtoListMapper
	{
		public static List<IcsResponseIE3Q02DtoClarificationRequestDto> ToDto(this List<Common.Domain.Entities.Ics.IIcsResponseIE3Q02ClarificationRequest> domainList)
		{
			// The null test has to come first because LINQ's Any() throws ArgumentNullException on
			// a null source.
			if (domainList == null || !domainList.Any())
				return new List<IcsResponseIE3Q02DtoClarificationRequestDto>();

			var dtoList = new List<IcsResponseIE3Q02DtoClarificationRequestDto>();
			foreach (var domainObject in domainList)
				{
					dtoList.Add(domainObject.ToDto());
				}
			return dtoList;
		}

		public static List<Common.Domain.Entities.Ics.IIcsResponseIE3Q02ClarificationRequest> ToDomain(
			this List<IcsResponseIE3Q02DtoClarificationRequestDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (publicDtoList == null || !publicDtoList.Any())
				return new List<Common.Domain.Entities.Ics.IIcsResponseIE3Q02ClarificationRequest>();

			var domainList = new List<Common.Domain.Entities.Ics.IIcsResponseIE3Q02ClarificationRequest>();
			foreach (var publicDto in publicDtoList)
				{
					// Null elements are not skipped: a null DTO maps to null and is still added,
					// so three DTOs with a null second entry give three entities with a null in
					// the middle.
					domainList.Add(publicDto.ToDomain(domainEntitiesProvider));
				}
			return domainList;
		}
	}
}
