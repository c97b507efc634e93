/*
 * Maps job costing enterprise configuration between domain and DTO, including its nested
 * accounting system. Scalars copy by name with InjectFrom, and the id moves between Id and
 * EnterpriseConfigurationId. The accounting system is converted through
 * JobCostingAccountingSystemDtoMapper, but only when present on the source.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Mappers
{
  public static class JobCostingEnterpriseConfigurationDtoMapper
  {
    public static JobCostingEnterpriseConfigurationDto ToDto(this IJobCostingEnterpriseConfiguration domain)
    {
      var dto = new JobCostingEnterpriseConfigurationDto();
      dto.InjectFrom(domain);
      dto.EnterpriseConfigurationId = domain.Id;
      // A null accounting system is not converted, so the target keeps what InjectFrom left in
      // that property.
      if (domain.JobCostingAccountingSystem != null)
      {
        dto.JobCostingAccountingSystem = domain.JobCostingAccountingSystem.ToDto();
      }
      return dto;
    }

    public static IJobCostingEnterpriseConfiguration ToDomain(this JobCostingEnterpriseConfigurationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
    {
      var domain = domainEntitiesProvider.CreateSequoiaEntity<IJobCostingEnterpriseConfiguration>(dto.EnterpriseConfigurationId);
      domain.InjectFrom(dto);
      // The nested DTO is rebuilt as a domain entity through the same factory.
      if (dto.JobCostingAccountingSystem != null)
      {
        domain.JobCostingAccountingSystem = dto.JobCostingAccountingSystem.ToDomain(domainEntitiesProvider);
      }
      return domain;
    }
  }
}
