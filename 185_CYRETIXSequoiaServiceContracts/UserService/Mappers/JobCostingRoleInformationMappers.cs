/*
 * Converts job costing role information between its DTO and IJobCostingRoleInformation, copying
 * properties with the same name using ValueInjecter and mapping JobCostingRoleId to and from the
 * entity Id.
 */
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.UserService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.UserService.Mappers
{
    public static class JobCostingRoleInformationMappers
    {
        public static IJobCostingRoleInformation ToDomain(this JobCostingRoleInformationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The id goes to the provider instead of through injection because the DTO has no Id
            // property, only JobCostingRoleId; RoleId is an ordinary field left to injection.
            IJobCostingRoleInformation lJobCostingRole = domainEntitiesProvider.CreateSequoiaEntity<IJobCostingRoleInformation>(dto.JobCostingRoleId);
            lJobCostingRole.InjectFrom(dto);
            return lJobCostingRole;
        }

        public static JobCostingRoleInformationDto ToDto(this IJobCostingRoleInformation domain)
        {
            var lDto = new JobCostingRoleInformationDto();
            lDto.InjectFrom(domain);
            lDto.JobCostingRoleId = domain.Id;
            return lDto;
        }
    }
}
