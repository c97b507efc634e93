using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Mappers
{
  public static class SiteAirWaybillConfigurationMapper
  {
    public static ISiteAirWaybillConfiguration ToDomain(this SiteAirWaybillConfigurationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
    {
      var domain = domainEntitiesProvider.CreateSequoiaEntity<ISiteAirWaybillConfiguration>(dto.SiteAirWaybillConfigurationId);
      domain.InjectFrom(dto);
      // A null SiteIdentity is not converted, so the domain property keeps what the factory and
      // InjectFrom produced.
      if (dto.SiteIdentity != null)
      {
        domain.SiteIdentity = dto.SiteIdentity.ToDomain(domainEntitiesProvider);
      }

      return domain;
    }

    public static SiteAirWaybillConfigurationDto ToDto(this ISiteAirWaybillConfiguration domain)
    {
      var dto = new SiteAirWaybillConfigurationDto();
      dto.InjectFrom(domain);
      // After InjectFrom, so the domain Id is what the DTO's id field finally holds.
      dto.SiteAirWaybillConfigurationId = domain.Id;
      if (domain.SiteIdentity != null)
      {
        dto.SiteIdentity = domain.SiteIdentity.ToDto();
      }
      return dto;
    }
  }
}
