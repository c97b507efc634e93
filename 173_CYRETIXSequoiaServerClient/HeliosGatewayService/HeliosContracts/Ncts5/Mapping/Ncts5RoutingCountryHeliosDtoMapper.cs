/*
 * Maps one routing country between the domain entity and its Ncts5 contract DTO, copying
 * SequenceNumber and Country each way. Null input returns null, and the domain entity is created
 * by the provider.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Mapping
{
    public static class Ncts5RoutingCountryHeliosDtoMapper
    {
        public static Ncts5RoutingCountryHeliosDto ToHeliosContract(this ICtcRoutingCountry domainObject)
        {
            if (domainObject == null)
                return null;

            return new Ncts5RoutingCountryHeliosDto {
                SequenceNumber = domainObject.SequenceNumber,
                Country = domainObject.Country,
            };
        }

        public static ICtcRoutingCountry ToDomain(this Ncts5RoutingCountryHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
                return null;

            // The entity is created by the provider and then given the two values; nothing else on
            // it is set here.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcRoutingCountry>();
            domain.SequenceNumber = publicDto.SequenceNumber;
            domain.Country = publicDto.Country;
            return domain;
        }
    }
}
