/*
 * Moves special handling data between DTO and domain. Inbound, the provider creates the entity
 * keyed by AirWaybillSpecialHandlingId before injection; outbound, the id is written after
 * injecting.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    public static class SpecialHandlingDtoMapper
    {
        public static ISpecialHandling ToDomain(this SpecialHandlingDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ISpecialHandling>(dto.AirWaybillSpecialHandlingId);
            domain.InjectFrom(dto);
            return domain;
        }

        public static SpecialHandlingDto ToDto(this ISpecialHandling domain)
        {
            var dto = new SpecialHandlingDto();
            dto.InjectFrom(domain);
            dto.AirWaybillSpecialHandlingId = domain.Id;
            return dto;
        }
    }
}
