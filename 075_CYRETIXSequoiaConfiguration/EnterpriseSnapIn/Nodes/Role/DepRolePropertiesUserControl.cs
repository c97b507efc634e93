/*
 * Edits a DEP role in the snap-in: the text boxes are bound through bsDepRole to the first entity
 * in m_RoleEntityList, and the list box shows that entity's assigned badges. DefaultControls
 * (existing role) or SetUpBlankRecord (new role) must fill the list before any binding or badge
 * action. Badge changes, validation and saving go through DepRoleController. After SaveData
 * succeeds, UpdateParentNode either adds a node for the new role or renames the existing one.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using FensaFen.Persistence;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.SecurityObjectModel;
using CYRETIX.Sequoia.MmcFramework;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
    /// <summary>
    /// Dep Role Properties
    /// </summary>
    public partial class DepRolePropertiesUserControl : RoleUserControlBase, IPropertiesUserControl
    {
        /// <summary>
        /// Set by the two constructors that take a controller; the parameterless constructor leaves
        /// it null.
        /// </summary>
        private DepRoleController m_DepRoleController;
        /// <summary>
        /// Binding source list; index 0 is the role being edited. DefaultControls appends to it,
        /// while SetUpBlankRecord clears it first.
        /// </summary>
        private readonly EntityList<DepRole> m_RoleEntityList = new EntityList<DepRole>();

        /// <summary>
        /// Initializes a new instance of the <see cref="DepRolePropertiesUserControl"/> class.
        /// </summary>
        public DepRolePropertiesUserControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DepRolePropertiesUserControl"/> class.
        /// </summary>
        /// <param name="parentPage">The parent page.</param>
        /// <param name="controller">The controller.</param>
        public DepRolePropertiesUserControl(MmcPropertyPage parentPage, IRoleController controller)
            : base(parentPage, controller)
        {
            this.InitializeComponent();
            this.SetDepRoleController(controller);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DepRolePropertiesUserControl" /> class.
        /// </summary>
        /// <param name="parentNode">The parent node.</param>
        /// <param name="controller">The controller.</param>
        public DepRolePropertiesUserControl(ScopeNode parentNode, IRoleController controller)
            : base(parentNode, controller)
        {
            this.InitializeComponent();
            this.SetDepRoleController(controller);
        }

        /// <summary>
        /// Defaults the controls.
        /// </summary>
        public void DefaultControls(ScopeNode parentNode)
        {
            var currentRoleNode = parentNode as RoleNode;
            if (currentRoleNode == null)
            {
                throw new InvalidOperationException(ConfigurationResources.InvalidScopeNode);
            }

            // The cast yields null if the node's role is not a DepRole; a null entry would then
            // fail when SetAgentBadgeBindings reads its Settings.
            this.m_RoleEntityList.Add(currentRoleNode.RoleEntity as DepRole);
            this.SetBindings();
        }

        private void SetBindings()
        {
            bsDepRole.DataSource = this.m_RoleEntityList;
            SetAgentBadgeBindings();
        }

        /// <summary>
        /// Saves the data.
        /// </summary>
        /// <returns>Return if the save was successful.</returns>
        public bool SaveData()
        {
            // Commits pending edits from the bound text boxes into the entity, so the save below
            // sees the latest typed values.
            this.bsDepRole.EndEdit();
            bool success = false;
            try
            {
                success = Controller.SaveRole();
            }
            catch (PersistenceManagerSaveException pEx)
            {
                HandleUniqueRoleNameConstraint(pEx, lblRoleName.Text);
            }

            return success;
        }

        /// <summary>
        /// Updates the parent node.
        /// </summary>
        public void UpdateParentNode()
        {
            // When adding, the saved entity gets a new child RoleNode under the header node;
            // otherwise only the existing node's display name is refreshed.
            if (this.Adding)
            {
                var newRoleNode = new RoleNode();
                newRoleNode.SetupNode(this.m_RoleEntityList[0], (this.ParentNode as RoleHeaderNode).MainOrganisationNode);
                ((Microsoft.ManagementConsole.ScopeNode)this.ParentNode).Children.Add(newRoleNode);
            }
            else
            {
                ((Microsoft.ManagementConsole.Node)this.ParentPage.ParentNode).DisplayName = this.m_RoleEntityList[0].RoleName;
            }
        }

        /// <summary>
        /// Gets the error list.
        /// </summary>
        /// <returns></returns>
        public Collection<string> GetErrorList()
        {
            return m_DepRoleController.GetErrorListForDepRolePropertyUserControl();
        }

        /// <summary>
        /// Sets up blank record.
        /// </summary>
        /// <param name="parentNode">The parent node.</param>
        public void SetUpBlankRecord(ScopeNode parentNode)
        {
            var newRoleEntity = Controller.CreateNewEntity() as DepRole;

            this.m_RoleEntityList.Clear();
            this.m_RoleEntityList.Add(newRoleEntity);
            this.SetBindings();
        }

        private void BtnAddDepBadge(object sender, EventArgs e)
        {
            // Available badges are the DEP badge codes loaded by the controller minus those
            // already assigned. For example, loaded A, B, C with B assigned gives A, C. If all
            // three are assigned the result is empty and the error message is shown.
            var depBadgeList = m_DepRoleController.GetAvailableDepBadges();
            if (depBadgeList.Count > 0)
            {
                ShowAddAgentBadgeDialogBox(depBadgeList);
            }
            else
            {
                MessageBox.Show(ConfigurationResources.NoFurtherBadgesAvailable, ConfigurationResources.AddBadge, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ShowAddAgentBadgeDialogBox(EntityList<Badge> depBadgeList)
        {
            var addBadgeForm = new AddBadgeDialog(depBadgeList);

            var showAddBadgeForm = addBadgeForm.ShowDialog();

            // Cancelling or closing the dialog leaves the role unchanged.
            if (showAddBadgeForm != DialogResult.OK)
            {
                return;
            }

            var selectedBadgeToAdd = addBadgeForm.BadgeToAdd;

            m_DepRoleController.AddBadgeToRole(selectedBadgeToAdd);
            // Reassigns the list box source so it reads Settings.Badges again and shows the added
            // badge.
            this.SetAgentBadgeBindings();
        }

        private void SetAgentBadgeBindings()
        {
            // Binding needs an entity at index 0. Calling this before DefaultControls or
            // SetUpBlankRecord throws.
            if (this.m_RoleEntityList.Count < 1)
            {
                throw new NullReferenceException(ConfigurationResources.RoleListNotInitilised);
            }

            bsBadgeCodes.DataSource = this.m_RoleEntityList[0].Settings.Badges;

            lstDepBadges.DataSource = this.bsBadgeCodes;
            // The display member is the badge's RoleDisplay property name, taken from the property
            // descriptor rather than a literal string.
            lstDepBadges.DisplayMember = EntityPropertyDescriptors.Badge.RoleDisplay.Name;
        }

        private void BtnRemoveAgentBadge(object sender, EventArgs e)
        {
            if (this.m_RoleEntityList.Count == 0)
            {
                return;
            }

            // bsBadgeCodes backs the list box, so Current is the selected badge; nothing happens
            // when no badge is selected.
            var currentBadge = bsBadgeCodes.Current as Badge;
            if (currentBadge != null)
            {
                this.PromptUserToRemoveBadge(currentBadge);
            }
        }

        private void PromptUserToRemoveBadge(Badge currentBadge)
        {
            var promptUserDialog = 
                MessageBox.Show(
                                string.Format(ConfigurationResources.AreYouSureYouWantToRemoveXBadge
                                            , currentBadge.RoleDisplay)
                                            , ConfigurationResources.RemoveBadge
                                            , MessageBoxButtons.YesNo
                                            , MessageBoxIcon.Question);

            // The badge is removed, and the list rebound, only when the user confirms with Yes.
            if (promptUserDialog == DialogResult.Yes)
            {
                this.m_DepRoleController.RemoveBadgeFromRole(currentBadge);
                this.SetAgentBadgeBindings();
            }
        }

        private void SetDepRoleController(IRoleController controller)
        {
            // Only a DepRoleController is accepted, since badge and error-list calls need its
            // DEP-specific methods; any other IRoleController throws ArgumentException.
            this.m_DepRoleController = controller as DepRoleController;
            if (m_DepRoleController == null)
            {
                throw new ArgumentException(ConfigurationResources.ControllerPassedInIsOfWrongType);
            }
        }
    }
}
