/*
 * Edits one ExportOceanRole through a one-item entity list that backs the role binding source,
 * with the designer binding the text, combo and check box fields to it. One of the two
 * controller-taking constructors must run first, because only they store the
 * ExportOceanRoleController used for representations and badges. Then DefaultControls (existing
 * role) or SetUpBlankRecord (new role) fills the list and binds the role, representation and badge
 * sources. SaveData commits the bound edits and saves through the base Controller.
 * UpdateParentNode then reflects the result in the tree, reading the role at index 0.
 */
namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
    using System;
    using System.Collections.ObjectModel;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.MmcFramework;
    using CYRETIX.Sequoia.SecurityObjectModel;
    using FensaFen.Persistence;

    public partial class ExportOceanRoleUserControl : RoleUserControlBase, IPropertiesUserControl
    {
        /// <summary>
        /// Set only by SetExportOceanRoleController, so it stays null when the parameterless
        /// constructor is used.
        /// </summary>
        private ExportOceanRoleController m_ExportOceanRoleController;

        /// <summary>
        /// Binding source for the edited role; every later step reads the role at index 0.
        /// </summary>
        private readonly EntityList<ExportOceanRole> m_RoleEntityList = new EntityList<ExportOceanRole>();


        public ExportOceanRoleUserControl()
        {
            InitializeComponent();
        }

        public ExportOceanRoleUserControl(MmcPropertyPage parentPage, IRoleController controller)
            : base(parentPage, controller)
        {
            InitializeComponent();

            SetExportOceanRoleController(controller);
        }


        public ExportOceanRoleUserControl(ScopeNode parentNode, IRoleController controller)
            : base(parentNode, controller)
        {
            InitializeComponent();

            SetExportOceanRoleController(controller);
        }

        #region IPropertiesUserControl Implementation

        public void DefaultControls(ScopeNode parentNode)
        {
            // Only a RoleNode carries the role entity to edit; any other node type is rejected.
            var node = parentNode as RoleNode;
            if (node == null)
            {
                throw new InvalidOperationException(ConfigurationResources.InvalidScopeNode);
            }

            m_RoleEntityList.Add(node.RoleEntity as ExportOceanRole);
            SetBindings();
        }

        /// <summary>
        /// 	Saves the data.
        /// </summary>
        public bool SaveData()
        {
            // Turn off cursor in bound fields
            bsExportOceanRole.EndEdit();

            // Stays false when the save throws, so a duplicate-name failure reports as unsaved
            // instead of propagating.
            bool successfullySaved = false;
            try
            {
                // Calling EndEdit first ensures the value in the field with focus reaches the
                // entity before it is persisted.
                successfullySaved = Controller.SaveRole();
            }
            catch (PersistenceManagerSaveException persistenceSaveException)
            {
                // The role name label text is passed so the unique-name message can name the
                // field.
                HandleUniqueRoleNameConstraint(persistenceSaveException, lblRoleName.Text);
            }
            return successfullySaved;
        }

        /// <summary>
        /// 	Updates the parent node.
        /// </summary>
        public void UpdateParentNode()
        {
            // A new role needs a RoleNode created under the RoleHeaderNode; an existing one only
            // needs its tree caption refreshed to the possibly edited name.
            if (Adding)
            {
                var roleNode = new RoleNode();
                var parentNode = ParentNode as RoleHeaderNode;

                if (parentNode == null)
                {
                    throw new InvalidOperationException(ConfigurationResources.InvalidParentNodePassedRoleHeaderNodeExpected);
                }

                roleNode.SetupNode(m_RoleEntityList[0], parentNode.MainOrganisationNode);
                ParentNode.Children.Add(roleNode);
            }
            else
            {
                ParentPage.ParentNode.DisplayName = m_RoleEntityList[0].RoleName;
            }
        }

        /// <summary>
        /// Returns the mandatory fields that have not been filled in.
        /// </summary>
        public Collection<string> GetErrorList()
        {
            // Checks the control text rather than the entity, so unsaved typing counts; whitespace
            // counts as empty, e.g. "  " trims to "" and adds RoleName.
            var mandatoryNullFields = new Collection<string>();
            if (String.IsNullOrEmpty(txtRoleName.Text.Trim()))
            {
                mandatoryNullFields.Add(ConfigurationResources.RoleName);
            }

            if (String.IsNullOrEmpty(txtPrintClientName.Text.Trim()))
            {
                mandatoryNullFields.Add(ConfigurationResources.PrintClientName);
            }

            return mandatoryNullFields;
        }

        public void SetUpBlankRecord(ScopeNode parentNode)
        {
            var newRole = Controller.CreateNewEntity() as ExportOceanRole;
            // Clearing first makes the new entity the only item, so index 0 refers to it.
            m_RoleEntityList.Clear();
            m_RoleEntityList.Add(newRole);
            SetBindings();
        }

        #endregion

        private void SetExportOceanRoleController(IRoleController controller)
        {
            var expController = controller as ExportOceanRoleController;
            if (expController == null)
            {
                throw new InvalidOperationException(ConfigurationResources.InvalidControllerUsed);
            }

            m_ExportOceanRoleController = expController;
        }

        private void SetBindings()
        {
            SetRoleAndRepresentationBindings();
            SetAgentBadgeBindings();
        }

        private void SetRoleAndRepresentationBindings()
        {
            bsExportOceanRole.DataSource = m_RoleEntityList;
            bsRepresentation.DataSource = m_ExportOceanRoleController.GetRepresentation();
        }

        private void SetAgentBadgeBindings()
        {
            // Index 0 is read below, so the list must be populated by DefaultControls or
            // SetUpBlankRecord first.
            if (m_RoleEntityList.Count < 1)
            {
                throw new NullReferenceException(ConfigurationResources.RoleListNotInitilised);
            }

            // Reassigning the source after each add or remove is what refreshes the list box.
            bsAgentBadges.DataSource = m_RoleEntityList[0].Settings.Badges;
            lstAgentBadges.DataSource = bsAgentBadges;
            lstAgentBadges.DisplayMember = EntityPropertyDescriptors.Badge.RoleDisplay.Name;
        }

        private void btnAddAgentBadge_Click(object sender, EventArgs e)
        {
            // When the controller offers no badges, an error box replaces the dialog.
            var agentBadgeList = m_ExportOceanRoleController.GetAvailableAgentBadges();
            if (agentBadgeList.Count > 0)
            {
                ShowAddAgentBadgeDialogBox(agentBadgeList);
            }
            else
            {
                MessageBox.Show(ConfigurationResources.NoFurtherBadgesAvailable, ConfigurationResources.AddBadge, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ShowAddAgentBadgeDialogBox(EntityList<Badge> agentBadgeList)
        {
            var addAgentBadgeDlg = new AddBadgeDialog(agentBadgeList);

            DialogResult result = addAgentBadgeDlg.ShowDialog();

            // Cancelling or closing the dialog leaves the role's badges unchanged.
            if (result != DialogResult.OK)
            {
                return;
            }

            Badge badgeToAdd = addAgentBadgeDlg.BadgeToAdd;

            // Add the selected badge to the current user agent badges
            m_ExportOceanRoleController.AddBadgeToRole(badgeToAdd);

            // Refresh the current agent badge list
            SetAgentBadgeBindings();
        }

        private void btnRemoveAgentBadge_Click(object sender, EventArgs e)
        {
            if (m_RoleEntityList.Count == 0)
            {
                return;
            }

            // Current is null when nothing is selected, and then no prompt is shown.
            var currentBadge = bsAgentBadges.Current as Badge;

            if (currentBadge == null)
            {
                return;
            }
            PromptUserToRemoveBadge(currentBadge);
        }

        private void PromptUserToRemoveBadge(Badge currentBadge)
        {
            DialogResult result = MessageBox.Show(String.Format(ConfigurationResources.AreYouSureYouWantToRemoveXBadge, currentBadge.RoleDisplay),
                                                    ConfigurationResources.RemoveBadge, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            // Only an explicit Yes removes the badge and rebinds the list.
            if (result == DialogResult.Yes)
            {
                m_ExportOceanRoleController.RemoveBadgeFromRole(currentBadge);
                SetAgentBadgeBindings();
            }
        }

        /// <summary>
        /// Commits the new selection into Settings.DefaultRepresentation straight away instead of
        /// waiting for focus to leave the combo box.
        /// </summary>
        private void cboSettingsDefaultRepresentation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Turn off cursor in bound fields
            bsExportOceanRole.EndEdit();
        }
    }
}
