/*
 * Converts a TIR holder, with its identification number and party information, between
 * ICtcTirHolder and its gateway DTO. The party goes through Ncts5PartyHeliosDtoMapper, which in
 * turn maps its contact details, so each inbound holder has a non-null party and contact, even
 * from a null DTO.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Mapping
{
    public static class Ncts5TirHolderHeliosDtoMapper
    {
        public static Ncts5TirHolderHeliosDto ToHeliosContract(this ICtcTirHolder domainObject)
        {
            // Outbound, a null holder gives null, and a null PartyInformation gives a null party
            // DTO.
            if (domainObject == null)
            {
                return null;
            }
            return new Ncts5TirHolderHeliosDto
            {
                TirHolderIdentificationNumber   = domainObject.TirHolderIdentificationNumber,
                PartyInformation                = domainObject.PartyInformation.ToHeliosContract()
            };
        }

        public static ICtcTirHolder ToDomain(this Ncts5TirHolderHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity is created before the null check, so a null DTO still returns a holder
            // object, not null.
            var tdomainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcTirHolder>();

            if (publicDto == null)
            {
            	// The blank party must exist before its ContactDetails is set on the next line,
            	// otherwise that line would dereference null.
            	tdomainObject.PartyInformation = domainEntitiesProvider.CreateSequoiaEntity<ICtcParty>();
                // A blank contact is attached so the blank holder matches what the party mapper
                // returns for a null party DTO.
                tdomainObject.PartyInformation.ContactDetails = domainEntitiesProvider.CreateSequoiaEntity<ICtcContactPerson>();
                return tdomainObject;
            }

            tdomainObject.TirHolderIdentificationNumber     = publicDto.TirHolderIdentificationNumber;
            // A null PartyInformation DTO still yields a blank party with a blank contact, because
            // the party mapper creates both.
            tdomainObject.PartyInformation                  = publicDto.PartyInformation.ToDomain(domainEntitiesProvider);

            return tdomainObject;
        }
    }
}
