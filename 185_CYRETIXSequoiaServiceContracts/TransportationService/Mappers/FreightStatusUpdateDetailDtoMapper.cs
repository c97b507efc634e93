/*
 * Converts a single freight status update detail between DTO and domain form by copying matching
 * properties with ValueInjecter in each direction. Unlike the other mappers here, it passes no
 * identifier to the provider and writes none back, so only what InjectFrom copies carries over.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    public static class FreightStatusUpdateDetailDtoMapper
    {
        public static IFreightStatusUpdateDetail ToDomain(this FreightStatusUpdateDetailDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IFreightStatusUpdateDetail>();
            domain.InjectFrom(dto);

            return domain;
        }

        public static FreightStatusUpdateDetailDto ToDto(this IFreightStatusUpdateDetail domain)
        {
            var dto = new FreightStatusUpdateDetailDto();
            dto.InjectFrom(domain);

            return dto;
        }
    }
}
