/*
 * Maps site ocean documentation configuration between domain and DTO using ValueInjecter's by-name
 * copy. The id is handled explicitly: it is handed to the entity factory when creating the domain
 * object, and copied into SiteOceanDocumentationConfigurationId when building the DTO.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Mappers
{
  public static class SiteOceanDocumentationConfigurationDtoMapper
  {
    public static ISiteOceanDocumentationConfiguration ToDomain(this SiteOceanDocumentationConfigurationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
    {
      var domain = domainEntitiesProvider.CreateSequoiaEntity<ISiteOceanDocumentationConfiguration>(dto.SiteOceanDocumentationConfigurationId);
      domain.InjectFrom(dto);
      return domain;
    }

    public static SiteOceanDocumentationConfigurationDto ToDto(this ISiteOceanDocumentationConfiguration domain)
    {
      var dto = new SiteOceanDocumentationConfigurationDto();
      dto.InjectFrom(domain);
      // Written after InjectFrom so the copy cannot replace it.
      dto.SiteOceanDocumentationConfigurationId = domain.Id;
      return dto;
    }
  }
}
