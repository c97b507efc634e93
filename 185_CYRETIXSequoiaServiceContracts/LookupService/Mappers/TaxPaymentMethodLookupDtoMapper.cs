using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class TaxPaymentMethodLookupDtoMapper
    {
        public static ITaxPaymentMethodLookup ToDomain(this TaxPaymentMethodLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            ITaxPaymentMethodLookup domain = domainEntitiesProvider.CreateSequoiaEntity<ITaxPaymentMethodLookup>(dto.Id);

            domain.InjectFrom(dto);

            return domain;
        }
        public static TaxPaymentMethodLookupDto ToDto(this ITaxPaymentMethodLookup domain)
        {
            TaxPaymentMethodLookupDto dto = new TaxPaymentMethodLookupDto();

            dto.InjectFrom(domain);

            // Assigned after InjectFrom so the entity's Id is what the DTO carries.
            dto.Id = domain.Id;

            return dto;
        }
    }
}
