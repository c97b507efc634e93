/*
 * Maps one border transport means record between the domain interface and the Helios DTO, copying
 * the same six members in each direction: sequence number, customs office reference,
 * identification type and number, nationality and conveyance reference. Outbound, null maps to
 * null. Inbound, a null DTO yields a fresh provider-created entity with none of these members set.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
    public static class Ncts5BorderTransportMeansHeliosDtoMapper
    {
        public static Ncts5BorderTransportMeansHeliosDto ToHeliosContract(this ICtcBorderTransportMeans domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new Ncts5BorderTransportMeansHeliosDto
            {
                SequenceNumber = domainObject.SequenceNumber,
                CustomsOfficeReferenceNumber = domainObject.CustomsOfficeReferenceNumber,
                IdentificationType = domainObject.IdentificationType,
                IdentificationNumber = domainObject.IdentificationNumber,
                Nationality = domainObject.Nationality,
                ConveyanceReferenceNumber = domainObject.ConveyanceReferenceNumber
            };
        }

        public static ICtcBorderTransportMeans ToDomain(this Ncts5BorderTransportMeansHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Created before the null check, so a null DTO still yields an entity rather than
            // null.
            var domainEntity = domainEntitiesProvider.CreateSequoiaEntity<ICtcBorderTransportMeans>();
            if (publicDto == null)
            {
                return domainEntity;
            }

            // These six assignments mirror the outbound initializer member for member, so a member
            // added on only one side is lost on a round trip.
            domainEntity.SequenceNumber = publicDto.SequenceNumber;
            domainEntity.CustomsOfficeReferenceNumber = publicDto.CustomsOfficeReferenceNumber;
            domainEntity.IdentificationType = publicDto.IdentificationType;
            domainEntity.IdentificationNumber = publicDto.IdentificationNumber;
            domainEntity.Nationality = publicDto.Nationality;
            domainEntity.ConveyanceReferenceNumber = publicDto.ConveyanceReferenceNumber;

            return domainEntity;
        }
    }
}
