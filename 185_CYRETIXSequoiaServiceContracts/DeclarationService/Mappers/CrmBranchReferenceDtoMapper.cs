/*
 * Converts between CrmBranchReferenceDto and the ICrmBranchReference entity in both directions
 * with extension methods. ValueInjecter's InjectFrom copies the like-named properties, and the
 * identifier is handled by hand.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
    public static class CrmBranchReferenceDtoMapper
    {
        public static ICrmBranchReference ToDomain(this CrmBranchReferenceDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICrmBranchReference>(dto.CrmBranchReferenceId);
            domain.InjectFrom(dto);

            return domain;
        }

        public static CrmBranchReferenceDto ToDto(this ICrmBranchReference domain)
        {
            var dto = new CrmBranchReferenceDto();
            dto.InjectFrom(domain);

            // This is set after InjectFrom, so the entity's Id replaces anything injection wrote
            // to this property.
            dto.CrmBranchReferenceId = domain.Id;

            return dto;
        }
    }
}
