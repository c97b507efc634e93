/*
 * Maps job costing exchange rate lookups between dto and domain entity by copying matching-named
 * properties with ValueInjecter. The domain side is created through the provider with the dto's
 * Id.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class JobCostingExhangeRateLookupDtoMapper
    {
        public static IJobCostingExchangeRateLookup ToDomain(this JobCostingExchangeRateLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var jobCostingExchangeRateLookup = domainEntitiesProvider.CreateSequoiaEntity<IJobCostingExchangeRateLookup>(dto.Id);
            // Runs after creation so the dto's values overwrite any matching defaults on the new
            // entity.
            jobCostingExchangeRateLookup.InjectFrom(dto);

            return jobCostingExchangeRateLookup;
        }

        public static JobCostingExchangeRateLookupDto ToDto(this IJobCostingExchangeRateLookup domain)
        {
            var dto = new JobCostingExchangeRateLookupDto();
            // Id is not set separately afterwards, so the dto holds whatever the name-matched copy
            // transferred.
            dto.InjectFrom(domain);
            return dto;
        }
    }
}
