/*
 * Maps one IE3Q02 amendment request between domain and Helios forms: Reference is copied directly,
 * and AdditionalInformation is converted through its list mapper, so the mapping goes two levels
 * deep.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
	public static class IcsResponseIE3Q02HeliosDtoAmendmentRequestHeliosDtoMapper
	{
		public static IcsResponseIE3Q02HeliosDtoAmendmentRequestHeliosDto ToHeliosContract(this IIcsResponseIE3Q02AmendmentRequest domainObject)
		{
			if (domainObject == null)
			{
				return null;
			}

			// An empty AdditionalInformation list becomes null in the DTO, since the list mapper
			// returns null for empty input.
			var publicDto = new IcsResponseIE3Q02HeliosDtoAmendmentRequestHeliosDto
			{
				Reference = domainObject.Reference,
				AdditionalInformation = domainObject.AdditionalInformation.ToHeliosContract()
			};

			return publicDto;
		}

		public static IIcsResponseIE3Q02AmendmentRequest ToDomain(this IcsResponseIE3Q02HeliosDtoAmendmentRequestHeliosDto publicDto, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (publicDto == null)
			{
				return null;
			}

			var domainObject = domainEntitiesProvider.CreateSequoiaEntity<IIcsResponseIE3Q02AmendmentRequest>();
			domainObject.Reference = publicDto.Reference;
			// The same provider is handed to the nested list, so its entries are also created
			// through it.
			domainObject.AdditionalInformation = publicDto.AdditionalInformation.ToDomain(domainEntitiesProvider);

			return domainObject;
		}
	}
}
