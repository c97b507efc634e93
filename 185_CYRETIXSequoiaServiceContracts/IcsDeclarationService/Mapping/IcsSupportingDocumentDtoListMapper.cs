/*
 * Maps lists of supporting documents in both directions by running the single-item mapper over
 * every element and keeping the order. A null or empty input returns a fresh empty list rather
 * than null or the input instance.
 */
namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
	using System.Collections.Generic;
	using System.Linq;
	using Dto;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	public static class IcsSupportingDocumentDtoListMapper
	{
		public static List<IcsSupportingDocumentDto> ToDto(this List<Common.Domain.Entities.Ics.IIcsSupportingDocument> domainList)
		{
			// Any() would throw on null, so the null test is placed first.
			if (domainList == null || !domainList.Any())
				return new List<IcsSupportingDocumentDto>();

			var dtoList = new List<IcsSupportingDocumentDto>();
			foreach (var domainObject in domainList)
				{
					dtoList.Add(domainObject.ToDto());
				}
			return dtoList;
		}

		public static List<Common.Domain.Entities.Ics.IIcsSupportingDocument> ToDomain(
			this List<IcsSupportingDocumentDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (publicDtoList == null || !publicDtoList.Any())
				return new List<Common.Domain.Entities.Ics.IIcsSupportingDocument>();

			var domainList = new List<Common.Domain.Entities.Ics.IIcsSupportingDocument>();
			foreach (var publicDto in publicDtoList)
				{
					// A null element maps to null and is still appended, so two DTOs with a null
					// first entry give two results, the first of them null.
					domainList.Add(publicDto.ToDomain(domainEntitiesProvider));
				}
			return domainList;
		}
	}
}
