/*
 * Converts a single rating detail line between DTO and domain. The provider creates the entity
 * with RatingDetailLineId and properties are injected; outbound, a new DTO is injected and then
 * keyed from Id.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    public static class RatingDetailLineDtoMapper
    {
        public static IRatingDetailLine ToDomain(this RatingDetailLineDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IRatingDetailLine>(dto.RatingDetailLineId);
            domain.InjectFrom(dto);
            return domain;
        }

        public static RatingDetailLineDto ToDto(this IRatingDetailLine domain)
        {
            var dto = new RatingDetailLineDto();
            dto.InjectFrom(domain);
            dto.RatingDetailLineId = domain.Id;
            return dto;
        }
    }
}
