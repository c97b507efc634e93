/*
 * Maps enterprise air waybill configuration between domain and DTO. After the by-name copy, the id
 * is carried explicitly. The default SCI type is converted by hand, because the domain holds a
 * SciDefaultType enum and the DTO holds its int value.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Mappers
{
  public static class EnterpriseAirWaybillConfigurationDtoMapper
  {
    public static IEnterpriseAirWaybillConfiguration ToDomain(this EnterpriseAirWaybillConfigurationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
    {
      var domain = domainEntitiesProvider.CreateSequoiaEntity<IEnterpriseAirWaybillConfiguration>(dto.EnterpriseAirWaybillConfigurationId);
      domain.InjectFrom(dto);
      // An int cast to an enum is not range-checked, so an undefined value reaches the domain
      // unchanged.
      domain.DefaultSciType = (Common.Domain.Enum.SciDefaultType)dto.DefaultSciType;
      return domain;
    }

    public static EnterpriseAirWaybillConfigurationDto ToDto(this IEnterpriseAirWaybillConfiguration domain)
    {
      var dto = new EnterpriseAirWaybillConfigurationDto();
      dto.InjectFrom(domain);
      dto.EnterpriseAirWaybillConfigurationId = domain.Id;
      // Stores the enum's underlying integer, so renumbering SciDefaultType members changes what
      // existing DTOs mean.
      dto.DefaultSciType = (int)domain.DefaultSciType;
      return dto;
    }
  }
}
