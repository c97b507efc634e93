/*
 * Plain data holder for a role's type key, name and print client name.
 */
namespace CYRETIX.Sequoia.DataProviders.UserInformation.PetaPoco
{
    public class RoleInfoPoco
    {
        public string RoleTypeKey { get; set; }

        public string RoleName { get; set; }

        public string PrintClientName { get; set; }
    }
}
