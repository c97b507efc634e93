using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    public static class ConsignmentSecurityDeclarationConfigurationDtoMapper
    {
        public static IConsignmentSecurityDeclarationConfiguration ToDomain(this ConsignmentSecurityDeclarationConfigurationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IConsignmentSecurityDeclarationConfiguration>(dto.ConsignmentSecurityDeclarationConfigurationDtoId);
            domain.InjectFrom(dto);

            // Site is mapped by hand because InjectFrom copies only properties whose name and type
            // match on both sides. A null Site is skipped, and the domain value stays as the
            // provider created it.
            if (dto.Site != null)
                domain.Site = dto.Site.ToDomain(domainEntitiesProvider);

            return domain;
        }

        public static ConsignmentSecurityDeclarationConfigurationDto ToDto(this IConsignmentSecurityDeclarationConfiguration domain)
        {
            var dto = new ConsignmentSecurityDeclarationConfigurationDto();
            dto.InjectFrom(domain);

            dto.ConsignmentSecurityDeclarationConfigurationDtoId = domain.Id;
            if (domain.Site != null)
                dto.Site = domain.Site.ToDto();

            return dto;
        }
    }
}
