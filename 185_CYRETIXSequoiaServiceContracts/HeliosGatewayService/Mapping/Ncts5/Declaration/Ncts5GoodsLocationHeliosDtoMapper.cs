/*
 * Maps goods locations between ICtcGoodsLocation and the Helios gateway DTO. It copies sixteen
 * flat fields and sends the nested contact person through Ncts5ContactPersonHeliosDtoMapper.
 * Outbound, a null location or a null contact person comes back as null. Inbound, a null DTO still
 * yields a provider-made location. In both inbound paths ContactPerson is set to a provider-made
 * entity rather than left unassigned.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
	public static class Ncts5GoodsLocationHeliosDtoMapper
	{
		public static Ncts5GoodsLocationHeliosDto ToHeliosContract( this ICtcGoodsLocation domainObject )
		{
			if ( domainObject == null )
			{
				return null;
			}

			return new Ncts5GoodsLocationHeliosDto
			{
				LocationType = domainObject.LocationType,
				IdentificationQualifier = domainObject.IdentificationQualifier,
				AuthorisationNumber = domainObject.AuthorisationNumber,
				AdditionalIdentifier = domainObject.AdditionalIdentifier,
				UNLocode = domainObject.UNLocode,
				CustomsOfficeReferenceNumber = domainObject.CustomsOfficeReferenceNumber,
				Latitude = domainObject.Latitude,
				Longitude = domainObject.Longitude,
				Eori = domainObject.Eori,
				AddressStreet = domainObject.AddressStreet,
				AddressPostCode = domainObject.AddressPostCode,
				AddressCity = domainObject.AddressCity,
				AddressCountry = domainObject.AddressCountry,
				PostCodeAddressHouseNumber = domainObject.PostCodeAddressHouseNumber,
				PostCodeAddressPostCode = domainObject.PostCodeAddressPostCode,
				PostCodeAddressCountry = domainObject.PostCodeAddressCountry,
				ContactPerson = domainObject.ContactPerson.ToHeliosContract()
			};
		}

		public static ICtcGoodsLocation ToDomain( this Ncts5GoodsLocationHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider )
		{
			// The entity is created ahead of the null check, so an empty location is returned
			// instead of null. The provider must therefore be usable on every call.
			ICtcGoodsLocation domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcGoodsLocation>();
			if ( publicDto == null )
			{
				// Gives the empty location the same kind of blank contact person that the contact
				// mapper produces for a null DTO, so both inbound paths set ContactPerson.
				domainObject.ContactPerson = domainEntitiesProvider.CreateSequoiaEntity<ICtcContactPerson>();
				return domainObject;
			}

			domainObject.LocationType = publicDto.LocationType;
			domainObject.IdentificationQualifier = publicDto.IdentificationQualifier;
			domainObject.AuthorisationNumber = publicDto.AuthorisationNumber;
			domainObject.AdditionalIdentifier = publicDto.AdditionalIdentifier;
			domainObject.UNLocode = publicDto.UNLocode;
			domainObject.CustomsOfficeReferenceNumber = publicDto.CustomsOfficeReferenceNumber;
			domainObject.Latitude = publicDto.Latitude;
			domainObject.Longitude = publicDto.Longitude;
			domainObject.Eori = publicDto.Eori;
			domainObject.AddressStreet = publicDto.AddressStreet;
			domainObject.AddressPostCode = publicDto.AddressPostCode;
			domainObject.AddressCity = publicDto.AddressCity;
			domainObject.AddressCountry = publicDto.AddressCountry;
			domainObject.PostCodeAddressHouseNumber = publicDto.PostCodeAddressHouseNumber;
			domainObject.PostCodeAddressPostCode = publicDto.PostCodeAddressPostCode;
			domainObject.PostCodeAddressCountry = publicDto.PostCodeAddressCountry;
			// A null ContactPerson on the DTO still maps to an empty entity here, because the
			// contact mapper creates the entity before it checks for null.
			domainObject.ContactPerson = publicDto.ContactPerson.ToDomain( domainEntitiesProvider );

			return domainObject;
		}
	}
}
