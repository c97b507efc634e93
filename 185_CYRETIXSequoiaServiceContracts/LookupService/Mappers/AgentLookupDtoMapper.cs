using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class AgentLookupDtoMapper
    {
        public static IAgentLookup ToDomain(this AgentLookupDto agentLookupDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var sequoiaEntity = domainEntitiesProvider.CreateSequoiaEntity<IAgentLookup>(agentLookupDto.Id);

            sequoiaEntity.InjectFrom(agentLookupDto);

            return sequoiaEntity;
        }

        public static AgentLookupDto ToDto(this IAgentLookup agentLookupDomain)
        {
            var agentLookup = new AgentLookupDto();

            // No separate assignment follows, so every DTO value comes from this by-name copy
            // alone.
            agentLookup.InjectFrom(agentLookupDomain);

            return agentLookup;
        }
    }
}
