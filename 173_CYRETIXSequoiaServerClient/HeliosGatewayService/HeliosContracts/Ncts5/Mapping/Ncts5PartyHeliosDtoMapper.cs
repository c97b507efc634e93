/*
 * Maps a party (trader identity number, name, street, post code, city and country) between
 * ICtcParty and Ncts5PartyHeliosDto, and delegates its ContactDetails to
 * Ncts5ContactPersonHeliosDtoMapper. The TIR holder mapper calls it for PartyInformation, so a
 * holder's data flows from holder to party to contact person.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Mapping
{
    using Ncts5.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
    using CYRETIX.Sequoia.Common.Domain.Factories;

    public static class Ncts5PartyHeliosDtoMapper
    {
        public static Ncts5PartyHeliosDto ToHeliosContract(this ICtcParty domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new Ncts5PartyHeliosDto
            {

                TradersIdentityNumber = domainObject.TradersIdentityNumber,
                Name = domainObject.Name,
                Street = domainObject.Street,
                PostCode = domainObject.PostCode,
                City = domainObject.City,
                Country = domainObject.Country,
                ContactDetails = Ncts5ContactPersonHeliosDtoMapper.ToHeliosContract(domainObject.ContactDetails),
            };
        }

        public static ICtcParty ToDomain(this Ncts5PartyHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }
            // Address fields are copied as they stand. A missing ContactDetails on the DTO leaves
            // the domain ContactDetails null, because the contact mapper returns null for null
            // input.
            var destination = domainEntitiesProvider.CreateSequoiaEntity<ICtcParty>();
            destination.TradersIdentityNumber = publicDto.TradersIdentityNumber;
            destination.Name = publicDto.Name;
            destination.Street = publicDto.Street;
            destination.PostCode = publicDto.PostCode;
            destination.City = publicDto.City;
            destination.Country = publicDto.Country;
            destination.ContactDetails = Ncts5ContactPersonHeliosDtoMapper.ToDomain(publicDto.ContactDetails, domainEntitiesProvider);

            return destination;
        }
    }
}
