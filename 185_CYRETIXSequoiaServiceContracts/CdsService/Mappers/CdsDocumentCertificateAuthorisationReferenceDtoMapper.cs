/*
 * Maps a document certificate authorisation reference between its DTO and domain entity in both
 * directions. ValueInjecter copies the same-named properties. The id is carried separately: it is
 * handed to the provider when building the entity and assigned by hand when building the DTO.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    public static class CdsDocumentCertificateAuthorisationReferenceDtoMapper
    {
        public static ICdsDocumentCertificateAuthorisationReference ToDomain(this CdsDocumentCertificateAuthorisationReferenceDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var target = domainEntitiesProvider.CreateSequoiaEntity<ICdsDocumentCertificateAuthorisationReference>(dto.CdsDocumentCertificateAuthorisationReferenceId);
            target.InjectFrom(dto);
            return target;
        }

        public static CdsDocumentCertificateAuthorisationReferenceDto ToDto(this ICdsDocumentCertificateAuthorisationReference domain)
        {
            var target = new CdsDocumentCertificateAuthorisationReferenceDto();
            target.InjectFrom(domain);

            // Injection maps the internal Id of the entities, this is not the required setInternal.CdsDocumentCertificateAuthorisationReference.Id - map manually. 
            target.CdsDocumentCertificateAuthorisationReferenceId = domain.Id;
            return target;
        }
    }
}
