/*
 * Converts one document additional-information record between its domain interface and its DTO,
 * copying RequestedInformation and AdditionalText. Null input in either direction returns null, so
 * the document request mapper can delegate a nested value to it without checking.
 */
namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
	using Dto;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	public static class IcsResponseIE3Q02DtoDocumentAdditionalInformationDtoMapper
	{
		public static IcsResponseIE3Q02DtoDocumentAdditionalInformationDto ToDto(this Common.Domain.Entities.Ics.IIcsResponseIE3Q02DocumentAdditionalInformation domainObject)
		{
			if (domainObject == null)
				return null;

			return new IcsResponseIE3Q02DtoDocumentAdditionalInformationDto
			{
				RequestedInformation = domainObject.RequestedInformation,
				AdditionalText = domainObject.AdditionalText,
			};
		}

		public static Common.Domain.Entities.Ics.IIcsResponseIE3Q02DocumentAdditionalInformation ToDomain(
			this IcsResponseIE3Q02DtoDocumentAdditionalInformationDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (publicDto == null)
				return null;
			// Because an interface cannot be instantiated directly, the provider creates the
			// concrete entity, and the two fields are then copied onto it.
			var result = domainEntitiesProvider.CreateSequoiaEntity<Common.Domain.Entities.Ics.IIcsResponseIE3Q02DocumentAdditionalInformation>();
			result.RequestedInformation = publicDto.RequestedInformation;
			result.AdditionalText = publicDto.AdditionalText;

			return result;
		}
	}
}
