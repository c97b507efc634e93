/*
 * Converts a trader or party, with identity number, name, street, post code, city, country and
 * contact details, between ICtcParty and its gateway DTO. The contact details go through
 * Ncts5ContactPersonHeliosDtoMapper, which the TIR holder mapper reaches through PartyInformation.
 * Outbound, a null party gives null; inbound, the result is never null and always carries a
 * contact object.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Mapping
{
    public static class Ncts5PartyHeliosDtoMapper
    {
        public static Ncts5PartyHeliosDto ToHeliosContract(this ICtcParty domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }
            // A null ContactDetails maps outbound to a null contact DTO, because the contact
            // mapper returns null for null.
            return new Ncts5PartyHeliosDto
            {
                TradersIdentityNumber  = domainObject.TradersIdentityNumber,
                Name                   = domainObject.Name,
                Street                 = domainObject.Street,
                PostCode               = domainObject.PostCode,
                City                   = domainObject.City,
                Country                = domainObject.Country,
                ContactDetails         = domainObject.ContactDetails.ToHeliosContract()
            };
        }

        public static ICtcParty ToDomain(this Ncts5PartyHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity is created before the null check, so a null DTO yields a blank party
            // rather than null.
            var party = domainEntitiesProvider.CreateSequoiaEntity<ICtcParty>();

            if (publicDto == null)
            {
                // A blank party still gets a blank contact person, so ContactDetails is not null
                // on either inbound branch.
                party.ContactDetails = domainEntitiesProvider.CreateSequoiaEntity<ICtcContactPerson>();
                return party;
            }

            party.TradersIdentityNumber = publicDto.TradersIdentityNumber;
            party.Name                = publicDto.Name;
            party.Street              = publicDto.Street;
            party.PostCode            = publicDto.PostCode;
            party.City                = publicDto.City;
            party.Country             = publicDto.Country;
            // For a non-null DTO with a null ContactDetails, the contact mapper still returns a
            // blank contact person, so the party is never left without one.
            party.ContactDetails      = publicDto.ContactDetails.ToDomain(domainEntitiesProvider);

            return party;
        }
    }
}
