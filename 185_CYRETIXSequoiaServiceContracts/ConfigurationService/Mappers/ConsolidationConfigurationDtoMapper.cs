/*
 * Maps consolidation configuration between domain and DTO using ValueInjecter's by-name copy. Only
 * the id gets separate handling: going to the domain it is passed to the entity factory, and going
 * to the DTO it is copied from Id into ConsolidationConfigurationId.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Mappers
{
  public static class ConsolidationConfigurationDtoMapper
  {
    public static IConsolidationConfiguration ToDomain(this ConsolidationConfigurationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
    {
      var domain = domainEntitiesProvider.CreateSequoiaEntity<IConsolidationConfiguration>(dto.ConsolidationConfigurationId);
      domain.InjectFrom(dto);
      return domain;
    }

    public static ConsolidationConfigurationDto ToDto(this IConsolidationConfiguration domain)
    {
      var dto = new ConsolidationConfigurationDto();
      dto.InjectFrom(domain);
      // Done after InjectFrom, so this explicit copy of the id is the final value.
      dto.ConsolidationConfigurationId = domain.Id;
      return dto;
    }
  }
}
