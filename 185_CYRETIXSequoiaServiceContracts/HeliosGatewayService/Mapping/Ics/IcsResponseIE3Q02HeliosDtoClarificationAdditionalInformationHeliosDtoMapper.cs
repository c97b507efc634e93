/*
 * Copies RequestedInformation and AdditionalText of one clarification additional information entry
 * between the domain entity and its Helios DTO, using the provider to obtain the domain entity.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
	public static class IcsResponseIE3Q02HeliosDtoClarificationAdditionalInformationHeliosDtoMapper
	{
		public static IcsResponseIE3Q02HeliosDtoClarificationAdditionalInformationHeliosDto ToHeliosContract(this IIcsResponseIE3Q02ClarificationAdditionalInformation domainObject)
		{
			// A null entry returns null, which the list mapper keeps in place.
			if (domainObject == null)
			{
				return null;
			}

			var publicDto = new IcsResponseIE3Q02HeliosDtoClarificationAdditionalInformationHeliosDto
			{
				RequestedInformation = domainObject.RequestedInformation,
				AdditionalText = domainObject.AdditionalText
			};

			return publicDto;
		}

		public static IIcsResponseIE3Q02ClarificationAdditionalInformation ToDomain(this IcsResponseIE3Q02HeliosDtoClarificationAdditionalInformationHeliosDto publicDto, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (publicDto == null)
			{
				return null;
			}

			// The provider must be non-null whenever the DTO is; both values are assigned
			// unchanged, with no trimming or checks.
			var domainObject = domainEntitiesProvider.CreateSequoiaEntity<IIcsResponseIE3Q02ClarificationAdditionalInformation>();
			domainObject.RequestedInformation = publicDto.RequestedInformation;
			domainObject.AdditionalText = publicDto.AdditionalText;

			return domainObject;
		}
	}
}
