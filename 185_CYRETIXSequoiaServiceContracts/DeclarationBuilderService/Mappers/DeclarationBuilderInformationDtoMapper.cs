using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.Mappers
{
    using Common.Domain.Entities.DeclarationBuilder;
    using AgentInventoryService.Mappers;
    using CustomsWarehousingService.Mappers;
    using DeclarationService.Mappers;
    using Dto;
    using JobService.Mappers;
    using LookupService.Mappers;

    public static class DeclarationBuilderInformationDtoMapper
    {
        public static IDeclarationBuilderInformation ToDomain(this DeclarationBuilderInformationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IDeclarationBuilderInformation>();

            if (dto.StockRemovalData != null)
            {
                domain.StockRemovalData = dto.StockRemovalData.ToDomain(domainEntitiesProvider);
            }

            if (dto.Badge != null)
            {
                domain.Badge = dto.Badge.ToDomain(domainEntitiesProvider);
            }

            if (dto.DeclarationType != null)
            {
                domain.DeclarationType = dto.DeclarationType.ToDomain(domainEntitiesProvider);
            }

            if (dto.JobHeader != null)
            {
                domain.JobHeader = dto.JobHeader.ToDomain(domainEntitiesProvider);
            }

            if (dto.AgentInventory != null)
            {
                domain.AgentInventory = dto.AgentInventory.ToDomain(domainEntitiesProvider);
            }

            // PreBuiltDeclaration goes through the same GbDeclarationDto mapper that
            // BuildDeclarationResponseDtoMapper uses for finished declarations.
            if (dto.PreBuiltDeclaration != null)
            {
                domain.PreBuiltDeclaration = dto.PreBuiltDeclaration.ToDomain(domainEntitiesProvider);
            }

            return domain;
        }

        public static DeclarationBuilderInformationDto ToDto(this IDeclarationBuilderInformation domain)
        {
            // ToDto needs no provider. The new DTO starts with every member null, so a skipped
            // member stays null and is omitted when serialized.
            var dto = new DeclarationBuilderInformationDto();

            if (domain.StockRemovalData != null)
            {
                dto.StockRemovalData = domain.StockRemovalData.ToDto();
            }

            if (domain.Badge != null)
            {
                dto.Badge = domain.Badge.ToDto();
            }

            if (domain.DeclarationType != null)
            {
                dto.DeclarationType = domain.DeclarationType.ToDto();
            }

            if (domain.JobHeader != null)
            {
                dto.JobHeader = domain.JobHeader.ToDto();
            }

            if (domain.AgentInventory != null)
            {
                dto.AgentInventory = domain.AgentInventory.ToDto();
            }

            if (domain.PreBuiltDeclaration != null)
            {
                dto.PreBuiltDeclaration = domain.PreBuiltDeclaration.ToDto();
            }

            return dto;
        }
    }
}
