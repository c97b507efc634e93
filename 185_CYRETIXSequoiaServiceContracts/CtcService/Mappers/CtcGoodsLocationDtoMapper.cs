using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;

    using Declaration;

    public static class CtcGoodsLocationDtoMapper
    {
        public static CtcGoodsLocationDto ToDto(this ICtcGoodsLocation domainObject)
        {
            // Null in gives null out, so a caller mapping an optional location needs no guard of
            // its own.
            if (domainObject == null)
            {
                return null;
            }

            CtcGoodsLocationDto dto = new CtcGoodsLocationDto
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
                    EconomicOperatorShortCode = domainObject.EconomicOperatorShortCode,
                    Name = domainObject.Name,
                    AddressStreet = domainObject.AddressStreet,
                    AddressPostCode = domainObject.AddressPostCode,
                    AddressCity = domainObject.AddressCity,
                    AddressCountry = domainObject.AddressCountry,
                    PostCodeAddressHouseNumber = domainObject.PostCodeAddressHouseNumber,
                    PostCodeAddressPostCode = domainObject.PostCodeAddressPostCode,
                    PostCodeAddressCountry = domainObject.PostCodeAddressCountry,
                    ContactPerson = domainObject.ContactPerson.ToDto(),
                    AssociatedAccountId = domainObject.AssociatedAccountId
                };

            return dto;
        }



        public static ICtcGoodsLocation ToDomain(this CtcGoodsLocationDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // The domain type is an interface, so the instance comes from the provider rather than
            // a constructor. The provider has no null check and is used once publicDto is
            // non-null.
            ICtcGoodsLocation domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcGoodsLocation>();
            domainObject.LocationType = publicDto.LocationType;
            domainObject.IdentificationQualifier = publicDto.IdentificationQualifier;
            domainObject.AuthorisationNumber = publicDto.AuthorisationNumber;
            domainObject.AdditionalIdentifier = publicDto.AdditionalIdentifier;
            domainObject.UNLocode = publicDto.UNLocode;
            domainObject.CustomsOfficeReferenceNumber = publicDto.CustomsOfficeReferenceNumber;
            domainObject.Latitude = publicDto.Latitude;
            domainObject.Longitude = publicDto.Longitude;
            domainObject.Eori = publicDto.Eori;
            domainObject.EconomicOperatorShortCode = publicDto.EconomicOperatorShortCode;
            domainObject.Name = publicDto.Name;
            domainObject.AddressStreet = publicDto.AddressStreet;
            domainObject.AddressPostCode = publicDto.AddressPostCode;
            domainObject.AddressCity = publicDto.AddressCity;
            domainObject.AddressCountry = publicDto.AddressCountry;
            domainObject.PostCodeAddressHouseNumber = publicDto.PostCodeAddressHouseNumber;
            domainObject.PostCodeAddressPostCode = publicDto.PostCodeAddressPostCode;
            domainObject.PostCodeAddressCountry = publicDto.PostCodeAddressCountry;
            // The same provider is passed on, so the nested contact person entity is created the
            // same way as its parent.
            domainObject.ContactPerson = publicDto.ContactPerson.ToDomain(domainEntitiesProvider);
            domainObject.AssociatedAccountId = publicDto.AssociatedAccountId;
            return domainObject;
        }



    }
}
