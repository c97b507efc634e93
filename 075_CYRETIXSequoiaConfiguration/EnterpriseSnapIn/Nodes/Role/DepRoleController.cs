using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using FensaFen.Persistence;
using FensaFen.Util;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.SecurityObjectModel;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
    using CYRETIX.Sequoia.MmcFramework;

    /// <summary>
    /// Handles the interactivity with the RoleNode UI and DepRole.
    /// </summary>
    internal class DepRoleController : IRoleController
    {
        private EntityList<Badge> m_DepBadgeCodes;

        /// <summary>
        /// Gets or sets the parent scope node that this node is linked to.
        /// </summary>
        public ScopeNode ParentNode { get; set; }

        /// <summary>
        /// Gets or sets the backing bo entity
        /// </summary>
        public IRole RoleEntity { get; set; }

        /// <summary>
        /// The persistence manager.
        /// </summary>
        public PersistenceManager PersMgr { get; set; }

        /// <summary>
        /// Gets the Assigned Agent Badge Codes.
        /// </summary>
        public IEnumerable<Badge> AssignedBadges
        {
            // use property to force conversion as needed
            get { return (DepRole != null) ? DepRole.Settings.Badges : null; }
        }

        /// <summary>
        /// Gets the DepRole BO entity. Casts base property as appropriate.
        /// </summary>
        public DepRole DepRole
        {
            get { return RoleEntity as DepRole; }
        }

        /// <summary>
        /// Populates the collection of MMC property pages associated with the RoleHeaderNode for a DEP Role.
        /// </summary>
        /// <returns>
        /// The collection of MMC property pages associated with the RoleHeaderNode for a DEP Role.
        /// </returns>
        public Collection<MmcPropertyPage> GetPropertyPages()
        {
            var propertyPageCollection = new Collection<MmcPropertyPage>();
            propertyPageCollection.Add(new DepRolePropertyPage(ParentNode, this));
            propertyPageCollection.Add(new RolePrivilegesPropertyPage(ParentNode, this));
            SetUpEntityLists();
            return propertyPageCollection;
        }

        /// <summary>
        /// Populates the collection of user controls associated with the RoleHeaderNode for a DEP Role.
        /// </summary>
        /// <returns>
        /// The collection of user controls associated with the RoleHeaderNode for a DEP Role.
        /// </returns>
        public Collection<IPropertiesUserControl> GetUserControls()
        {
            var controls = new Collection<IPropertiesUserControl>();
            controls.Add(new DepRolePropertiesUserControl(ParentNode, this));
            controls.Add(new RolePrivilegesPropertiesUserControl(ParentNode, this));
            SetUpEntityLists();
            return controls;
        }

        private void SetUpEntityLists()
        {
            PopulateBadgeCodeList();
        }

        private void PopulateBadgeCodeList()
        {
            m_DepBadgeCodes = new EntityList<Badge>(DatabaseCommands.GetDepBadgeEntityList(PersMgr));
            m_DepBadgeCodes.ApplySort(ListSortDirection.Ascending);
        }

        /// <summary>
        /// Creates a new RoleEntity
        /// </summary>
        /// <returns>The new role entity.</returns>
        public IRole CreateNewEntity()
        {
            if (RoleEntity == null || RoleEntity.RowState == System.Data.DataRowState.Unchanged)
            {
                var parentNode = ParentNode as RoleHeaderNode;
                if (parentNode == null)
                {
                    throw new InvalidOperationException(ConfigurationResources.InvalidScopeNode);
                }

                this.RoleEntity = DepRole.Create(parentNode.MainOrganisationNode.Manager, parentNode.MainOrganisationNode.OrganisationEntity);
            }

            return this.RoleEntity;
        }

        /// <summary>
        /// Saves the Role Entity.
        /// </summary>
        /// <returns>True if the save completed successfully.</returns>
        public bool SaveRole()
        {
            if (DepRole == null)
            {
                return false;
            }

            var entListToSave = new EntityList<Entity>();

            entListToSave.Add(DepRole);
            entListToSave.Add(DepRole.Settings);

            entListToSave.AddRange(AddEntities());
            return DatabaseCommands.SaveChangesEntityList(entListToSave, PersMgr);
        }

        private IEnumerable<Entity> AddEntities()
        {
            var entityList = new EntityList<Entity>();

            foreach (AccessRights currentAccessRights in DepRole.AccessRightses)
            {
                entityList.Add(currentAccessRights);
            }

            foreach (DepRoleBadge currentDepRoleBadges in DepRole.Settings.DepRoleBadges)
            {
                entityList.Add(currentDepRoleBadges);
            }

            var depRoleBadgesInDbForDeletion = PersMgr.GetEntities<DepRoleBadge>(System.Data.DataRowState.Deleted).ToArray();
            entityList.AddRange(depRoleBadgesInDbForDeletion);

            return entityList;
        }

        /// <summary>
        /// Cancels the changes.
        /// </summary>
        public void CancelChanges()
        {
            this.PersMgr.RejectChanges();
        }

        /// <summary>
        /// Gets a list of properties that are associated with error properties that are specific to a DEP Role.
        /// </summary>
        /// <returns>
        /// The list of error properties that are specific to a DEP Role.
        /// </returns>
        public Collection<string> GetErrorListForDepRolePropertyUserControl()
        {
            var returnList = new Collection<string>();
            var depRole = this.RoleEntity as DepRole;

            if (depRole == null)
            {
                throw new InvalidOperationException(ConfigurationResources.RoleIsNotOfTheCorrectType);
            }

            if (string.IsNullOrEmpty(depRole.RoleName))
            {
                returnList.Add(ConfigurationResources.RoleName);
            }

            return returnList;
        }

        /// <summary>
        /// Gets the available DEP badges.
        /// </summary>
        /// <returns>The DEP Badge codes.</returns>
        public EntityList<Badge> GetAvailableDepBadges()
        {
            if (this.AssignedBadges == null)
            {
                return null;
            }

            return ReturnAvailableDepBadges();
        }

        /// <summary>
        /// Adds the badge to the role.
        /// </summary>
        /// <param name="badgeToAdd">The badge to add.</param>
        public void AddBadgeToRole(Badge badgeToAdd)
        {
            this.DepRole.Settings.AddBadge(badgeToAdd);
        }

        /// <summary>
        /// Removes the badge from the role.
        /// </summary>
        /// <param name="badgeToRemove">The badge to remove.</param>
        public void RemoveBadgeFromRole(Badge badgeToRemove)
        {
            this.DepRole.Settings.RemoveBadge(badgeToRemove);
        }

        private EntityList<Badge> ReturnAvailableDepBadges()
        {
            var availableDepBadges = new EntityList<Badge>();
            var currentBadges = new EntityList<Badge>(this.AssignedBadges);

            foreach (Badge currentBadge in m_DepBadgeCodes)
            {
                if (!currentBadges.Contains(currentBadge))
                {
                    availableDepBadges.Add(currentBadge);
                }
            }

            return availableDepBadges;
        }
    }
}
