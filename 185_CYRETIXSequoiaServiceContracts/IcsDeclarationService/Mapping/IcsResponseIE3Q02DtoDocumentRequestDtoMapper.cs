/*
 * Converts one document request between domain and DTO form, copying Reference and delegating the
 * nested AdditionalInformation to its own mapper. A null request maps to null in both directions.
 */
namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
	using Dto;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	public static class IcsResponseIE3Q02DtoDocumentRequestDtoMapper
	{
		public static IcsResponseIE3Q02DtoDocumentRequestDto ToDto(this Common.Domain.Entities.Ics.IIcsResponseIE3Q02DocumentRequest domainObject)
		{
			if (domainObject == null)
				return null;

			return new IcsResponseIE3Q02DtoDocumentRequestDto
			{
				Reference = domainObject.Reference,
				AdditionalInformation = domainObject.AdditionalInformation.ToDto(),
			};
		}

		public static Common.Domain.Entities.Ics.IIcsResponseIE3Q02DocumentRequest ToDomain(
			this IcsResponseIE3Q02DtoDocumentRequestDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (publicDto == null)
				return null;
			var result = domainEntitiesProvider.CreateSequoiaEntity<Common.Domain.Entities.Ics.IIcsResponseIE3Q02DocumentRequest>();
			result.Reference = publicDto.Reference;
			// The provider is forwarded, so the nested additional-information entity is created
			// through the same factory as its parent.
			result.AdditionalInformation = publicDto.AdditionalInformation.ToDomain(domainEntitiesProvider);

			return result;
		}
	}
}
