/*
 * Copies the sequence number, authorisation type and reference number between ICtcAuthorisation
 * and its gateway DTO, one object at a time; the list mapper calls these methods for each element.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Mapping
{
    public static class Ncts5AuthorisationHeliosDtoMapper
    {
        public static Ncts5AuthorisationHeliosDto ToHeliosContract(this ICtcAuthorisation domainObject)
        {
            // Outbound, null stays null, so a null element in a domain list becomes a null entry
            // in the DTO list.
            if (domainObject == null)
            {
                return null;
            }
            return new Ncts5AuthorisationHeliosDto
            {
                SequenceNumber      = domainObject.SequenceNumber,
                AuthorisationType   = domainObject.AuthorisationType,
                ReferenceNumber     = domainObject.ReferenceNumber
            };
        }

        public static ICtcAuthorisation ToDomain(this Ncts5AuthorisationHeliosDto publicDto,
                                                 IDomainEntitiesProvider          domainEntitiesProvider)
        {
            // The entity is created before the null check, so a null DTO yields a blank
            // authorisation instead of null. Inbound lists therefore get a blank entity in place
            // of each null item and never hold a null.
            var authorisation = domainEntitiesProvider.CreateSequoiaEntity<ICtcAuthorisation>();

            if (publicDto == null)
            {
                return authorisation;
            }

            authorisation.SequenceNumber    = publicDto.SequenceNumber;
            authorisation.AuthorisationType = publicDto.AuthorisationType;
            authorisation.ReferenceNumber   = publicDto.ReferenceNumber;

            return authorisation;
        }
    }
}
