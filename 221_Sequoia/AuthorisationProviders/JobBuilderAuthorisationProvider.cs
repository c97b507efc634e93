/*
 * Checks whether the current user may create the kind of job a builder produces. It maps the
 * builder's job type to a role type key, then searches the user's access rights for the create-job
 * privilege tied to that key.
 */
using System.Linq;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Composite.WinForms.Services;

namespace CYRETIX.Sequoia.Client.Job.AuthorisationProviders
{
    public class JobBuilderAuthorisationProvider : IJobBuilderAuthorisationProvider
    {
        private readonly IUserInfoService m_UserInfoService;

        public JobBuilderAuthorisationProvider(IUserInfoService userInfoService)
        {
            m_UserInfoService = userInfoService;
        }

        /// <summary>
        /// Road jobs reuse the ocean keys, so road import needs IO and road export needs EO. Any
        /// TypeOfJob not listed here is refused.
        /// </summary>
        public bool IsJobBuilderAuthorised(CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job.IJobBuilder jobBuilder)
        {
            if (jobBuilder.TypeOfJob == TypeOfJob.AirImport)
            {
                return CheckRolesForCreateJobAction("IA");
            }
            if (jobBuilder.TypeOfJob == TypeOfJob.OceanImport)
            {
                return CheckRolesForCreateJobAction("IO");
            }
            if (jobBuilder.TypeOfJob == TypeOfJob.AirExport)
            {
                return CheckRolesForCreateJobAction("EA");
            }
            if (jobBuilder.TypeOfJob == TypeOfJob.OceanExport)
            {
                return CheckRolesForCreateJobAction("EO");
            }
            if (jobBuilder.TypeOfJob == TypeOfJob.RoadImport)
            {
                return CheckRolesForCreateJobAction("IO");
            }
            if (jobBuilder.TypeOfJob == TypeOfJob.RoadExport)
            {
                return CheckRolesForCreateJobAction("EO");
            }
            return false;
        }

        /// <summary>
        /// True when at least one access right carries the create-job privilege key and also lists
        /// the given role type. For example, a single right with that privilege and role types {IA}
        /// allows air import but not ocean import. An empty set of rights gives false.
        /// </summary>
        private bool CheckRolesForCreateJobAction(string roleTypeKey)
        {
            return m_UserInfoService.UserAccessRights.Where(x => x.AssociatedRoleTypes.Any(
              y => y.RoleTypeKey == roleTypeKey)).Where(
              x => x.PrivilegeKey == "action://jobs/jobModule/createJob").Any();
        }
    }
}
