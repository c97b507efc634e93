/*
 * Converts a document, certificate or authorisation additional reference between its DTO and its
 * domain entity. It uses provider-based creation and property injection, assigns the id
 * explicitly, and maps the nested Account only when it is present.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CrmService.Mappers
{
    using Omu.ValueInjecter;
    using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using Dto;
    using Events.Mappers;

    public static class CrmCdsDocumentCertificateAuthorisationAdditionalReferenceDtoMapper
    {
        public static ICrmCdsDocumentCertificateAuthorisationAdditionalReference ToDomain(
            this CrmCdsDocumentCertificateAuthorisationAdditionalReferenceDto dto,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider creates the entity under the DTO's id before any properties are copied
            // onto it.
            var entity =
                domainEntitiesProvider.CreateSequoiaEntity<ICrmCdsDocumentCertificateAuthorisationAdditionalReference>(
                    dto.CrmCdsDocumentCertificateAuthorisationAdditionalReferenceId);

            entity.InjectFrom(dto);
            // Assigned after InjectFrom because the DTO key name differs from Id.
            entity.Id = dto.CrmCdsDocumentCertificateAuthorisationAdditionalReferenceId;

            if (dto.Account != null)
            {
                entity.Account = dto.Account.ToDomain(domainEntitiesProvider);
            }

            return entity;
        }

        public static CrmCdsDocumentCertificateAuthorisationAdditionalReferenceDto ToDto(
            this ICrmCdsDocumentCertificateAuthorisationAdditionalReference domain)
        {
            var dto = new CrmCdsDocumentCertificateAuthorisationAdditionalReferenceDto();
            
            dto.InjectFrom(domain);
            dto.CrmCdsDocumentCertificateAuthorisationAdditionalReferenceId = domain.Id;

            if (domain.Account != null)
            {
                // A null domain Account leaves dto.Account unassigned.
                dto.Account = domain.Account.ToDto();
            }

            return dto;
        }
    }
}
