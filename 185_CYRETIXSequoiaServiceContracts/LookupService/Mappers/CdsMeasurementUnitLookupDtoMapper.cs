/*
 * Maps measurement unit lookups between the service DTO and the domain entity in both directions,
 * with ValueInjecter copying the properties that match by name and type.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CdsMeasurementUnitLookupDtoMapper
    {
        public static ICdsMeasurementUnitLookup ToDomain(this CdsMeasurementUnitLookupDto dto,
                                                         IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider creates the entity with the DTO's Id, then the matching values are
            // injected onto it.
            var resultDomain = domainEntitiesProvider.CreateSequoiaEntity<ICdsMeasurementUnitLookup>(dto.Id);
            resultDomain.InjectFrom(dto);
            return resultDomain;
        }

        public static CdsMeasurementUnitLookupDto ToDto(this ICdsMeasurementUnitLookup domain)
        {
            var resultDto = new CdsMeasurementUnitLookupDto();
            resultDto.InjectFrom(domain);
            // Set after InjectFrom, so it wins over anything the injection wrote and fixes the
            // DTO's Id to domain.Id.
            resultDto.Id = domain.Id;
            return resultDto;
        }
    }
}
