/*
 * Defines a role entity with its type, name, description, print client name, and audit fields
 * recording who created and modified it and when. Access rights and memberships are exposed as
 * read-only FensaFen entity lists, alongside a PersistenceManager.
 */
using System;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public interface IRole : ICyretixBusinessObject, ICommonEntity
    {
        RoleType RoleType { get; set; }
        String RoleName { get; set; }
        String Description { get; set; }
        String ModifiedBy { get; set; }
        String CreatedBy { get; set; }
        String PrintClientName { get; set; }
        DateTime CreatedOn { get; set; }
        DateTime ModifiedOn { get; set; }

        ReadOnlyEntityList<AccessRight> AccessRights { get; }
        PersistenceManager PersistenceManager { get; }
        ReadOnlyEntityList<RoleMembership> RoleMemberships { get; }
    }
}
