using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    public static class EnterpriseAirWaybillConfigurationDtoMapper
    {
        public static IEnterpriseAirWaybillConfiguration ToDomain(this EnterpriseAirWaybillConfigurationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IEnterpriseAirWaybillConfiguration>(dto.EnterpriseAirWaybillConfigurationId);
            domain.InjectFrom(dto);

            return domain;
        }

        public static EnterpriseAirWaybillConfigurationDto ToDto(this IEnterpriseAirWaybillConfiguration domain)
        {
            var dto = new EnterpriseAirWaybillConfigurationDto();
            dto.InjectFrom(domain);

            // Name-based copying cannot match Id to this differently named property, so it is set
            // explicitly.
            dto.EnterpriseAirWaybillConfigurationId = domain.Id;
            return dto;
        }
    }
}
