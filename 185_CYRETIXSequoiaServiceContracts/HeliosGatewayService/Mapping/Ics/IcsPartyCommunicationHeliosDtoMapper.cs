/*
 * Copies the Identifier and Type of one party communication between the domain entity and its
 * Helios DTO; the list mapper calls these methods for each element.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
	public static class IcsPartyCommunicationHeliosDtoMapper
	{
		public static IcsPartyCommunicationHeliosDto ToHeliosContract(this IIcsPartyCommunication domainObject)
		{
			// A null source returns null, which also lets callers invoke the extension on a null
			// reference.
			if (domainObject == null)
			{
				return null;
			}

			var publicDto = new IcsPartyCommunicationHeliosDto
			{
				Identifier = domainObject.Identifier,
				Type = domainObject.Type
			};

			return publicDto;
		}

		public static IIcsPartyCommunication ToDomain(this IcsPartyCommunicationHeliosDto publicDto, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (publicDto == null)
			{
				return null;
			}

			// The entity comes from the provider, not a constructor, so the provider must be
			// non-null whenever the DTO is.
			var domainObject = domainEntitiesProvider.CreateSequoiaEntity<IIcsPartyCommunication>();
			domainObject.Identifier = publicDto.Identifier;
			domainObject.Type = publicDto.Type;

			return domainObject;
		}
	}
}
