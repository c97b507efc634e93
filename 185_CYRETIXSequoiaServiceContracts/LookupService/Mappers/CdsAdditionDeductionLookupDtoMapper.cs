using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CdsAdditionDeductionLookupDtoMapper
    {
        public static ICdsAdditionDeductionLookup ToDomain(this CdsAdditionDeductionLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider receives the id first; injection then copies the properties whose names
            // and types match.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsAdditionDeductionLookup>(dto.Id);
            domain.InjectFrom(dto);

            return domain;
        }

        public static CdsAdditionDeductionLookupDto ToDto(this ICdsAdditionDeductionLookup domain)
        {
            var dto = new CdsAdditionDeductionLookupDto();
            dto.InjectFrom(domain);

            dto.Id = domain.Id;

            return dto;
        }
    }
}
