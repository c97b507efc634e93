using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.MmcFramework;
using CYRETIX.Sequoia.SecurityObjectModel;
using FensaFen.Persistence;
using FensaFen.Util;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
    /// <summary>
    /// Controller to deal with the communictiom between the pages and
    /// the data.
    /// </summary>
    [Serializable]
    class ImportOceanRoleController : IRoleController
    {
        #region Data Members
        EntityList<Badge> m_AgentBadgeCodes;

        #endregion
        #region Interface Implementation 

        /// <summary>
        /// The parent <see cref="ScopeNode"/> to pass on to the property page.
        /// </summary>
        public ScopeNode ParentNode
        {
            get;
            set;
        }

        /// <summary>
        /// The <see cref="IRole"/> entity. This will belong to the same persistence manage the
        /// controller has.
        /// </summary>
        public IRole RoleEntity
        {
            get;
            set;
        }


        /// <summary>
        /// The <see cref="PersistenceManager"/> - This will be used at the UI level.
        /// </summary>
        public PersistenceManager PersMgr
        {
            get;
            set;
        }

        /// <summary>
        /// The <see cref="Badge"/> items assigned to the role.
        /// </summary>
        public IEnumerable<Badge> AssignedBadges
        {
            get
            {
                if(ImportOceanRole != null) return ((ImportOceanRoleDataRow) ImportOceanRole).Settings.Badges;
                return null;
            }

        }
        #endregion

        #region Propeties

        /// <summary>
        /// Helper property
        /// </summary>
        public ImportOceanRole ImportOceanRole
        {
            get
            {
                return RoleEntity as ImportOceanRole;
            }
        }
        #endregion

        #region Interface Properties and Methods

        /// <summary>
        /// <see cref="MmcPropertyPage"/> and <see cref="IPropertiesUserControl"/> 
        /// are bound together. User controls hold to they names
        /// only. This forces the user control developer to said good names.
        /// </summary>
        /// <remarks>
        /// Make sure that the controller when passed is
        /// correctly initialized.
        /// </remarks>
        public System.Collections.ObjectModel.Collection<MmcPropertyPage> GetPropertyPages()
        {
            // Add the property pages.
            System.Collections.ObjectModel.Collection<MmcPropertyPage> propertyPageCollection = new System.Collections.ObjectModel.Collection<MmcPropertyPage>();
            propertyPageCollection.Add(new ImportOceanRolePropertyPage(ParentNode, this));
            propertyPageCollection.Add(new RolePrivilegesPropertyPage(ParentNode, this));

            SetupBadgeEntityList();

            return propertyPageCollection;
        }

        /// <summary>
        /// Returns all the <see cref="IPropertiesUserControl"/> instances the <see cref="IRoleController"/>
        /// instance knows about. This will be those user control instances that are used in conjunction
        /// with miltipe <see cref="Property"/> instances.
        /// </summary>
        /// <returns>All the user controls that apply to this node.</returns>
        /// <remarks>
        /// Wizards can use multiple user controls. User contorls can be shared across property pages.
        /// </remarks>
        public System.Collections.ObjectModel.Collection<IPropertiesUserControl> GetUserControls()
        {
            // Add the user controls.
            System.Collections.ObjectModel.Collection<IPropertiesUserControl> userControlCollection = new System.Collections.ObjectModel.Collection<IPropertiesUserControl>();
            userControlCollection.Add(new ImportOceanRoleUserControl(ParentNode, this));
            userControlCollection.Add(new RolePrivilegesPropertiesUserControl(ParentNode, this));

            SetupBadgeEntityList();

            return userControlCollection;
        }

        /// <summary>
        /// It is the users responsibility to understand how to create an
        /// entity. The <see cref="IRoleController"/> user will have some understanding
        /// of the relationship of the managers, so to save against the database against
        /// a particular connection string.
        /// </summary>
        public IRole CreateNewEntity()
        {
            if (RoleEntity == null || RoleEntity.RowState == System.Data.DataRowState.Unchanged)
            {
                RoleHeaderNode headerNode = ParentNode as RoleHeaderNode ;
                if (headerNode == null) throw new InvalidOperationException(Common.Resources.ConfigurationResources.InvalidParentNodePassedRoleHeaderNodeExpected);

                RoleEntity =  ImportOceanRole.Create(headerNode.MainOrganisationNode.Manager, headerNode.MainOrganisationNode.OrganisationEntity);
            }
            return RoleEntity;
        }

        /// <summary>
        /// Cancel any changes that have happen to the current entity.
        /// </summary>
        public void CancelChanges()
        {
            PersMgr.RejectChanges();
        }

        /// <summary>
        /// Save the current role and its children to the database.
        /// </summary>
        /// <returns>True on success.</returns>
        public bool SaveRole()
        {
            if (ImportOceanRole == null) return false;

            ///
            /// Make a list of the items changed, and added to the role so far.
            ///
            EntityList<Entity> changedEntityList = new EntityList<Entity>();
            changedEntityList.Add(ImportOceanRole);
            changedEntityList.Add(ImportOceanRole.Settings as ImportOceanRoleSettingDataRow);
            changedEntityList.AddRange(AddEntities());
            return DatabaseCommands.SaveChangesEntityList(changedEntityList, PersMgr);
        }

        /// <summary>
        /// Adds all the entities to a common <see cref="BindableList{Entity}"/>. 
        /// This list can be used for processing in and outside of the current
        /// <see cref="PersistenceManager"/> context. It is commonly used
        /// to save enties.
        /// </summary>
        /// <returns>The list of changed and added entities.</returns>
        BindableList<Entity> AddEntities()
        {
            EntityList<Entity> changedEntityList = new EntityList<Entity>();

            foreach (AccessRights right in ImportOceanRole.AccessRightses )
            {
                changedEntityList.Add(right);
            }
            
            foreach (ImportOceanRoleBadge agentBadge in ImportOceanRole.Settings.ImportOceanRoleBadges)
            {
                changedEntityList.Add(agentBadge);
            }

            ImportOceanRoleBadge[] deletedAgentBadge = PersMgr.GetEntities<ImportOceanRoleBadge>(System.Data.DataRowState.Deleted).ToArray();
            changedEntityList.AddRange(deletedAgentBadge);
            return changedEntityList;
        }

        /// <summary>
        /// Returns those <see cref="Badge"/> items which are available to be selected.
        /// That is, <see cref="Badge"/> items are filtered based on existing are already selected
        /// items.
        /// </summary>
        public EntityList<Badge> GetAvailableAgentBadges()
        {
            if (AssignedBadges == null) return null;

            return ReturnAvailableAgentBadges();
        }

        EntityList<Badge> ReturnAvailableAgentBadges()
        {
            EntityList<Badge> availableAgentBadges = new EntityList<Badge>();

            EntityList<Badge> alreadyAssignedAgentBadges = new EntityList<Badge>(AssignedBadges);

            foreach (var item in m_AgentBadgeCodes)
                if (!alreadyAssignedAgentBadges.Contains(item))
                    availableAgentBadges.Add(item);

            return availableAgentBadges;
        }

        /// <summary>
        /// Adds a <see cref="Badge"/> for selection to the user controls.
        /// </summary>
        public void AddBadgeToRole(Badge badgeToAdd)
        {
            ImportOceanRole.Settings.AddBadge(badgeToAdd);
        }

        /// <summary>
        /// Removes the <see cref="Badge"/> from the list of <see cref="Badge"/> that are to be
        /// assigned to this role.
        /// </summary>
        public void RemoveBadgeFromRole(Badge badgeToRemove)
        {
            ImportOceanRole.Settings.RemoveBadge(badgeToRemove);
        }

        /// <summary>
        /// Retrieve the list of <see cref="Representation"/>
        /// </summary>
        public EntityList<Representation> GetRepresentation()
        {
            return PersMgr.GetEntities<Representation>();
        }


        #endregion

        #region Private Methods

        /// <summary>
        /// Creates the <see cref="EntityList{Badge}"/> of all <see cref="Badge"/> items,
        /// sorted ascending.
        /// </summary>
        void SetupBadgeEntityList()
        {
            m_AgentBadgeCodes = new EntityList<Badge>(DatabaseCommands.GetAgentBadgeEntityList(PersMgr));
            m_AgentBadgeCodes.ApplySort(System.ComponentModel.ListSortDirection.Ascending);
        }
        #endregion
    }
}
