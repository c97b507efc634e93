/*
 * Converts airway bill routing between DTO and domain: the entity is created from
 * AirWaybillRoutingId and injected, and the DTO is injected and then keyed from domain.Id.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    public static class RoutingDtoMapper
    {
        public static IRouting ToDomain(this RoutingDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IRouting>(dto.AirWaybillRoutingId);
            domain.InjectFrom(dto);
            return domain;
        }

        public static RoutingDto ToDto(this IRouting domain)
        {
            var dto = new RoutingDto();
            dto.InjectFrom(domain);
            dto.AirWaybillRoutingId = domain.Id;
            return dto;
        }
    }
}
