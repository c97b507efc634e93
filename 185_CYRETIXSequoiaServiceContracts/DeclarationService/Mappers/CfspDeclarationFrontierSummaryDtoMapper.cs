using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;

using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
    public static class CfspDeclarationFrontierSummaryDtoMapper
    {

        public static ICfspDeclarationFrontierSummary ToDomain(
            this CfspDeclarationFrontierSummaryDto cfspDeclarationFrontierSummaryDto,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider builds the entity and receives the DTO's id. The properties are filled
            // in afterwards.
            var domain =
                domainEntitiesProvider.CreateSequoiaEntity<ICfspDeclarationFrontierSummary>(
                    cfspDeclarationFrontierSummaryDto.CfspDeclarationFrontierSummaryId);
            domain.InjectFrom(cfspDeclarationFrontierSummaryDto);
            // This runs after InjectFrom, so the DTO's id is the final value of Id whatever the
            // injection copied.
            domain.Id = cfspDeclarationFrontierSummaryDto.CfspDeclarationFrontierSummaryId;
            return domain;
        }

        public static CfspDeclarationFrontierSummaryDto ToDto(
            this ICfspDeclarationFrontierSummary cfspDeclarationFrontierSummary)
        {
            var cfspDeclarationFrontierSummaryDto = new CfspDeclarationFrontierSummaryDto();
            cfspDeclarationFrontierSummaryDto.InjectFrom(cfspDeclarationFrontierSummary);
            // Injection cannot fill this property because no source property has the same name, so
            // Id is copied across by hand.
            cfspDeclarationFrontierSummaryDto.CfspDeclarationFrontierSummaryId =
                cfspDeclarationFrontierSummary.Id;
            return cfspDeclarationFrontierSummaryDto;
        }
    }
}
