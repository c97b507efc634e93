/*
 * Maps shipment enterprise configuration between domain and DTO. Unlike most of the mappers here,
 * it assigns the id before the by-name InjectFrom copy rather than after it.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Mappers
{
  public static class ShipmentEnterpriseConfigurationDtoMapper
  {
    public static ShipmentEnterpriseConfigurationDto ToDto(this IShipmentEnterpriseConfiguration domain)
    {
      var dto = new ShipmentEnterpriseConfigurationDto();
      // Because InjectFrom runs afterwards, a same-named, same-typed property on the domain object
      // would overwrite this value.
      dto.ShipmentEnterpriseConfigurationId = domain.Id;
      dto.InjectFrom(domain);
      return dto;
    }

    public static IShipmentEnterpriseConfiguration ToDomain(this ShipmentEnterpriseConfigurationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
    {
      var domain = domainEntitiesProvider.CreateSequoiaEntity<IShipmentEnterpriseConfiguration>(dto.ShipmentEnterpriseConfigurationId);
      // Set both through the factory and directly, before InjectFrom runs.
      domain.Id = dto.ShipmentEnterpriseConfigurationId;
      domain.InjectFrom(dto);
      return domain;
    }
  }
}
