/*
 * Copies a transport means' sequence number, identification type and number, and nationality
 * between the domain entity and its Helios DTO, field for field.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

    public static class Ncts5TransportMeansHeliosDtoMapper
    {
        public static Ncts5TransportMeansHeliosDto ToHeliosContract(this ICtcTransportMeans domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new Ncts5TransportMeansHeliosDto
            {
                SequenceNumber = domainObject.SequenceNumber,
                IdentificationType = domainObject.IdentificationType,
                IdentificationNumber = domainObject.IdentificationNumber,
                Nationality = domainObject.Nationality
            };
        }

        public static ICtcTransportMeans ToDomain(this Ncts5TransportMeansHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity is requested before the null check, so a null DTO still calls the
            // provider and returns its entity with none of the four fields set here; outbound, by
            // contrast, a null entity maps to null.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcTransportMeans>();

            if (publicDto == null)
            {
                return domainObject;
            }

            domainObject.SequenceNumber = publicDto.SequenceNumber;
            domainObject.IdentificationType = publicDto.IdentificationType;
            domainObject.IdentificationNumber = publicDto.IdentificationNumber;
            domainObject.Nationality = publicDto.Nationality;

            return domainObject;
        }
    }
}
