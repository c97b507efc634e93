/*
 * Maps consolidation configurations in both directions using ValueInjecter, which copies
 * properties whose names and types match on both sides.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ConsolidationService.Mappers
{
    using Omu.ValueInjecter;
    using Common.Domain.Entities.Consolidation;
    using Common.Domain.Factories;
    using Dto;

    public static class ConsolidationConfigurationDtoMapper
    {
        public static IConsolidationConfiguration ToDomain(this ConsolidationConfigurationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Identity is set through the provider because the DTO calls it
            // ConsolidationConfigurationId, a name a matching copy would not pair with the
            // entity's Id.
            var item = domainEntitiesProvider.CreateSequoiaEntity<IConsolidationConfiguration>(dto.ConsolidationConfigurationId);
            item.InjectFrom(dto);
            return item;
        }

        public static ConsolidationConfigurationDto ToDto(this IConsolidationConfiguration domain)
        {
            var item = new ConsolidationConfigurationDto();
            item.InjectFrom(domain);
            // Set after InjectFrom because the entity names its key Id, so the name-matching copy
            // leaves this at Guid.Empty.
            item.ConsolidationConfigurationId = domain.Id;
            return item;
        }
    }
}
