/*
 * Converts job costing charge code lookups between dto and domain entity with ValueInjecter's
 * name-matched property copy. The provider creates the entity seeded with the dto's Id before the
 * copy runs.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class JobCostingChargeCodeLookupMapper
    {
        public static IJobCostingChargeCodeLookup ToDomain(this JobCostingChargeCodeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var jobCostingChargeCodeLookup = domainEntitiesProvider.CreateSequoiaEntity<IJobCostingChargeCodeLookup>(dto.Id);
            // A property reaches the entity only if the dto has one with the same name and type.
            jobCostingChargeCodeLookup.InjectFrom(dto);

            return jobCostingChargeCodeLookup;
        }

        public static JobCostingChargeCodeLookupDto ToDto(this IJobCostingChargeCodeLookup domain)
        {
            var dto = new JobCostingChargeCodeLookupDto();
            // No explicit Id assignment follows, so the dto's Id comes only from this copy.
            dto.InjectFrom(domain);
            return dto;
        }
    }
}
