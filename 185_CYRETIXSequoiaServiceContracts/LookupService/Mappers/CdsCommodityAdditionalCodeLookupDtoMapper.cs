using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CdsCommodityAdditionalCodeLookupDtoMapper
    {
        public static ICdsCommodityAdditionalCodeLookup ToDomain(this CdsCommodityAdditionalCodeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsCommodityAdditionalCodeLookup>(dto.Id);
            domain.InjectFrom(dto);

            return domain;
        }

        public static CdsCommodityAdditionalCodeLookupDto ToDto(this ICdsCommodityAdditionalCodeLookup domain)
        {
            var dto = new CdsCommodityAdditionalCodeLookupDto();
            // No assignment follows, so the DTO's Id and every other value come only from what
            // injection can match by name and type.
            dto.InjectFrom(domain);

            return dto;
        }
    }
}
