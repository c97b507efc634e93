/*
 * Provides the property pages and user controls for an NctsControlRole, and creates, saves or
 * discards that role. Each page and control gets this controller, so all of them share RoleEntity
 * and PersMgr. CreateNewEntity needs a RoleHeaderNode as ParentNode. SaveRole collects the role,
 * its settings, its profiles (including deleted ones) and its access rights into one list. It then
 * passes that list to DatabaseCommands.SaveChangesEntityList.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.MmcFramework;
using FensaFen.Persistence;
using FensaFen.Util;
using CYRETIX.Sequoia.SecurityObjectModel;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
    [Serializable]
    class NctsControlRoleController : IRoleController
    {
        #region IRoleController Members

        public ScopeNode ParentNode { get; set; }
        public IRole RoleEntity { get; set; }
        public PersistenceManager PersMgr { get; set; }

        public Collection<MmcPropertyPage> GetPropertyPages()
        {
            Collection<MmcPropertyPage> propertyPages = new Collection<MmcPropertyPage>
                {
                    new NctsControlRoleSettingsPage1PropertyPage(ParentNode,this)
                    ,new RolePrivilegesPropertyPage(ParentNode,this)
                };

            return propertyPages;
        }

        public Collection<IPropertiesUserControl> GetUserControls()
        {
            Collection<IPropertiesUserControl> userControls = new Collection<IPropertiesUserControl>
                {
                    new NctsControlRoleUserControl(ParentNode,this)
                    ,new RolePrivilegesPropertiesUserControl(ParentNode,this)
                };

            return userControls;
        }

        public IRole CreateNewEntity() 
        {
            // A new role is built only when there is none or the current one is Unchanged. Any
            // other row state, such as pending edits, keeps the existing entity, so repeat calls
            // do not lose the user's work.
            if (RoleEntity == null || ((Entity)RoleEntity).RowState == DataRowState.Unchanged)
            {
                RoleHeaderNode headerNode = ParentNode as RoleHeaderNode;
                if (headerNode == null)
                {
                    throw new InvalidOperationException(ConfigurationResources.InvalidParentNodePassedRoleHeaderNodeExpected);
                }
                RoleEntity = NctsControlRole.Create(headerNode.MainOrganisationNode.Manager, headerNode.MainOrganisationNode.OrganisationEntity);
            }

            return RoleEntity;
        }

        public bool SaveRole()
        {
            NctsControlRole nctsRole = RoleEntity as NctsControlRole;
            if (nctsRole == null)
            {
                // A missing role, or one of another type, returns false and saves nothing.
                return false;
            }
            
            EntityList<Entity> entitiesToSave = new EntityList<Entity> { nctsRole, nctsRole.Settings };
            AddRelatedEntitiesToSave(nctsRole, entitiesToSave);

            foreach (AccessRights access in nctsRole.AccessRightses)
            {
                entitiesToSave.Add(access);
            }

            return DatabaseCommands.SaveChangesEntityList(entitiesToSave, PersMgr);
        }

        private void AddRelatedEntitiesToSave(NctsControlRole role, EntityList<Entity> entitiesToSave)
        {
            foreach (NctsRoleProfile profile in role.NctsRoleProfiles)
            {
                entitiesToSave.Add(profile);
            }

            // Deleted profiles are looked up by row state in the role's persistence manager. This
            // picks up every deleted NctsRoleProfile that manager holds, not only this role's, so
            // their deletions are saved too.
            NctsRoleProfile[] roleProfilesDeleted = role.PersistenceManager.GetEntities<NctsRoleProfile>(DataRowState.Deleted).ToArray();

            entitiesToSave.AddRange(roleProfilesDeleted);

        }

        public void CancelChanges()
        {
            // Undoes the pending changes held by PersMgr. The property pages call this when they
            // are cancelled.
            PersMgr.RejectChanges();
        }

        #endregion
    }
}
