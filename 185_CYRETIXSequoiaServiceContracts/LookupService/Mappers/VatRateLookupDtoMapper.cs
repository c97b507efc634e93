using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class VatRateLookupDtoMapper
    {
        public static IVatRateLookup ToDomain(this VatRateLookupDto vatRateLookupDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var sequoiaEntity = domainEntitiesProvider.CreateSequoiaEntity<IVatRateLookup>(vatRateLookupDto.Id);

            sequoiaEntity.InjectFrom(vatRateLookupDto);

            return sequoiaEntity;
        }

        public static VatRateLookupDto ToDto(this IVatRateLookup domain)
        {
            var dto = new VatRateLookupDto();

            dto.InjectFrom(domain);
            // Runs after the copy, so any Id the copy set is replaced by the domain Id.
            dto.Id = domain.Id;

            return dto;
        }
    }
}
