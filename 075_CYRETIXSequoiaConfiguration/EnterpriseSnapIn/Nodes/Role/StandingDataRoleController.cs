/*
 * Does for a StandingDataRole what the CFSP controller does for its role. It builds the details
 * and privileges pages and user controls around this shared controller, and creates a role under a
 * RoleHeaderNode. It saves the role with its Settings and AccessRights rows through PersMgr, and
 * rejects pending changes on cancel. It also offers a name check that reads the entity rather than
 * a text box.
 */
using System.Collections.ObjectModel;

using CYRETIX.Sequoia.MmcFramework;
using CYRETIX.Sequoia.SecurityObjectModel;

using FensaFen.Persistence;

using CYRETIX.Sequoia.Common.Resources;
using System;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
    public class StandingDataRoleController : IRoleController
    {
        public ScopeNode ParentNode { get; set; }

        public IRole RoleEntity { get; set; }

        public PersistenceManager PersMgr { get; set; }

        public Collection<MmcPropertyPage> GetPropertyPages()
        {
            return new Collection<MmcPropertyPage>
            {
                new StandingDataRolePropertyPage(ParentNode, this),
                new RolePrivilegesPropertyPage(ParentNode, this)
            };
        }

        public Collection<IPropertiesUserControl> GetUserControls()
        {
            return new Collection<IPropertiesUserControl>
            {
                new StandingDataRolePropertiesUserControl(ParentNode, this),
                new RolePrivilegesPropertiesUserControl(ParentNode, this)
            };
        }

        public IRole CreateNewEntity()
        {
            // A new role is made only when none exists or the current one is Unchanged. Otherwise,
            // for example while an added role is still unsaved, the same entity is returned.
            if (RoleEntity == null || RoleEntity.RowState == System.Data.DataRowState.Unchanged)
            {
                RoleHeaderNode roleHeaderNode = ParentNode as RoleHeaderNode;
                if (roleHeaderNode == null)
                    throw new InvalidOperationException(ConfigurationResources.InvalidScopeNode);

                RoleEntity = StandingDataRole.Create(roleHeaderNode.MainOrganisationNode.Manager, roleHeaderNode.MainOrganisationNode.OrganisationEntity);
            }

            return RoleEntity;
        }

        public bool SaveRole()
        {
            var standingDataRole = RoleEntity as StandingDataRole;

            if(standingDataRole == null)
                return false;

            // The role, its Settings and every AccessRights row are collected so they are passed
            // to a single SaveChangesEntityList call. A non-StandingDataRole entity returns false
            // before this point.
            EntityList<Entity> entityList = new EntityList<Entity>();
            entityList.Add(standingDataRole);
            entityList.Add(standingDataRole.Settings);

            foreach (AccessRights accessRights in standingDataRole.AccessRightses)
            {
                entityList.Add(accessRights);
            }

            return DatabaseCommands.SaveChangesEntityList(entityList, PersMgr);
        }

        public void CancelChanges()
        {
            PersMgr.RejectChanges();
        }

        /// <summary>
        /// Throws instead of returning an empty list when RoleEntity is not a StandingDataRole. It
        /// therefore needs CreateNewEntity or RoleEntity to be set first. A null or empty RoleName
        /// gives the RoleName resource string as the only error.
        /// </summary>
        public Collection<string> GetErrorListForStandingDataRolePropertyUserControl()
        {
            Collection<string> errorList = new Collection<string>();

            StandingDataRole standingDataRole = RoleEntity as StandingDataRole;
            if (standingDataRole == null)
                throw new InvalidOperationException(ConfigurationResources.RoleIsNotOfTheCorrectType);

            if (String.IsNullOrEmpty(standingDataRole.RoleName))
                errorList.Add(ConfigurationResources.RoleName);

            return errorList;
        }
    }
}
