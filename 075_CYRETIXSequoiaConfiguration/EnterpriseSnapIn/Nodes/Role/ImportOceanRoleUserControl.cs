using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.MmcFramework;
using CYRETIX.Sequoia.SecurityObjectModel;
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
    /// <summary>
    /// This user control is used by the ImportOceanRolePropertyPage.
    /// </summary>
    public partial class ImportOceanRoleUserControl : RoleUserControlBase, IPropertiesUserControl
    {
        #region Private Fields

        // The role controller
        private ImportOceanRoleController m_ImportOceanRoleController = null;

        // collection of import ocean roles
        private readonly EntityList<ImportOceanRole> m_RoleEntityList = new EntityList<ImportOceanRole>();

        #endregion

        #region Constructors

        /// <summary>
        /// OnDeclaration constructor should only be used by the IDE.
        /// </summary>
        public ImportOceanRoleUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parentPage">The parent page to the user control.</param>
        /// <param name="controller">The controller to use.</param>
        public ImportOceanRoleUserControl(MmcPropertyPage parentPage, IRoleController controller)
            : base(parentPage, controller)
        {
            InitializeComponent();
            SetImportOceanRoleController(controller);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parentNode">The Role node that contains this user control.</param>
        /// <param name="controller">The controller to use.</param>
        public ImportOceanRoleUserControl(ScopeNode parentNode, IRoleController controller)
            : base(parentNode, controller)
        {
            InitializeComponent();
            SetImportOceanRoleController(controller);
        }

        #endregion

        #region IPropertiesUserControl Interface Implementation

        /// <summary>
        /// This method creates a new ImportOceanRole entity and defaults any Role or Settings properties which are not bound from default values
        /// to non null values where applicable.
        /// Checks the parent node to make sure it is of the correct type RoleNode.
        /// </summary>
        /// <param name="parentNode">The Role Node that contains this user control.</param>
        public void DefaultControls(ScopeNode parentNode)
        {
            RoleNode roleNode = parentNode as RoleNode;
            if (roleNode == null)
            {
                throw new InvalidOperationException(ConfigurationResources.InvalidScopeNode);
            }

            m_RoleEntityList.Add(roleNode.RoleEntity as ImportOceanRole);

            SetBindings();
        }

        /// <summary>
        /// This method saves any changes made by this user control back to the persistence layer.
        /// </summary>
        /// <returns>True if the save succeeded otherwise false.</returns>
        public bool SaveData()
        {
            // Ensure changes are committed
            bsImportOceanRole.EndEdit();

            bool saveSucceeded = false;
            try
            {
                saveSucceeded = Controller.SaveRole();
            }
            catch (PersistenceManagerSaveException perEx)
            {
                // Handle a violation of the unique RoleName constraint.
                HandleUniqueRoleNameConstraint(perEx, lblRoleName.Text);
            }

            return saveSucceeded;
        }

        /// <summary>
        /// This method updates and parent nodes of this user controls nodes (typically used post save).
        /// </summary>
        public void UpdateParentNode()
        {
            if (Adding)
            {
                // Create the role node
                RoleNode newRoleNode = new RoleNode();
                RoleHeaderNode roleHeaderNode = ParentNode as RoleHeaderNode;
                if (roleHeaderNode == null)
                {
                    throw new InvalidOperationException(ConfigurationResources.InvalidParentNodePassedRoleHeaderNodeExpected);
                }

                // Initialize the list of OP Roles for this UC
                newRoleNode.SetupNode(m_RoleEntityList[0], roleHeaderNode.MainOrganisationNode);

                // Create the node
                ParentNode.Children.Add(newRoleNode);
            }
            else
            {
                // Update the display name.
                ParentPage.ParentNode.DisplayName = m_RoleEntityList[0].RoleName;
            }
        }

        /// <summary>
        /// This method returns a collection of validation error messages.
        /// </summary>
        /// <returns>Collection of validation error strings.</returns>
        public Collection<string> GetErrorList()
        {
            Collection<string> errors = new Collection<string>();

            if (string.IsNullOrEmpty(txtRoleName.Text.Trim()))
            {
                errors.Add(ConfigurationResources.RoleName);
            }

            if (string.IsNullOrEmpty(txtPrintClientName.Text.Trim()))
            {
                errors.Add(ConfigurationResources.PrintClientName);
            }

            return errors;
        }

        #endregion

        #region Boilerplate Implementation

        /// <summary>
        /// This method sets up a blank record (used for Add dialogs).
        /// </summary>
        public void SetUpBlankRecord(ScopeNode parentNode)
        {
            ImportOceanRole newImportOceanRole = Controller.CreateNewEntity() as ImportOceanRole;
            m_RoleEntityList.Clear();
            m_RoleEntityList.Add(newImportOceanRole);

            SetBindings();
        }
        #endregion

        #region private Methods

        /// <summary>
        /// Checks the passed in controller and sets the controller.
        /// </summary>
        /// <param name="controller">The validated controller instance.</param>
        private void SetImportOceanRoleController(IRoleController controller)
        {
            // check valid controller passed in
            ImportOceanRoleController newController = controller as ImportOceanRoleController;
            if (newController == null)
            {
                throw new InvalidOperationException(ConfigurationResources.InvalidControllerUsed);
            }

            // Set the controller
            m_ImportOceanRoleController = newController;
        }

        /// <summary>
        /// Sets up the UI bindings.
        /// </summary>
        private void SetBindings()
        {
            SetRoleAndRepresentationBindings();
            SetAgentBadgeBindings();
        }

        /// <summary>
        /// Sets up the role and representation binding sources and control bindings.
        /// </summary>
        private void SetRoleAndRepresentationBindings()
        {
            bsImportOceanRole.DataSource = m_RoleEntityList;
            bsRepresentation.DataSource = m_ImportOceanRoleController.GetRepresentation();
        }

        /// <summary>
        /// Sets up the agent badge bindings.
        /// </summary>
        private void SetAgentBadgeBindings()
        {
            if (m_RoleEntityList.Count < 1)
            {
                throw new NullReferenceException(ConfigurationResources.RoleListNotInitilised);
            }

            bsAgentBadges.DataSource = m_RoleEntityList[0].Settings.Badges;
            lstAgentBadges.DataSource = bsAgentBadges;
            // If the binding is setup before the display member, the listbox will iterate through 
            // the set of bound objects twice causing a performance hit.
            lstAgentBadges.DisplayMember = EntityPropertyDescriptors.Badge.RoleDisplay.Name;
        }

        /// <summary>
        /// Event Handler for the add agent badge buttons click event.
        /// </summary>
        /// <param name="sender">The sender of this event.</param>
        /// <param name="e">The event args associated with this event.</param>
        private void btnAddAgentBadge_Click(object sender, EventArgs e)
        {
            EntityList<Badge> availableAgentBadges = m_ImportOceanRoleController.GetAvailableAgentBadges();
            if (availableAgentBadges.Count > 0)
            {
                ShowAddAgentBadgeDialogBox(availableAgentBadges);
            }
            else
            {
                MessageBox.Show(ConfigurationResources.NoFurtherBadgesAvailable, ConfigurationResources.AddBadge,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This method shows the add agent badge dialog box.
        /// </summary>
        /// <param name="agentBadgeList">The list to add.</param>
        private void ShowAddAgentBadgeDialogBox(EntityList<Badge> agentBadgeList)
        {
            AddBadgeDialog agentBadgeDialog = new AddBadgeDialog(agentBadgeList);
            if (agentBadgeDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Add the badge to the role and refresh the UI.
            Badge agentBadgeToAdd = agentBadgeDialog.BadgeToAdd;
            m_ImportOceanRoleController.AddBadgeToRole(agentBadgeToAdd);
            SetAgentBadgeBindings();
        }

        /// <summary>
        /// Event handler for the remove agent badge button.
        /// </summary>
        /// <param name="sender">The sender of this event.</param>
        /// <param name="e">The event args associated with this event.</param>
        private void btnRemoveAgentBadge_Click(object sender, EventArgs e)
        {
            if (m_RoleEntityList.Count == 0)
            {
                return;
            }

            Badge currentBadge = bsAgentBadges.Current as Badge;
            if (currentBadge != null)
            {
                PromptUserToRemoveBadge(currentBadge);
            }
        }

        /// <summary>
        /// This method prompts the user to remove a badge from the Role.
        /// </summary>
        /// <param name="currentBadge">The badge to remove.</param>
        private void PromptUserToRemoveBadge(Badge currentBadge)
        {
            if (MessageBox.Show(string.Format(ConfigurationResources.AreYouSureYouWantToRemoveXBadge, currentBadge.RoleDisplay),
                ConfigurationResources.RemoveBadge, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Remove the badge from the role and refresh.
                m_ImportOceanRoleController.RemoveBadgeFromRole(currentBadge);
                SetAgentBadgeBindings();
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Event Handler for the SelectedIndexChanged event for the default representation.
        /// </summary>
        /// <param name="sender">The sender of this event.</param>
        /// <param name="e">The event args associated with this event.</param>
        private void cboSettingsDefaultRepresentation_SelectedIndexChanged(object sender, EventArgs e)
        {
            bsImportOceanRole.EndEdit();
        }

        #endregion
    }
}
