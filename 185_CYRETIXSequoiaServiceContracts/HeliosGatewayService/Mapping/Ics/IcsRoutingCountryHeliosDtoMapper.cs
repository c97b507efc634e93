/*
 * Maps a single routing country between the domain IIcsRoutingCountry and
 * IcsRoutingCountryHeliosDto in both directions by copying SequenceNumber and Country; null input
 * returns null.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

    public static class IcsRoutingCountryHeliosDtoMapper
    {
        public static IcsRoutingCountryHeliosDto ToHeliosContract(this IIcsRoutingCountry domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            // The DTO is built with a plain constructor, while the domain side needs the provider
            // because only its interface type is known here.
            var heliosDto = new IcsRoutingCountryHeliosDto();
            
            heliosDto.SequenceNumber = domainObject.SequenceNumber;
            heliosDto.Country = domainObject.Country;

            return heliosDto;
        }

        public static IIcsRoutingCountry ToDomain(this IcsRoutingCountryHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            var domainIE3P04 = domainEntitiesProvider.CreateSequoiaEntity<IIcsRoutingCountry>();
            // Both values are assigned unchanged, so a round trip returns the same SequenceNumber
            // and Country.
            domainIE3P04.SequenceNumber = publicDto.SequenceNumber;
            domainIE3P04.Country = publicDto.Country;

            return domainIE3P04;
        }
    }
}
