/*
 * Converts between DeclarationFindDto and the IDeclarationFind domain entity. Matching properties
 * are copied with ValueInjecter, and the identifier is handled separately because the DTO calls it
 * DeclarationFindId while the entity exposes Id.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Reporting;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.ScheduledReportService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.ScheduledReportService.Mappers
{
    public static class DeclarationFindDtoMapper
    {
        public static IDeclarationFind ToDomain(this DeclarationFindDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var declarationFind = domainEntitiesProvider.CreateSequoiaEntity<IDeclarationFind>(dto.DeclarationFindId);

            declarationFind.InjectFrom(dto);

            return declarationFind;
        }

        public static DeclarationFindDto ToDto(this IDeclarationFind domain)
        {
            var dto = new DeclarationFindDto();

            dto.InjectFrom(domain);
            // Assigned after InjectFrom, so the entity's Id is the last value written to
            // DeclarationFindId.
            dto.DeclarationFindId = domain.Id;

            return dto;
        }
    }
}
