/*
 * Backs the import-air role screens, sitting between the MMC pages and the persisted role entity.
 * Requesting pages or user controls reloads the representation and agent badge lists.
 * GetAvailableAgentBadges depends on that reload having happened. Badge edits change both the
 * role's settings and the bound display list. SaveRole then gathers the role and its related
 * entities, including deleted badge rows, into one save. CancelChanges discards whatever is still
 * pending in the persistence manager.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.MmcFramework;
using CYRETIX.Sequoia.SecurityObjectModel;
using FensaFen.Persistence;
using FensaFen.Util;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
    [Serializable]
    class ImportAirRoleController : IRoleController
    {
        /// <summary>
        /// Every agent badge code, sorted ascending. It is filled only by SetUpEntityLists.
        /// </summary>
        private EntityList<Badge> m_AgentBadgeCodes;

        public ScopeNode ParentNode { get; set; }

        #region IRoleController Members

        public IRole RoleEntity { get; set; }

        public PersistenceManager PersMgr { get; set; }

        public EntityList<Representation> Representations { get; set; }

        public IEnumerable<Badge> AssignedBadges
        {
            get
            {
                // Null when the role entity is missing or is not an import-air role; callers that
                // enumerate must expect it.
                var role = RoleEntity as ImportAirRole;
                return role != null ? role.Settings.Badges : null;
            }
        }

        public Collection<MmcPropertyPage> GetPropertyPages()
        {
            var ppc = new Collection<MmcPropertyPage>();

            ppc.Add(new ImportAirRolePropertyPage(ParentNode, this));
			ppc.Add(new RolePrivilegesPropertyPage(ParentNode, this));

            // The lists are reloaded on each request, so the pages see fresh data every time they
            // are opened.
            SetUpEntityLists();
            
            return ppc;
        }

        public Collection<IPropertiesUserControl> GetUserControls()
        {
            var uc = new Collection<IPropertiesUserControl>();

			uc.Add(new ImportAirRoleUserControl(ParentNode, this));
			uc.Add(new RolePrivilegesPropertiesUserControl(ParentNode, this));

            SetUpEntityLists();

            return uc;
        }

        public IRole CreateNewEntity()
        {
            var roleHeaderNode = ParentNode as RoleHeaderNode;
            if (roleHeaderNode == null)
            {
                throw new InvalidOperationException(ConfigurationResources.InvalidParentNodePassedRoleHeaderNodeExpected);
            }

            // The new role is created with the manager and organisation of the organisation node
            // above the header node.
            RoleEntity = ImportAirRole.Create(roleHeaderNode.MainOrganisationNode.Manager, roleHeaderNode.MainOrganisationNode.OrganisationEntity);
            return RoleEntity;
        }

        public bool SaveRole()
        {
			var role = RoleEntity as ImportAirRole;
			if (role == null)
			{
				return false;
			}

			// The role and its settings are saved together with the entities collected by
			// AddEntities. The result is whatever SaveChangesEntityList reports.
			var entitiesToSave = new EntityList<Entity> {role, role.Settings};

            entitiesToSave.AddRange(AddEntities(role));

            return DatabaseCommands.SaveChangesEntityList(entitiesToSave, PersMgr);
        }

        private BindableList<Entity> AddEntities(ImportAirRole role)
        {
            var entitylist = new EntityList<Entity>();

            foreach (var accessrights in role.AccessRightses)
            {
                entitylist.Add(accessrights);
            }
            
            foreach (var badge in role.Settings.ImportAirRoleBadges)
            {
                entitylist.Add(badge);
            }

            // Removed badge links are no longer in the settings collection, so they are fetched
            // from the manager by their Deleted row state; leaving them out would keep removals
            // from being saved.
            var deletedBadges = PersMgr.GetEntities<ImportAirRoleBadge>(DataRowState.Deleted).ToArray();
            entitylist.AddRange(deletedBadges);

            return entitylist;
        }

        public void CancelChanges()
        {
            // Rolls back every pending change tracked by the persistence manager, not only changes
            // made through this controller.
            PersMgr.RejectChanges();
        }

        public List<ImportAirRoleBadgeDisplay> GetAssignedBadgesForDisplay()
        {
            var badgeDisplayList = new List<ImportAirRoleBadgeDisplay>();

            foreach (var badge in AssignedBadges)
            {
                badgeDisplayList.Add(new ImportAirRoleBadgeDisplay(badge.BadgeID, badge.Role, badge.UnLocation.IataPortCode));
            }

            return badgeDisplayList;
        }

        public EntityList<Badge> GetAvailableAgentBadges()
        {
            var availableBadges = new EntityList<Badge>();
            // Returns null rather than an empty list when there is no import-air role.
            if (AssignedBadges == null)
            {
                return null;
            }

            var assignedBadgesCopy = new EntityList<Badge>(AssignedBadges);
            // Keeps agent codes not already assigned. With codes A, B and C, and B assigned, the
            // result is A and C, in the sorted order of m_AgentBadgeCodes.
            foreach (var agentBadge in m_AgentBadgeCodes)
            {
                if (!assignedBadgesCopy.Contains(agentBadge))
                {
                    availableBadges.Add(agentBadge);
                }
            }

            return availableBadges;
        }

        public void RemoveBadgeFromRole(Badge badgeToRemove, List<ImportAirRoleBadgeDisplay> roleBadgeDisplay, BindingSource bsAgentBadges)
        {
            var role = RoleEntity as ImportAirRole;
            if (role == null)
            {
                return;
            }
            // The entity is changed first; then the display item with the same BadgeID is removed
            // so the bound list matches the settings.
            role.Settings.RemoveBadge(badgeToRemove);
            var itemToRemove = roleBadgeDisplay.Find(agent => agent.BadgeID == badgeToRemove.BadgeID);
            bsAgentBadges.Remove(itemToRemove);
        }

        public void AddBadgeToRole(Badge badgeToAdd, BindingSource bsAgentBadges)
        {
            var role = RoleEntity as ImportAirRole;
            if (role == null)
            {
                return;
            }
            // Same order as removal: update the settings, then append a display item built the
            // same way the dialog builds its items.
            role.Settings.AddBadge(badgeToAdd);
            bsAgentBadges.Add(new ImportAirRoleBadgeDisplay(badgeToAdd.BadgeID, badgeToAdd.Role, badgeToAdd.UnLocation.IataPortCode));
        }

        #endregion

        private void SetUpEntityLists()
        {
            PopulateRepresentationList();
            PopulateAgentBadgeCodeList();
        }

        private void PopulateRepresentationList()
        {
            // Representations are read from the persistence manager and sorted ascending.
            Representations = PersMgr.GetEntities<Representation>();
            Representations.ApplySort(ListSortDirection.Ascending);
        }

        private void PopulateAgentBadgeCodeList()
        {
            m_AgentBadgeCodes = new EntityList<Badge>(DatabaseCommands.GetAgentBadgeEntityList(PersMgr));
            m_AgentBadgeCodes.ApplySort(ListSortDirection.Ascending);
        }

    }
}
