/*
 * Converts an other charge between DTO and domain entity: the provider creates the entity keyed by
 * OtherChargeId before properties are injected, and the reverse injects into a new DTO and then
 * copies Id into OtherChargeId.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    public static class OtherChargeDtoMapper
    {
        public static IOtherCharge ToDomain(this OtherChargeDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IOtherCharge>(dto.OtherChargeId);
            domain.InjectFrom(dto);
            return domain;
        }

        public static OtherChargeDto ToDto(this IOtherCharge domain)
        {
            var dto = new OtherChargeDto();
            dto.InjectFrom(domain);
            dto.OtherChargeId = domain.Id;
            return dto;
        }
    }
}
