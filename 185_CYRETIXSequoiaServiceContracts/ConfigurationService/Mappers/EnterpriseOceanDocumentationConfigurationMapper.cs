/*
 * Maps enterprise ocean documentation configuration between domain and DTO. A by-name InjectFrom
 * copy moves the shared properties. The id is the one explicit field: it is handed to the entity
 * factory on the way in and written into EnterpriseOceanDocumentationConfigurationId on the way
 * out.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Mappers
{
  public static class EnterpriseOceanDocumentationConfigurationMapper
  {
    public static IEnterpriseOceanDocumentationConfiguration ToDomain(this EnterpriseOceanDocumentationConfigurationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
    {
      var domain = domainEntitiesProvider.CreateSequoiaEntity<IEnterpriseOceanDocumentationConfiguration>(dto.EnterpriseOceanDocumentationConfigurationId);
      domain.InjectFrom(dto);
      return domain;
    }

    public static EnterpriseOceanDocumentationConfigurationDto ToDto(this IEnterpriseOceanDocumentationConfiguration domain)
    {
      var dto = new EnterpriseOceanDocumentationConfigurationDto();
      dto.InjectFrom(domain);
      // Follows InjectFrom so this explicit id is not overwritten by the copy.
      dto.EnterpriseOceanDocumentationConfigurationId = domain.Id;
      return dto;
    }
  }
}
