using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
    public static class DeclarationReportTaxLineDtoMapper
    {
        public static IDeclarationReportTaxLine ToDomain(this DeclarationReportTaxLineDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IDeclarationReportTaxLine>(dto.DeclarationReportTaxLineId);
            domain.InjectFrom(dto);
            return domain;
        }

        public static DeclarationReportTaxLineDto ToDto(this IDeclarationReportTaxLine domain)
        {
            var dto = new DeclarationReportTaxLineDto();
            dto.InjectFrom(domain);

            // Assigned after injection, so the entity's Id always ends up in the DTO.
            dto.DeclarationReportTaxLineId = domain.Id;
            return dto;
        }
    }
}
