/*
 * Edits one ExportAirRole, held as the only item of m_RoleEntityList. DefaultControls loads an
 * existing role from a RoleNode, or SetUpBlankRecord asks the controller for a new one, and both
 * then call SetBindings to connect the designer's binding sources to the role, the controller's
 * representation list and the role's badge collection. Adding or removing a badge goes through the
 * ExportAirRoleController and then rebinds the list box. GetErrorList checks the two mandatory
 * text boxes, SaveData commits pending edits and saves, and UpdateParentNode then either adds a
 * new RoleNode or renames the existing one.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.MmcFramework;
using CYRETIX.Sequoia.SecurityObjectModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
    public partial class ExportAirRoleDeclarationSettingsUserControl : RoleUserControlBase, IPropertiesUserControl
    {
        /// <summary>
        /// Holds the role being edited. bsExportAirRole binds to the whole list, while the badge
        /// bindings and UpdateParentNode read only index 0.
        /// </summary>
        private readonly FensaFen.Persistence.EntityList<CYRETIX.Sequoia.SecurityObjectModel.ExportAirRole> m_RoleEntityList = 
            new FensaFen.Persistence.EntityList<CYRETIX.Sequoia.SecurityObjectModel.ExportAirRole>();
        /// <summary>
        /// Set only by the two constructors that take a controller. The parameterless constructor
        /// leaves it null, so SetBindings and the badge handlers need one of the other
        /// constructors.
        /// </summary>
        private ExportAirRoleController m_ExportAirRoleController;

        #region Constructors

        public ExportAirRoleDeclarationSettingsUserControl()
        {
            InitializeComponent();
        }

        public ExportAirRoleDeclarationSettingsUserControl(MmcPropertyPage parentPage, IRoleController controller)
            : base(parentPage, controller)
        {
            InitializeComponent();

            // Throws InvalidOperationException unless the controller is an
            // ExportAirRoleController.
            SetExportAirRoleController(controller);
        }

        public ExportAirRoleDeclarationSettingsUserControl(ScopeNode parentNode, IRoleController controller)
            : base(parentNode, controller)
        {
            InitializeComponent();

            SetExportAirRoleController(controller);
        }

        #endregion

        #region Other Public methods

        public void DefaultControls(ScopeNode parentNode)
        {
            RoleNode roleNode = parentNode as RoleNode;
            // Only a RoleNode carries the RoleEntity to edit, so any other node type is rejected.
            if (roleNode == null)
            {
                throw new System.InvalidOperationException(ConfigurationResources.InvalidScopeNode);
            }

            m_RoleEntityList.Add(roleNode.RoleEntity as ExportAirRole);
            SetBindings();
        }
        #endregion
        #region IPropertiesUserControl Members

        public bool SaveData()
        {
            // Pushes pending text box values into the bound role so that the save sees them.
            bsExportAirRole.EndEdit();

            bool success = false;
            try
            {
                // Saving goes through the base Controller. A PersistenceManagerSaveException is
                // passed to HandleUniqueRoleNameConstraint along with the role-name label text,
                // and the method then returns false.
                success = Controller.SaveRole();
            }
            catch (PersistenceManagerSaveException ex)
            {
                HandleUniqueRoleNameConstraint(ex, lblRoleName.Text);
            }

            return success;
        }

        public void UpdateParentNode()
        {
            // A new role gets a RoleNode under the RoleHeaderNode's organisation. An existing
            // role's node is renamed to the edited RoleName.
            if (Adding)
            {
                RoleNode node = new RoleNode();

                RoleHeaderNode parentHeadersNode = ParentNode as RoleHeaderNode;
                if (parentHeadersNode == null)
                {
                    throw new System.InvalidOperationException(ConfigurationResources.InvalidParentNodePassedRoleHeaderNodeExpected);
                }

                node.SetupNode(m_RoleEntityList[0], parentHeadersNode.MainOrganisationNode);
                ((Microsoft.ManagementConsole.ScopeNode)ParentNode).Children.Add(node);
            }
            else
            {
                ParentPage.ParentNode.DisplayName = m_RoleEntityList[0].RoleName;
            }
        }

        public System.Collections.ObjectModel.Collection<string> GetErrorList()
        {
            System.Collections.ObjectModel.Collection<string> errorList = new System.Collections.ObjectModel.Collection<string>();

            // Because of Trim, whitespace-only text counts as empty. An empty returned collection
            // means the form is valid; each entry is the resource name of a missing mandatory
            // field.
            if (string.IsNullOrEmpty(txtRoleName.Text.Trim()))
            {
                errorList.Add(ConfigurationResources.RoleName);
            }

            if (string.IsNullOrEmpty(txtPrintClientName.Text.Trim()))
            {
                errorList.Add(ConfigurationResources.PrintClientName);
            }

            return errorList;
        }

        public void SetUpBlankRecord(ScopeNode parentNode)
        {
            ExportAirRole newRole = Controller.CreateNewEntity() as ExportAirRole;
            // Clearing first keeps the new entity as the only item, at index 0.
            m_RoleEntityList.Clear();
            m_RoleEntityList.Add(newRole);

            SetBindings();
        }

        private void SetExportAirRoleController(IRoleController controller)
        {
            ExportAirRoleController ctlr = controller as ExportAirRoleController;

            if (ctlr == null)
            {
                throw new System.InvalidOperationException(ConfigurationResources.InvalidControllerUsed);
            }

            m_ExportAirRoleController = ctlr;
        }

        #endregion

        private void SetBindings()
        {
            SetRoleAndRepresentationBindings();
            SetAgentBadgeBindings();
        }

        private void SetRoleAndRepresentationBindings()
        {
            bsExportAirRole.DataSource = m_RoleEntityList;
            bsRepresentation.DataSource = m_ExportAirRoleController.GetRepresentation();
        }

        private void SetAgentBadgeBindings()
        {
            // Badges are read from index 0, so an empty list is rejected before the list is
            // indexed.
            if (m_RoleEntityList.Count < 1)
            {
                throw new NullReferenceException(ConfigurationResources.RoleListNotInitilised);
            }

            // Setting the data source again on each call refreshes the list box after the
            // controller has changed the role's badges.
            bsAgentBadges.DataSource = m_RoleEntityList[0].Settings.Badges;
            lstAgentBadges.DataSource = bsAgentBadges;
            lstAgentBadges.DisplayMember = EntityPropertyDescriptors.Badge.RoleDisplay.Name;
        }

        #region Control Events

        private void cboSettingsDefaultRepresentation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Commits the combo's choice to Settings.DefaultRepresentation as soon as it changes,
            // rather than waiting for SaveData.
            bsExportAirRole.EndEdit();
        }

        private void btnAddAgentBadge_Click(object sender, System.EventArgs e)
        {
            EntityList<Badge> agentBadgeList = m_ExportAirRoleController.GetAvailableAgentBadges();
            // When the controller has no available badges, an error box is shown and the dialog is
            // skipped.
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
            AddBadgeDialog dialog = new AddBadgeDialog(agentBadgeList);
            // Any result other than OK leaves the role unchanged.
            if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK) { return; }

            Badge badge = dialog.BadgeToAdd;

            m_ExportAirRoleController.AddBadgeToRole(badge);
            SetAgentBadgeBindings();
        }

        private void btnRemoveAgentBadge_Click(object sender, EventArgs e)
        {
            // With no role loaded there are no badges to remove.
            if (m_RoleEntityList.Count == 0) { return; }

            Badge currentBadge = bsAgentBadges.Current as Badge;
            if (currentBadge != null)
            {
                PromptUserToRemoveBadge(currentBadge);
            }
        }

        private void PromptUserToRemoveBadge(Badge currentBadge)
        {
            // The badge is removed only when the user answers Yes; the list box is then rebound to
            // show the change.
            if (System.Windows.Forms.MessageBox.Show(
                string.Format(ConfigurationResources.AreYouSureYouWantToRemoveXBadge, currentBadge.RoleDisplay), ConfigurationResources.RemoveBadge,
                System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                m_ExportAirRoleController.RemoveBadgeFromRole(currentBadge);
                SetAgentBadgeBindings();
            }
        }
        #endregion
    }
}
