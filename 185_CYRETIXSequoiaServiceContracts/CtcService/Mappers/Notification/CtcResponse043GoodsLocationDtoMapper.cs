using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Notification
{
	public static class CtcResponse043GoodsLocationDtoMapper
	{
		public static CtcResponse043GoodsLocationDto ToDto(this ICtcResponse043GoodsLocation domainObject)
		{
		    if (null == domainObject)
		    {
		        return null;
		    }

			return new CtcResponse043GoodsLocationDto
			{
				IdentificationQualifier = domainObject.IdentificationQualifier,
				UNLocode = domainObject.UNLocode,
				Country = domainObject.Country,
				Latitude = domainObject.Latitude,
				Longitude = domainObject.Longitude,
				AddressStreet = domainObject.AddressStreet,
				AddressPostCode = domainObject.AddressPostCode,
				AddressCity = domainObject.AddressCity
			};
		}

		/// <summary>
		/// There are no nested members, so the provider is used exactly once, to create the entity.
		/// A null publicDto returns null without using it.
		/// </summary>
		public static ICtcResponse043GoodsLocation ToDomain(this CtcResponse043GoodsLocationDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
		{
		    if (null == publicDto)
		    {
		        return null;
		    }

			var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcResponse043GoodsLocation>();

			// The values are assigned as they are, with no range or format check. Latitude and
			// Longitude reach the entity exactly as the DTO held them.
			domainObject.IdentificationQualifier = publicDto.IdentificationQualifier;
			domainObject.UNLocode = publicDto.UNLocode;
			domainObject.Country = publicDto.Country;
			domainObject.Latitude = publicDto.Latitude;
			domainObject.Longitude = publicDto.Longitude;
			domainObject.AddressStreet = publicDto.AddressStreet;
			domainObject.AddressPostCode = publicDto.AddressPostCode;
			domainObject.AddressCity = publicDto.AddressCity;

			return domainObject;
		}
	}
}
