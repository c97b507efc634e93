using System.Linq;

using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;

using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{

    public static class DeclarationDefaultDataDtoMapper
    {

        public static ICrmDeclarationDefaultData ToDomain(
            this DeclarationDefaultDataDto declarationDefaultDataDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain =
                domainEntitiesProvider.CreateSequoiaEntity<ICrmDeclarationDefaultData>(
                    declarationDefaultDataDto.DeclarationDefaultId);
            domain.InjectFrom(declarationDefaultDataDto);
            domain.Id = declarationDefaultDataDto.DeclarationDefaultId;
            // When BranchReferences is null, the list is left as it was after creation and
            // injection. An empty list maps to a new empty list.
            if (declarationDefaultDataDto.BranchReferences != null)
            {
                // Every child entity is built through the same provider as its parent. For
                // example, a DTO with two branch references yields a list of two domain entities
                // in the same order.
                domain.BranchReferences = declarationDefaultDataDto.BranchReferences.Select(
                    x => x.ToDomain(domainEntitiesProvider))
                    .ToList();
            }
            return domain;

        }
        public static DeclarationDefaultDataDto ToDto(this ICrmDeclarationDefaultData crmDeclarationDefaultData)
        {
            var dto = new DeclarationDefaultDataDto();
            dto.InjectFrom(crmDeclarationDefaultData);
            dto.DeclarationDefaultId = crmDeclarationDefaultData.Id;
            if (crmDeclarationDefaultData.BranchReferences != null)
            {
                dto.BranchReferences = crmDeclarationDefaultData.BranchReferences.Select(x => x.ToDto()).ToList();

            }
            return dto;
        }
    }
}
