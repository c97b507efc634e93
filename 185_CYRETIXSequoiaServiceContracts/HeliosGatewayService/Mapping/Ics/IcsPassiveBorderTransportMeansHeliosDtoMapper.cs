/*
 * Copies the identification number, identification type, means-of-transport type and nationality
 * of one passive border transport means between the domain entity and its Helios DTO; the list
 * mapper calls it for each element.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
	public static class IcsPassiveBorderTransportMeansHeliosDtoMapper
	{
		public static IcsPassiveBorderTransportMeansHeliosDto ToHeliosContract(this IIcsPassiveBorderTransportMeans domainObject)
		{
			// Null in gives null out, so a null entry in a list stays null after mapping.
			if (domainObject == null)
			{
				return null;
			}

			var publicDto = new IcsPassiveBorderTransportMeansHeliosDto
			{
				IdentificationNumber = domainObject.IdentificationNumber,
				TypeOfIdentification = domainObject.TypeOfIdentification,
				TypeOfMeansOfTransport = domainObject.TypeOfMeansOfTransport,
				Nationality = domainObject.Nationality
			};

			return publicDto;
		}

		public static IIcsPassiveBorderTransportMeans ToDomain(this IcsPassiveBorderTransportMeansHeliosDto publicDto, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (publicDto == null)
			{
				return null;
			}

			// The provider creates the entity and must be non-null here; the four values are then
			// assigned directly with no conversion or checks.
			var domainObject = domainEntitiesProvider.CreateSequoiaEntity<IIcsPassiveBorderTransportMeans>();
			domainObject.IdentificationNumber = publicDto.IdentificationNumber;
			domainObject.TypeOfIdentification = publicDto.TypeOfIdentification;
			domainObject.TypeOfMeansOfTransport = publicDto.TypeOfMeansOfTransport;
			domainObject.Nationality = publicDto.Nationality;

			return domainObject;
		}
	}
}
