/*
 * Supplies the details and privileges pages and user controls for a CFSP control role, and
 * creates, saves or discards that role's entity. Each page and control is given this controller,
 * so they all share its RoleEntity and PersMgr. CreateNewEntity needs ParentNode to be a
 * RoleHeaderNode, and SaveRole only saves when RoleEntity is a CfspControlRole.
 */
using System;
using System.Collections.ObjectModel;

using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.MmcFramework;
using CYRETIX.Sequoia.SecurityObjectModel;

using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
    [Serializable]
    internal class CfspRoleController : IRoleController
    {
        public ScopeNode ParentNode { get; set; }

        public IRole RoleEntity { get; set; }

        public PersistenceManager PersMgr { get; set; }

        public Collection<MmcPropertyPage> GetPropertyPages()
        {
            return new Collection<MmcPropertyPage>
            {
                new CfspRolePropertyPage(ParentNode, this),
                new RolePrivilegesPropertyPage(ParentNode, this)
            };
        }

        public Collection<IPropertiesUserControl> GetUserControls()
        {
            return new Collection<IPropertiesUserControl>
            {
                new CfspRolePropertiesUserControl(ParentNode, this),
                new RolePrivilegesPropertiesUserControl(ParentNode, this)
            };
        }

        public IRole CreateNewEntity()
        {
            // A new role is created only when RoleEntity is null or Unchanged. An entity in any
            // other row state, such as a newly added role that has not been saved, is returned as
            // it is, so repeated calls reuse it.
            if (RoleEntity == null || RoleEntity.RowState == System.Data.DataRowState.Unchanged)
            {
                RoleHeaderNode roleHeaderNode = ParentNode as RoleHeaderNode;
                if (roleHeaderNode == null)
                    throw new InvalidOperationException(ConfigurationResources.InvalidScopeNode);

                // The role is created through the organisation node's Manager for its
                // OrganisationEntity.
                RoleEntity = CfspControlRole.Create(roleHeaderNode.MainOrganisationNode.Manager, roleHeaderNode.MainOrganisationNode.OrganisationEntity);
            }

            return RoleEntity;
        }

        public bool SaveRole()
        {
            var cfspRole = RoleEntity as CfspControlRole;

            if(cfspRole == null)
                return false;

            // The role, its Settings and each of its AccessRights rows go into one list, so a
            // single SaveChangesEntityList call with PersMgr handles them together.
            EntityList<Entity> entityList = new EntityList<Entity>();
            entityList.Add(cfspRole);
            entityList.Add(cfspRole.Settings);

            foreach (AccessRights accessRights in cfspRole.AccessRightses)
            {
                entityList.Add(accessRights);
            }

            return DatabaseCommands.SaveChangesEntityList(entityList, PersMgr);
        }

        public void CancelChanges()
        {
            // Relies on PersMgr having been set before the page is cancelled.
            PersMgr.RejectChanges();
        }
    }
}
