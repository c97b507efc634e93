using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.MmcFramework;
using CYRETIX.Sequoia.SecurityObjectModel;
using FensaFen.Persistence;
using FensaFen.Util;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
    /// <summary>
    /// This class controls all aspects to do with an ERTS role.
    /// </summary>
    [Serializable]
    class ErtsRoleController : IRoleController
    {
        #region Public Read-Write Properties
        /// <summary>
        /// Gets or sets the parent node of this node.
        /// </summary>
        /// <value>The parent node.</value>
        public ScopeNode ParentNode { get; set; }

        /// <summary>
        /// Gets or sets the role entity.
        /// </summary>
        /// <value>The role entity.</value>
        public IRole RoleEntity { get; set; }

        /// <summary>
        /// Gets or sets the Pers Mgr.
        /// </summary>
        /// <value>The Pers Mgr.</value>
        public PersistenceManager PersMgr { get; set; }

        /// <summary>
        /// Gets or sets the badge codes.
        /// </summary>
        /// <value>The badge codes.</value>
        public EntityList<Badge> BadgeCodes { get; set; }

        /// <summary>
        /// Gets or sets the erts property page view.
        /// </summary>
        /// <value>The erts property page view.</value>
        protected ErtsRolePropertiesUserControl ErtsPropertyPageView { get; set; }
        #endregion

        #region Public Methods

        /// <summary>
        /// Gets the property pages for this property sheet. 
        /// </summary>
        /// <returns>An instance of the business entity that was updated.</returns>
        public Collection<MmcPropertyPage> GetPropertyPages()
        {
            var propPageList = new Collection<MmcPropertyPage>();

            var ertsRolePropertyPage = new ErtsRolePropertyPage(ParentNode, this);
            ErtsPropertyPageView = (ErtsRolePropertiesUserControl)ertsRolePropertyPage.ChildControl;
            propPageList.Add(ertsRolePropertyPage);
            propPageList.Add(new RolePrivilegesPropertyPage(ParentNode, this));

            SetUpEntityLists();

            return propPageList;
        }

        /// <summary>
        /// Gets the user controls for this controller.
        /// </summary>
        /// <returns>A collection of the user controls that are used in this view.</returns>
        public Collection<IPropertiesUserControl> GetUserControls()
        {
            var propPageList = new Collection<IPropertiesUserControl>();
            ErtsPropertyPageView = new ErtsRolePropertiesUserControl(ParentNode, this);
            propPageList.Add(ErtsPropertyPageView);
            propPageList.Add(new RolePrivilegesPropertiesUserControl(ParentNode, this));

            SetUpEntityLists();

            return propPageList;
        }

        /// <summary>
        /// Sets up entity lists.
        /// </summary>
        private void SetUpEntityLists()
        {
            PopulateBadgeCodeList();
            var ertsRole = (ErtsRole)RoleEntity;
            if (ertsRole != null)
            {
                foreach (var ertsBadge in ertsRole.BadgeCodes)
                {
                    ErtsPropertyPageView.AddBadgeToList(ertsBadge);
                }
            }
        }

        /// <summary>
        /// Populates the badge code list.
        /// 
        /// Has to be called after the Role Entity has been created.
        /// </summary>
        private void PopulateBadgeCodeList()
        {
            BadgeCodes = new EntityList<Badge>(DatabaseCommands.GetErtsBadgeEntityList(PersMgr));
            BadgeCodes.ApplySort(ListSortDirection.Ascending);
        }

        /// <summary>
        /// Creates as instance of the role that this controller uses.
        /// <para>If called more than once only one instance will be created regardless of the number of calls unless it has previously been saved.</para>
        /// </summary>
        /// <returns>An instance of the ERTS role that this controller uses</returns>
        public IRole CreateNewEntity()
        {
            if (RoleEntity == null || ((Entity)RoleEntity).RowState == DataRowState.Unchanged)
            {
                var headerNode = ParentNode as RoleHeaderNode;
                if (headerNode == null)
                {
                    throw new InvalidOperationException(ConfigurationResources.InvalidScopeNode);
                }
                RoleEntity = ErtsRole.Create(headerNode.MainOrganisationNode.Manager, headerNode.MainOrganisationNode.OrganisationEntity);
            }

            return RoleEntity;
        }

        /// <summary>
        /// Saves the role.
        /// </summary>
        /// <returns>True if save successful</returns>
        public bool SaveRole()
        {
            var ertsRole = RoleEntity as ErtsRole;
            if (ertsRole == null)
            {
                return false;
            }

            var entityList = new EntityList<Entity> {ertsRole, ertsRole.Settings};
            foreach (var accessRight in ertsRole.AccessRightses)
            {
                entityList.Add(accessRight);
            }

            PersMgr.Saving += OnPersistenceManagerSaving;
            bool returnValue = DatabaseCommands.SaveChangesEntityList(entityList, PersMgr);
            PersMgr.Saving -= OnPersistenceManagerSaving;
            return returnValue;
        }

        /// <summary>
        /// Called when [persistence manager saving].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EntitySavingEventArgs"/> instance containing the event data.</param>
        private void OnPersistenceManagerSaving(object sender, EntitySavingEventArgs e)
        {
            var ertsRole = RoleEntity as ErtsRole;
            if (ertsRole != null)
            {
                ((CyretixBusinessObject)ertsRole).OnPersistenceManagerSaving(e.Entities);
            }
        }

        /// <summary>
        /// Cancels any changes made to an Erts Role.
        /// </summary>
        public void CancelChanges()
        {
            PersMgr.RejectChanges();
        }

        /// <summary>
        /// Gets the list of errors for Erts role.
        /// </summary>
        /// <returns>A collection of strings which is a list of all the current errors</returns>
        public Collection<string> GetErrorListForErtsRolePropertyUserControl()
        {
            var errorList = new Collection<string>();
            var role = RoleEntity as ErtsRole;
            if (role == null)
            {
                throw new InvalidOperationException(ConfigurationResources.RoleIsNotOfTheCorrectType);
            }

            if (String.IsNullOrEmpty(role.RoleName))
            {
                errorList.Add(ConfigurationResources.RoleName);
            }

            if (role.BadgeCodes.Count == 0)
            {
                errorList.Add(ConfigurationResources.BadgeCodeHasNotBeenSet);
            }

            if (String.IsNullOrEmpty(role.PrintClientName))
            {
                errorList.Add(ConfigurationResources.PrintClientName);
            }
            return errorList;
        }

        /// <summary>
        /// Adds an erts badge to this role
        /// </summary>
        public void AddErtsBadge()
        {
            var role = (ErtsRole)RoleEntity;
            var addBadgeDialog = new AddBadgeDialog(new EntityList<Badge>(BadgeCodes.Except(role.BadgeCodes)));
            if (addBadgeDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            var ertsBadgeToAdd = addBadgeDialog.BadgeToAdd;
            role.AddBadgeToErtsRole(ertsBadgeToAdd);
            ErtsPropertyPageView.AddBadgeToList(ertsBadgeToAdd);
        }

        /// <summary>
        /// Removes an erts badge from this role.
        /// </summary>
        /// <param name="ertsBadgeToRemove">The erts badge to remove from this role.</param>
        public void RemoveErtsBadge(Badge ertsBadgeToRemove)
        {
            ((ErtsRole)RoleEntity).RemoveBadgeFromErtsRole(ertsBadgeToRemove);
            ErtsPropertyPageView.RemoveBadgeFromList(ertsBadgeToRemove);
        }
        #endregion
    }
}
