/*
 * Two-way mapping for the accounting system attached to job costing configuration. Values move
 * with ValueInjecter, and the identifier is copied explicitly between the DTO's AccountingSystemId
 * and the entity's Id.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Mappers
{
    public static class JobCostingAccountingSystemDtoMapper
    {
        public static JobCostingAccountingSystemDto ToDto(this IJobCostingAccountingSystem domain)
        {
            var dto = new JobCostingAccountingSystemDto();
            dto.InjectFrom(domain);
            dto.AccountingSystemId = domain.Id;
            return dto;
        }

        public static IJobCostingAccountingSystem ToDomain(this JobCostingAccountingSystemDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The factory takes AccountingSystemId, so the resulting entity keeps the DTO's
            // identifier.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IJobCostingAccountingSystem>(dto.AccountingSystemId);
            domain.InjectFrom(dto);
            return domain;
        }
    }
}
