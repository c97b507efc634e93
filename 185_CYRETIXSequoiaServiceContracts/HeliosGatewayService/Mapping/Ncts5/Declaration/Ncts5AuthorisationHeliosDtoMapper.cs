/*
 * Copies an authorisation's sequence number, type and reference number between the domain
 * interface and the Helios DTO. Outbound, a null entity maps to null. Inbound, a null DTO still
 * yields a provider-created entity with no fields copied.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
    public static class Ncts5AuthorisationHeliosDtoMapper
    {
        public static Ncts5AuthorisationHeliosDto ToHeliosContract(this ICtcAuthorisation domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new Ncts5AuthorisationHeliosDto
            {
                SequenceNumber = domainObject.SequenceNumber,
                AuthorisationType = domainObject.AuthorisationType,
                ReferenceNumber = domainObject.ReferenceNumber
            };
        }

        public static ICtcAuthorisation ToDomain(this Ncts5AuthorisationHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Created ahead of the null check, so a null DTO element in the list mapper's input
            // comes back as a blank entity rather than null.
            var domainEntity = domainEntitiesProvider.CreateSequoiaEntity<ICtcAuthorisation>();

            if (publicDto == null)
            {
                return domainEntity;
            }

            domainEntity.SequenceNumber = publicDto.SequenceNumber;
            domainEntity.AuthorisationType = publicDto.AuthorisationType;
            domainEntity.ReferenceNumber = publicDto.ReferenceNumber;

            return domainEntity;
        }
    }
}
