/*
 * Maps a previous-document DTO to a provider-created domain entity and back, with ValueInjecter
 * copying the properties whose names and types match.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
    public static class DeclarationReportPreviousDocumentDtoMapper
    {
        public static IDeclarationReportPreviousDocument ToDomain(this DeclarationReportPreviousDocumentDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider call must come first because InjectFrom only fills an object that
            // already exists and cannot build an interface instance.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IDeclarationReportPreviousDocument>();
            domain.InjectFrom(dto);
            return domain;
        }

        public static DeclarationReportPreviousDocumentDto ToDto(this IDeclarationReportPreviousDocument domain)
        {
            // ToDto needs no provider because the DTO is a concrete class with a parameterless
            // constructor.
            var target = new DeclarationReportPreviousDocumentDto();
            target.InjectFrom(domain);
            return target;
        }
    }
}
