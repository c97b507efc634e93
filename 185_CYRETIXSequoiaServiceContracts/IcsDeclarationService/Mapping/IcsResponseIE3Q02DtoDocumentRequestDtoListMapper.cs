/*
 * Maps lists of document requests in both directions through the single-item mappers, one output
 * element per input element in the same order. A null or empty list returns a new empty list, so
 * the result is never null.
 */
namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
	using System.Collections.Generic;
	using System.Linq;
	using Dto;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	public static class IcsResponseIE3Q02DtoDocumentRequestDtoListMapper
	{
		public static List<IcsResponseIE3Q02DtoDocumentRequestDto> ToDto(this List<Common.Domain.Entities.Ics.IIcsResponseIE3Q02DocumentRequest> domainList)
		{
			// The null check guards the Any() call, which would throw on a null list.
			if (domainList == null || !domainList.Any())
				return new List<IcsResponseIE3Q02DtoDocumentRequestDto>();

			var dtoList = new List<IcsResponseIE3Q02DtoDocumentRequestDto>();
			foreach (var domainObject in domainList)
				{
					dtoList.Add(domainObject.ToDto());
				}
			return dtoList;
		}

		public static List<Common.Domain.Entities.Ics.IIcsResponseIE3Q02DocumentRequest> ToDomain(
			this List<IcsResponseIE3Q02DtoDocumentRequestDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (publicDtoList == null || !publicDtoList.Any())
				return new List<Common.Domain.Entities.Ics.IIcsResponseIE3Q02DocumentRequest>();

			var domainList = new List<Common.Domain.Entities.Ics.IIcsResponseIE3Q02DocumentRequest>();
			foreach (var publicDto in publicDtoList)
				{
					// A null DTO element produces a null entity that is still added, so the output
					// count always equals the input count.
					domainList.Add(publicDto.ToDomain(domainEntitiesProvider));
				}
			return domainList;
		}
	}
}
