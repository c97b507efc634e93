/*
 * Defines the public contract for a role: a get-only identifier, its type, name, description,
 * audit fields and owning organisation, plus ReadOnlyEntityList views of its access rights,
 * memberships and users. Users are added or removed through AddUserToRole, RemoveUserFromRole and
 * RemoveAllUsersFromRole, and RowState reports the System.Data row state.
 */
using System;
using System.ComponentModel;
using CYRETIX.Sequoia.SecurityObjectModel.Validation;
using FensaFen.Persistence;
namespace CYRETIX.Sequoia.SecurityObjectModel
{
    public interface IRole
    {
        Guid RoleID { get; }
        RoleType RoleType { get; set; }
        string RoleName { get; set; }
        string Description { get; set; }
        string ModifiedBy { get; set; }
        string CreatedBy { get; set; }
        DateTime CreatedOn { get; set; }
        DateTime ModifiedOn { get; set; }
        Organisation Organisation { get; set; }
        ReadOnlyEntityList<AccessRights> AccessRightses { get; }
        PersistenceManager PersistenceManager { get; }
        System.Data.DataRowState RowState { get; }
        ReadOnlyEntityList<RoleMembership> RoleMemberships { get; }
        ReadOnlyEntityList<User> Users { get; }

        void AddUserToRole(User userEntity);
        void RemoveUserFromRole(User userEntity);
        void RemoveAllUsersFromRole();
        object Clone();
    }
}
