using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    public static class DeliveryNoteConfigurationDtoMapper
    {
        public static IDeliveryNoteConfiguration ToDomain(this DeliveryNoteConfigurationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IDeliveryNoteConfiguration>(dto.DeliveryNoteConfigurationId);
            domain.InjectFrom(dto);
            return domain;
        }

        public static DeliveryNoteConfigurationDto ToDto(this IDeliveryNoteConfiguration domain)
        {
            var dto = new DeliveryNoteConfigurationDto();
            dto.InjectFrom(domain);
            // InjectFrom pairs properties by name, so domain.Id is assigned here explicitly to
            // make the DTO id always match it.
            dto.DeliveryNoteConfigurationId = domain.Id;
            return dto;
        }
    }
}
