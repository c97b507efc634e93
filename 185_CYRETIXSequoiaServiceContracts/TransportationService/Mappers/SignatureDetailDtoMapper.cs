/*
 * Maps signature details both ways; the provider creates the entity using AirWaybillSignatureId,
 * and ToDto injects matching properties and then sets that key from Id.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    public static class SignatureDetailDtoMapper
    {
        public static ISignatureDetail ToDomain(this SignatureDetailDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ISignatureDetail>(dto.AirWaybillSignatureId);
            domain.InjectFrom(dto);
            return domain;
        }

        public static SignatureDetailDto ToDto(this ISignatureDetail domain)
        {
            var dto = new SignatureDetailDto();
            dto.InjectFrom(domain);
            dto.AirWaybillSignatureId = domain.Id;
            return dto;
        }
    }
}
