/*
 * Copies a place's Location, UnLocode and Country between the domain entity and its Helios DTO,
 * one object at a time.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
	public static class IcsPlaceHeliosDtoMapper
	{
		public static IcsPlaceHeliosDto ToHeliosContract(this IIcsPlace domainObject)
		{
			// A null place maps to null instead of throwing.
			if (domainObject == null)
			{
				return null;
			}

			var publicDto = new IcsPlaceHeliosDto
			{
				Location = domainObject.Location,
				UnLocode = domainObject.UnLocode,
				Country = domainObject.Country
			};

			return publicDto;
		}

		public static IIcsPlace ToDomain(this IcsPlaceHeliosDto publicDto, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (publicDto == null)
			{
				return null;
			}

			// The provider supplies the entity and must not be null when a DTO is given; values
			// are assigned unchanged.
			var domainObject = domainEntitiesProvider.CreateSequoiaEntity<IIcsPlace>();
			domainObject.Location = publicDto.Location;
			domainObject.UnLocode = publicDto.UnLocode;
			domainObject.Country = publicDto.Country;

			return domainObject;
		}
	}
}
