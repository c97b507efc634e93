/*
 * Copies RequestedInformation and AdditionalText of one amendment additional information entry
 * between the domain entity and its Helios DTO; nothing nested is mapped.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
	public static class IcsResponseIE3Q02HeliosDtoAmendmentAdditionalInformationHeliosDtoMapper
	{
		public static IcsResponseIE3Q02HeliosDtoAmendmentAdditionalInformationHeliosDto ToHeliosContract(this IIcsResponseIE3Q02AmendmentAdditionalInformation domainObject)
		{
			// Null yields null, so null entries inside a list stay null after the list mapper
			// runs.
			if (domainObject == null)
			{
				return null;
			}

			var publicDto = new IcsResponseIE3Q02HeliosDtoAmendmentAdditionalInformationHeliosDto
			{
				RequestedInformation = domainObject.RequestedInformation,
				AdditionalText = domainObject.AdditionalText
			};

			return publicDto;
		}

		public static IIcsResponseIE3Q02AmendmentAdditionalInformation ToDomain(this IcsResponseIE3Q02HeliosDtoAmendmentAdditionalInformationHeliosDto publicDto, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (publicDto == null)
			{
				return null;
			}

			// The provider creates the entity, so it must be non-null for any non-null DTO; both
			// text values are copied as they are.
			var domainObject = domainEntitiesProvider.CreateSequoiaEntity<IIcsResponseIE3Q02AmendmentAdditionalInformation>();
			domainObject.RequestedInformation = publicDto.RequestedInformation;
			domainObject.AdditionalText = publicDto.AdditionalText;

			return domainObject;
		}
	}
}
