/*
 * Converts driver details between DTO and domain entity. Inbound, the provider creates the entity
 * from DriverDetailId and matching properties are injected; outbound, properties are injected into
 * a new DTO.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    public static class DriverDetailDtoMapper
    {
        public static IDriverDetail ToDomain(this DriverDetailDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IDriverDetail>(dto.DriverDetailId);
            domain.InjectFrom(dto);
            return domain;
        }

        public static DriverDetailDto ToDto(this IDriverDetail domain)
        {
            var dto = new DriverDetailDto();
            dto.InjectFrom(domain);
            // The key is copied from Id by hand after injection, since the names differ.
            dto.DriverDetailId = domain.Id;
            return dto;
        }
    }
}
