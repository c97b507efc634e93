using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Notification;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Notification
{
	public static class Ncts5Response043GoodsLocationHeliosDtoMapper
	{
		public static Ncts5Response043GoodsLocationHeliosDto ToHeliosContract( this ICtcResponse043GoodsLocation domainObject )
		{
			// A null location maps to null, so a missing location stays missing after conversion.
			if ( domainObject == null )
			{
				return null;
			}

			return new Ncts5Response043GoodsLocationHeliosDto
			{
				IdentificationQualifier = domainObject.IdentificationQualifier,
				UNLocode = domainObject.UNLocode,
				Country = domainObject.Country,
				Latitude = domainObject.Latitude,
				Longitude = domainObject.Longitude,
				AddressStreet = domainObject.AddressStreet,
				AddressPostCode = domainObject.AddressPostCode,
				AddressCity = domainObject.AddressCity,
			};
		}

		public static ICtcResponse043GoodsLocation ToDomain( this Ncts5Response043GoodsLocationHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider )
		{
			if ( publicDto == null )
			{
				return null;
			}

			// The entity comes from the provider, not from a constructor, because only an
			// interface type is known here.
			var seqEntity = domainEntitiesProvider.CreateSequoiaEntity<ICtcResponse043GoodsLocation>();
			seqEntity.IdentificationQualifier = publicDto.IdentificationQualifier;
			seqEntity.UNLocode = publicDto.UNLocode;
			seqEntity.Country = publicDto.Country;
			// Latitude and Longitude are copied unchanged, with no parsing or range check.
			seqEntity.Latitude = publicDto.Latitude;
			seqEntity.Longitude = publicDto.Longitude;
			seqEntity.AddressStreet = publicDto.AddressStreet;
			seqEntity.AddressPostCode = publicDto.AddressPostCode;
			seqEntity.AddressCity = publicDto.AddressCity;
			return seqEntity;
		}
	}
}
