/*
 * Supplies the property pages and user controls that edit a CRM role, and holds the role entity
 * they all share. Each page and control is built with this controller and calls back into it.
 * CreateNewEntity supplies a fresh role when none is held or the held one is unchanged. SaveRole
 * saves the role, its settings and its access rights in one call through PersMgr, and
 * CancelChanges rolls back through the same PersMgr. ParentNode and PersMgr must be set before
 * these calls.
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
    internal class CrmRoleController : IRoleController
    {
        #region Interface properties
        /// <summary>
        /// Node the pages and controls attach to; CreateNewEntity needs it to be a RoleHeaderNode
        /// whenever it has to build a new role.
        /// </summary>
        public ScopeNode ParentNode { get; set; }
        /// <summary>
        /// Role being edited by every page and control built here; CreateNewEntity may replace it.
        /// </summary>
        public IRole RoleEntity { get; set; }
        public PersistenceManager PersMgr { get; set; }

        #endregion

        #region Interface Methods


        /// <summary>
        /// Details page first, then privileges; both get this controller, so they edit the same
        /// RoleEntity.
        /// </summary>
        public Collection<MmcPropertyPage> GetPropertyPages()
        {
            return new Collection<MmcPropertyPage>
                       {
                           new CrmRolePropertyPage(ParentNode, this),
                           new RolePrivilegesPropertyPage(ParentNode, this),
                       };
        }

        /// <summary>
        /// Same pairing and order as GetPropertyPages, built on ParentNode instead of a page.
        /// </summary>
        public Collection<IPropertiesUserControl> GetUserControls()
        {
            return new Collection<IPropertiesUserControl>
                       {
                           new CrmRolePropertiesUserControl(ParentNode, this),
                           new RolePrivilegesPropertiesUserControl(ParentNode, this)
                       };
        }

        public IRole CreateNewEntity()
        {
            // A role with pending edits (RowState Added or Modified) is kept, so calling this
            // again does not throw away typed changes; a missing or Unchanged role is replaced.
            if (RoleEntity == null || ((Entity)RoleEntity).RowState ==
                                      System.Data.DataRowState.Unchanged)
            {

                RoleHeaderNode roleHeaderNode = ParentNode as RoleHeaderNode;
                if (roleHeaderNode == null)
                {
                    throw new
                        InvalidOperationException(ConfigurationResources.InvalidScopeNode);
                }


                // The new role is created under the header node's organisation, using that
                // organisation's manager.
                RoleEntity = CrmRole.Create(roleHeaderNode.MainOrganisationNode.Manager,
                    roleHeaderNode.MainOrganisationNode.OrganisationEntity);

            }

            return RoleEntity;
        }

        public bool SaveRole()
        {
            var crmRole = RoleEntity as CrmRole;
            // A role that is not a CrmRole, including null, is reported as not saved and nothing
            // is written.
            if (crmRole == null)
            {
                return false;
            }

            // The role, its Settings entity and each access-right entity go into one list, so all
            // are saved in a single SaveChangesEntityList call.
            var entityCollection = new EntityList<Entity>();
            entityCollection.Add(crmRole);
            entityCollection.Add((Entity)crmRole.Settings);

            foreach (var item in crmRole.AccessRightses)
            {
                entityCollection.Add((Entity)item);
            }
            return DatabaseCommands.SaveChangesEntityList(entityCollection, PersMgr);

        }

        public void CancelChanges()
        {
            // Called from the property pages' OnCancel; rejection runs on PersMgr rather than on
            // RoleEntity alone.
            PersMgr.RejectChanges();
        }


        #endregion



    }
}
