/*
 * Maps one border transport means between the domain entity and its Ncts5 contract DTO, copying
 * the same six properties each way by plain assignment, with no conversion or validation. Going to
 * the domain side, a new entity is obtained from the provider and then filled in. Null input on
 * either side returns null, which is how the list mapper passes null elements through.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Mapping
{
    public static class Ncts5BorderTransportMeansHeliosDtoMapper
    {
        public static Ncts5BorderTransportMeansHeliosDto ToHeliosContract(this ICtcBorderTransportMeans domainObject)
        {
            if (domainObject == null)
                return null;

            return new Ncts5BorderTransportMeansHeliosDto {
                SequenceNumber = domainObject.SequenceNumber,
                CustomsOfficeReferenceNumber = domainObject.CustomsOfficeReferenceNumber,
                IdentificationType = domainObject.IdentificationType,
                IdentificationNumber = domainObject.IdentificationNumber,
                Nationality = domainObject.Nationality,
                ConveyanceReferenceNumber = domainObject.ConveyanceReferenceNumber,
            };
        }

        public static ICtcBorderTransportMeans ToDomain(this Ncts5BorderTransportMeansHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
                return null;

            // The entity comes from the provider rather than a constructor, so its concrete type
            // is whatever the provider supplies for ICtcBorderTransportMeans.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcBorderTransportMeans>();
            domain.SequenceNumber = publicDto.SequenceNumber;
            domain.CustomsOfficeReferenceNumber = publicDto.CustomsOfficeReferenceNumber;
            domain.IdentificationType = publicDto.IdentificationType;
            domain.IdentificationNumber = publicDto.IdentificationNumber;
            domain.Nationality = publicDto.Nationality;
            domain.ConveyanceReferenceNumber = publicDto.ConveyanceReferenceNumber;
            return domain;
        }
    }
}
