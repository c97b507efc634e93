namespace CYRETIX.Sequoia.Common.Domain.Entities.User
{

    /// <summary>
    /// Contains identifying information about a user role.
    /// </summary>
    public interface IUserRoleInformation : ISequoiaEntity, IUniqueIdentifier
    {
        string RoleTypeKey { get; set; }
                
        string RoleName { get; set; }

        string PrintClientName { get; set; }  
    }
}
