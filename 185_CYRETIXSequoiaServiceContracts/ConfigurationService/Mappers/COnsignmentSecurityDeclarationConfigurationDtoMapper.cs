using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Mappers
{
  public static class ConsignmentSecurityDeclarationConfigurationDtoMapper
  {
    public static IConsignmentSecurityDeclarationConfiguration ToDomain(this ConsignmentSecurityDeclarationConfigurationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
    {
      // The DTO's id goes to the factory, so the entity is created with that id rather than
      // receiving it afterwards.
      var domain = domainEntitiesProvider.CreateSequoiaEntity<IConsignmentSecurityDeclarationConfiguration>(dto.ConsignmentSecurityDeclarationConfigurationDtoId);
      domain.InjectFrom(dto);
      domain.RegulatedEntityCategoryCode = dto.CsdRegulatedEntityCategoryCode;
      domain.RegulatedEntityCategoryDescription = dto.CsdRegulatedEntityCategoryDescription;

      // Without a DTO Site, the domain Site keeps whatever the factory and InjectFrom left it.
      if (dto.Site != null)
      {
        domain.Site = dto.Site.ToDomain(domainEntitiesProvider);
      }

      return domain;
    }

    public static ConsignmentSecurityDeclarationConfigurationDto ToDto(this IConsignmentSecurityDeclarationConfiguration domain)
    {
      var dto = new ConsignmentSecurityDeclarationConfigurationDto();
      dto.InjectFrom(domain);
      // Set after InjectFrom so the domain Id is what ends up in the DTO's differently named id
      // field.
      dto.ConsignmentSecurityDeclarationConfigurationDtoId = domain.Id;
      dto.CsdRegulatedEntityCategoryCode = domain.RegulatedEntityCategoryCode;
      dto.CsdRegulatedEntityCategoryDescription = domain.RegulatedEntityCategoryDescription;

      if (domain.Site != null)
      {
        dto.Site = domain.Site.ToDto();
      }

      return dto;
    }
  }
}
