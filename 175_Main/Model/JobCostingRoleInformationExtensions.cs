/*
 * Converts a job costing role data record into its domain entity. The entity is created through
 * the entity provider, keyed by RoleId, and ValueInjecter then copies across every property whose
 * name matches.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.UserService.Model
{
    internal static class JobCostingRoleInformationExtensions
    {
        internal static IJobCostingRoleInformation ToDomain(
            this IJobCostingRoleInformationData roleInformationData,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            var jobCostingRole = domainEntitiesProvider.CreateSequoiaEntity<IJobCostingRoleInformation>(roleInformationData.RoleId);
            jobCostingRole.InjectFrom(roleInformationData);

            return jobCostingRole;
        }
    }
}
