/*
 * Maps job-costing control configuration between the DTO and the domain entity using only
 * name-based property injection. The one hand-written step carries the key, which is Id on the
 * entity and JobCostingControlConfigurationId on the DTO.
 */
namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using Dto;
    using Omu.ValueInjecter;

    public static class JobCostingControlConfigurationMappers
    {
        public static IJobCostingControlConfiguration ToDomain(this JobCostingControlConfigurationDto dto,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The key is passed to the provider when the entity is created, rather than injected
            // afterwards.
            var control =
                domainEntitiesProvider.CreateSequoiaEntity<IJobCostingControlConfiguration>(dto.JobCostingControlConfigurationId);
            control.InjectFrom(dto);

            return control;
        }

        public static JobCostingControlConfigurationDto ToDto(this IJobCostingControlConfiguration domaain)
        {
            var dto = new JobCostingControlConfigurationDto();
            dto.InjectFrom(domaain);

            dto.JobCostingControlConfigurationId = domaain.Id;

            return dto;
        }
    }
}
