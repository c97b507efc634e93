/*
 * Converts between the AI statement DTO and its domain interface in both directions, with
 * ValueInjecter's InjectFrom copying properties whose names and types match.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
    public static class DeclarationReportAiStatementDtoMapper
    {
        public static IDeclarationReportAiStatement ToDomain(this DeclarationReportAiStatementDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The domain type is an interface, so the provider must supply the instance before
            // InjectFrom fills it.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IDeclarationReportAiStatement>();
            domain.InjectFrom(dto);
            return domain;
        }

        public static DeclarationReportAiStatementDto ToDto(this IDeclarationReportAiStatement domain)
        {
            var target = new DeclarationReportAiStatementDto();
            // Any DTO property without a same-named domain counterpart keeps its default value.
            target.InjectFrom(domain);
            return target;
        }
    }
}
