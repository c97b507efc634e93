/*
 * Maps one transport means between the domain entity and its Ncts5 contract DTO, copying
 * SequenceNumber, IdentificationType, IdentificationNumber and Nationality each way. Unlike the
 * border transport means mapping, no customs office or conveyance reference is carried. Null input
 * returns null, and the domain direction creates its entity through the provider.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Mapping
{
    public static class Ncts5TransportMeansHeliosDtoMapper
    {
        public static Ncts5TransportMeansHeliosDto ToHeliosContract(this ICtcTransportMeans domainObject)
        {
            if (domainObject == null)
                return null;

            return new Ncts5TransportMeansHeliosDto {
                SequenceNumber = domainObject.SequenceNumber,
                IdentificationType = domainObject.IdentificationType,
                IdentificationNumber = domainObject.IdentificationNumber,
                Nationality = domainObject.Nationality,
            };
        }

        public static ICtcTransportMeans ToDomain(this Ncts5TransportMeansHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
                return null;

            // The provider supplies the entity; only the four fields below are set on it.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcTransportMeans>();
            domain.SequenceNumber = publicDto.SequenceNumber;
            domain.IdentificationType = publicDto.IdentificationType;
            domain.IdentificationNumber = publicDto.IdentificationNumber;
            domain.Nationality = publicDto.Nationality;
            return domain;
        }
    }
}
