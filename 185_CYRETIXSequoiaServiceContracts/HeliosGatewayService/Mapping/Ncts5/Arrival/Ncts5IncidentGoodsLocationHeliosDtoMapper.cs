/*
 * Maps the location of goods recorded on an arrival incident between the domain entity and its
 * Helios DTO, carrying the identification qualifier, UN/LOCODE, latitude and longitude, EORI,
 * street, postcode, city and country. Each field is copied as is in both directions, so the same
 * set survives a round trip, and null input yields null.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Arrival
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Arrival;

    public static class Ncts5IncidentGoodsLocationHeliosDtoMapper
    {
        public static Ncts5IncidentGoodsLocationHeliosDto ToHeliosContract(this ICtcIncidentGoodsLocation domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            // No field is checked against the identification qualifier; every value is copied
            // whatever the qualifier holds.
            return new Ncts5IncidentGoodsLocationHeliosDto
            {
                IdentificationQualifier = domainObject.IdentificationQualifier,
                UNLocode = domainObject.UNLocode,
                Latitude = domainObject.Latitude,
                Longitude = domainObject.Longitude,
                Eori = domainObject.Eori,
                AddressStreet = domainObject.AddressStreet,
                AddressPostCode = domainObject.AddressPostCode,
                AddressCity = domainObject.AddressCity,
                Country = domainObject.Country
            };
        }

        public static ICtcIncidentGoodsLocation ToDomain(this Ncts5IncidentGoodsLocationHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // The entity comes from the provider only once the DTO is known to be non-null.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcIncidentGoodsLocation>();

            domainObject.IdentificationQualifier = publicDto.IdentificationQualifier;
            domainObject.UNLocode = publicDto.UNLocode;
            domainObject.Latitude = publicDto.Latitude;
            domainObject.Longitude = publicDto.Longitude;
            domainObject.Eori = publicDto.Eori;
            domainObject.AddressStreet = publicDto.AddressStreet;
            domainObject.AddressPostCode = publicDto.AddressPostCode;
            domainObject.AddressCity = publicDto.AddressCity;
            domainObject.Country = publicDto.Country;

            return domainObject;

        }
    }
}
