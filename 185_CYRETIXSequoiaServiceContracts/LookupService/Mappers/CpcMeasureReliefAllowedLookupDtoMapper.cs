using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CpcMeasureReliefAllowedLookupDtoMapper
    {
        public static ICpcMeasureReliefAllowedLookup ToDomain(this CpcMeasureReliefAllowedLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            ICpcMeasureReliefAllowedLookup domain = domainEntitiesProvider.CreateSequoiaEntity<ICpcMeasureReliefAllowedLookup>(dto.Id);

            domain.InjectFrom(dto);

            return domain;
        }
        public static CpcMeasureReliefAllowedLookupDto ToDto(this ICpcMeasureReliefAllowedLookup domain)
        {
            CpcMeasureReliefAllowedLookupDto dto = new CpcMeasureReliefAllowedLookupDto();

            dto.InjectFrom(domain);

            // Set after injection so the DTO's Id always equals the entity's Id, whatever the
            // injection copied.
            dto.Id = domain.Id;

            return dto;
        }
    }
}
