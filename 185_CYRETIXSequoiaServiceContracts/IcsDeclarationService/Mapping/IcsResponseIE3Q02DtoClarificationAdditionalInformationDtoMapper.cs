/*
 * Converts one clarification additional-information record between its domain interface and its
 * DTO by copying RequestedInformation and AdditionalText in each direction. Both directions return
 * null for null input, which lets the clarification request mapper pass a nested value straight
 * through.
 */
namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
	using Dto;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	public static class IcsResponseIE3Q02DtoClarificationAdditionalInformationDtoMapper
	{
		public static IcsResponseIE3Q02DtoClarificationAdditionalInformationDto ToDto(this Common.Domain.Entities.Ics.IIcsResponseIE3Q02ClarificationAdditionalInformation domainObject)
		{
			if (domainObject == null)
				return null;

			return new IcsResponseIE3Q02DtoClarificationAdditionalInformationDto
			{
				RequestedInformation = domainObject.RequestedInformation,
				AdditionalText = domainObject.AdditionalText,
			};
		}

		public static Common.Domain.Entities.Ics.IIcsResponseIE3Q02ClarificationAdditionalInformation ToDomain(
			this IcsResponseIE3Q02DtoClarificationAdditionalInformationDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (publicDto == null)
				return null;
			// The target type is an interface and cannot be constructed with new, so the provider
			// supplies the concrete entity that the two fields are copied onto.
			var result = domainEntitiesProvider.CreateSequoiaEntity<Common.Domain.Entities.Ics.IIcsResponseIE3Q02ClarificationAdditionalInformation>();
			result.RequestedInformation = publicDto.RequestedInformation;
			result.AdditionalText = publicDto.AdditionalText;

			return result;
		}
	}
}
