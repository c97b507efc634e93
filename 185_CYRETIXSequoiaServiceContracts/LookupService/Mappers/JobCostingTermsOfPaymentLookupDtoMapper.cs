/*
 * Maps terms of payment lookups between dto and domain entity with ValueInjecter's copy, which
 * matches on name and type. The entity is created through the provider keyed on the dto's Id.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class JobCostingTermsOfPaymentLookupDtoMapper
    {
        public static IJobCostingTermsOfPaymentLookup ToDomain(this JobCostingTermsOfPaymentLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var jobCostingTermsOfPaymentLookup = domainEntitiesProvider.CreateSequoiaEntity<IJobCostingTermsOfPaymentLookup>(dto.Id);
            // A null dto would already have thrown when its Id was read above.
            jobCostingTermsOfPaymentLookup.InjectFrom(dto);

            return jobCostingTermsOfPaymentLookup;
        }

        public static JobCostingTermsOfPaymentLookupDto ToDto(this IJobCostingTermsOfPaymentLookup domain)
        {
            var dto = new JobCostingTermsOfPaymentLookupDto();
            dto.InjectFrom(domain);
            // Assigned after the copy so the dto carries domain.Id even if the injection did not
            // map it.
            dto.Id = domain.Id;
            return dto;
        }
    }
}
