/*
 * Maps a single document between the domain entity and its Ncts5 contract DTO, copying
 * SequenceNumber, Type and ReferenceNumber each way. Null input returns null, and the domain
 * direction asks the provider for the entity before setting its fields.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Mapping
{
    public static class Ncts5DocumentHeliosDtoMapper
    {
        public static Ncts5DocumentHeliosDto ToHeliosContract(this ICtcDocument domainObject)
        {
            if (domainObject == null)
                return null;

            // Only these three values are carried over, and a fresh DTO is built on every call.
            return new Ncts5DocumentHeliosDto {
                SequenceNumber = domainObject.SequenceNumber,
                Type = domainObject.Type,
                ReferenceNumber = domainObject.ReferenceNumber,
            };
        }

        public static ICtcDocument ToDomain(this Ncts5DocumentHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
                return null;

            // Properties the DTO does not carry keep whatever value the provider's new entity
            // starts with.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcDocument>();
            domain.SequenceNumber = publicDto.SequenceNumber;
            domain.Type = publicDto.Type;
            domain.ReferenceNumber = publicDto.ReferenceNumber;
            return domain;
        }
    }
}
