using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
    public static class UnreportedCfspDeclarationSummaryDtoMapper
    {
        public static IUnreportedCfspDeclarationSummary ToDomain(this UnreportedCfspDeclarationSummaryDto unreportedCfspDeclarationSummaryDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var unreportedCfspDeclarationSummary = domainEntitiesProvider.CreateSequoiaEntity<IUnreportedCfspDeclarationSummary>(unreportedCfspDeclarationSummaryDto.SupplementaryDeclarationId);
            unreportedCfspDeclarationSummary.InjectFrom(unreportedCfspDeclarationSummaryDto);
            // Set after injection so the entity's Id equals SupplementaryDeclarationId whatever
            // InjectFrom copied; for example, 15 gives Id 15.
            unreportedCfspDeclarationSummary.Id = unreportedCfspDeclarationSummaryDto.SupplementaryDeclarationId;

            return unreportedCfspDeclarationSummary;
        }

        public static UnreportedCfspDeclarationSummaryDto ToDto(this IUnreportedCfspDeclarationSummary unreportedCfspDeclarationSummary)
        {
            var unreportedCfspDeclarationSummaryDto = new UnreportedCfspDeclarationSummaryDto();
            unreportedCfspDeclarationSummaryDto.InjectFrom(unreportedCfspDeclarationSummary);
            // The reverse assignment, done after injection so that the DTO's key is the entity's
            // Id.
            unreportedCfspDeclarationSummaryDto.SupplementaryDeclarationId = unreportedCfspDeclarationSummary.Id;

            return unreportedCfspDeclarationSummaryDto;
        }
    }
}
