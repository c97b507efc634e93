using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
    public static class DeclarationReportProducedDocumentDtoMapper
    {
        public static IDeclarationReportProducedDocument ToDomain(this DeclarationReportProducedDocumentDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IDeclarationReportProducedDocument>();
            // Properties named differently on the two sides are skipped and keep their default
            // values.
            domain.InjectFrom(dto);
            return domain;
        }

        public static DeclarationReportProducedDocumentDto ToDto(this IDeclarationReportProducedDocument domain)
        {
            var target = new DeclarationReportProducedDocumentDto();
            // The domain object is the source here, so only its properties that have DTO
            // counterparts are copied.
            target.InjectFrom(domain);
            return target;
        }
    }
}
