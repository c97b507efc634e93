using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class DanPrefixLookupDtoMapper
    {
        public static IDanPrefixLookup ToDomain(this DanPrefixLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            IDanPrefixLookup domain = domainEntitiesProvider.CreateSequoiaEntity<IDanPrefixLookup>(dto.Id);

            domain.InjectFrom(dto);

            return domain;
        }
        public static DanPrefixLookupDto ToDto(this IDanPrefixLookup domain)
        {
            DanPrefixLookupDto dto = new DanPrefixLookupDto();

            dto.InjectFrom(domain);

            // Assigned last, so injection cannot leave the DTO with a different Id.
            dto.Id = domain.Id;

            return dto;
        }
    }
}
