/*
 * Maps a TIR holder between ICtcTirHolder and Ncts5TirHolderHeliosDto. The holder's identification
 * number is copied, and PartyInformation is delegated to the party mapper, which in turn maps the
 * party's contact details.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Mapping
{
    using Ncts5.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Factories;

    public static class Ncts5TirHolderHeliosDtoMapper
    {
        public static Ncts5TirHolderHeliosDto ToHeliosContract(this ICtcTirHolder domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new Ncts5TirHolderHeliosDto
            {

                TirHolderIdentificationNumber = domainObject.TirHolderIdentificationNumber,
                PartyInformation = Ncts5PartyHeliosDtoMapper.ToHeliosContract(domainObject.PartyInformation),
            };
        }

        public static ICtcTirHolder ToDomain(this Ncts5TirHolderHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }
            // Up to three entities come from the provider for one holder: the holder, its party
            // and the party's contact person, each created only when its source object is
            // non-null.
            var destination = domainEntitiesProvider.CreateSequoiaEntity<ICtcTirHolder>();
            destination.TirHolderIdentificationNumber = publicDto.TirHolderIdentificationNumber;
            destination.PartyInformation = Ncts5PartyHeliosDtoMapper.ToDomain(publicDto.PartyInformation, domainEntitiesProvider);

            return destination;
        }
    }
}
