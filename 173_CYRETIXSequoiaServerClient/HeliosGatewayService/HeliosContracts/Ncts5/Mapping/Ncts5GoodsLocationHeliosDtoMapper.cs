using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Mapping
{
    public static class Ncts5GoodsLocationHeliosDtoMapper
    {
        public static Ncts5GoodsLocationHeliosDto ToHeliosContract(this ICtcGoodsLocation domainObject)
        {
            // Returning null here also means the contact person mapping is never reached for a
            // missing location.
            if (domainObject == null)
                return null;

            // The street-based Address fields and the PostCodeAddress fields are copied
            // independently; nothing here decides which group is used, so both are carried exactly
            // as given.
            return new Ncts5GoodsLocationHeliosDto {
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

        public static ICtcGoodsLocation ToDomain(this Ncts5GoodsLocationHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
                return null;

            // The entity comes from the provider, and the same provider is reused below for the
            // nested contact person.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcGoodsLocation>();
            domain.LocationType = publicDto.LocationType;
            domain.IdentificationQualifier = publicDto.IdentificationQualifier;
            domain.AuthorisationNumber = publicDto.AuthorisationNumber;
            domain.AdditionalIdentifier = publicDto.AdditionalIdentifier;
            domain.UNLocode = publicDto.UNLocode;
            domain.CustomsOfficeReferenceNumber = publicDto.CustomsOfficeReferenceNumber;
            // Coordinates are copied as they are, with no range or format check.
            domain.Latitude = publicDto.Latitude;
            domain.Longitude = publicDto.Longitude;
            domain.Eori = publicDto.Eori;
            domain.AddressStreet = publicDto.AddressStreet;
            domain.AddressPostCode = publicDto.AddressPostCode;
            domain.AddressCity = publicDto.AddressCity;
            domain.AddressCountry = publicDto.AddressCountry;
            domain.PostCodeAddressHouseNumber = publicDto.PostCodeAddressHouseNumber;
            domain.PostCodeAddressPostCode = publicDto.PostCodeAddressPostCode;
            domain.PostCodeAddressCountry = publicDto.PostCodeAddressCountry;
            // The contact person is mapped last with the same provider, so the nested entity is
            // created the same way as this one.
            domain.ContactPerson = publicDto.ContactPerson.ToDomain(domainEntitiesProvider);

            return domain;
        }
    }
}
