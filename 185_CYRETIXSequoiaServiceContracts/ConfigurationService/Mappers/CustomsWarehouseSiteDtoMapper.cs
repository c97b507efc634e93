/*
 * Converts a single customs warehouse site between domain and DTO; the authorisation mapper calls
 * it once per site. Properties copy by name, and after the copy the id is moved explicitly between
 * SiteId and Id, so the explicit value takes precedence.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Mappers
{
  public static class CustomsWarehouseSiteDtoMapper
  {
    public static ISite ToDomain(this CustomsWarehouseSiteDto customsWarehouseSiteDto, IDomainEntitiesProvider domainEntitiesProvider)
    {
      var domain = domainEntitiesProvider.CreateSequoiaEntity<ISite>(customsWarehouseSiteDto.SiteId);
      domain.InjectFrom(customsWarehouseSiteDto);
      domain.Id = customsWarehouseSiteDto.SiteId;
      return domain;
    }


    public static CustomsWarehouseSiteDto ToDto(this ISite authorisation)
    {
      var dto = new CustomsWarehouseSiteDto();
      dto.InjectFrom(authorisation);
      dto.SiteId = authorisation.Id;
      return dto;
    }
  }
}
