#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.MmcFramework;
using CYRETIX.Sequoia.SecurityObjectModel;
using FensaFen.Persistence;

#endregion

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
    public partial class ImportAirRoleUserControl : RoleUserControlBase, IPropertiesUserControl
    {
        /// <summary>
        /// A more specific version of the Role controller - this is the ImportAirRoleController
        /// </summary>
        private ImportAirRoleController m_ImportAirRoleController;

        /// <summary>
        /// The one and only ImportAirRole
        /// </summary>
        private readonly EntityList<ImportAirRole> m_RoleEntityList = new EntityList<ImportAirRole>();


        /// <summary>
        /// The UI version of the badges assigned to this role.  Used for display.
        /// </summary>
        private List<ImportAirRoleBadgeDisplay> m_AgentBadgeDisplay = new List<ImportAirRoleBadgeDisplay>();


        /// <summary>
        /// Used by mmc to setup usercontrol. Has to be called usercontrol, parent is always one or the other.
        /// constructor required for MMC
        /// </summary>
        public ImportAirRoleUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Used when a property sheet created
        /// </summary>
        /// <param name="parentPage">the parent property page</param>
        /// <param name="controller">the controller to use with this tab</param>
        public ImportAirRoleUserControl(MmcPropertyPage parentPage, IRoleController controller)
            : base(parentPage, controller)
        {
            InitializeComponent();

            SetImportAirRoleController(controller);
        }

        /// <summary>
        /// Used in the 'Add' context
        /// </summary>
        /// <param name="parentNode">The parent node that the AddRole() command was called from</param>
        /// <param name="controller">The Controller to use - should be ImportAirRole</param>
        public ImportAirRoleUserControl(ScopeNode parentNode, IRoleController controller)
            : base(parentNode, controller)
        {
            InitializeComponent();

            SetImportAirRoleController(controller);
        }


        /// <summary>
        /// This method is called when ever additional ControlBindingDescriptors are required. 
        /// This is used by the generic Role handling code to have declarative controls such as drop-downs 
        /// pre-populated before the standard control bindings are made.
        /// Basically this call means that the newly added control needs to be added to the Control Bindings Descriptor (earlier known as the Control Bindings Manager as well)
        /// </summary>
        /// <param name="parentNode">The parent node</param>
        public void DefaultControls(ScopeNode parentNode)
        {
            var rn = parentNode as RoleNode;
            if (rn == null)
            {
                throw new InvalidOperationException(ConfigurationResources.InvalidScopeNode);
            }

            m_RoleEntityList.Add(rn.RoleEntity as ImportAirRole);

            //Bind
            SetBindings();
        }

        /// <summary>
        /// Persistence code nice and simple as it is covered by base.
        /// </summary>
        /// <returns>A boolean representing the Save status.</returns>        
        public bool SaveData()
        {
            bsImportAirRole.EndEdit();

            var result = false;

            //This raises an exception when a unique index constraint , such as a role name, is saved
            try
            {
                result = Controller.SaveRole();
            }
            catch (PersistenceManagerSaveException e)
            {
                HandleUniqueRoleNameConstraint(e, this.lblRoleName.Text);
            }

            return result;
        }

        /// <summary>
        /// Update the parent.  This ensures the treeview updates can happen.
        /// Similar in nature to the SaveData().  
        /// Handle it any way, your object might not have its own page.  
        /// </summary>
        public void UpdateParentNode()
        {
            if (Adding)
            {
                //Important if this is a new one then there will be no node in the tree, so you need to create a new node and add the category
                //This means when the tree is iterated - all places that relied on the category for lookups are 100% ready for action.
                var newRn = new RoleNode();

                var cn = ParentNode as RoleHeaderNode;
                if (cn == null)
                {
                    throw new InvalidOperationException(ConfigurationResources.InvalidParentNodePassedRoleHeaderNodeExpected);
                }

                newRn.SetupNode(m_RoleEntityList[0], cn.MainOrganisationNode);
                ParentNode.Children.Add(newRn);
            }
            else
            {
                ((Microsoft.ManagementConsole.Node)ParentPage.ParentNode).DisplayName = m_RoleEntityList[0].RoleName;
            }
        }

        /// <summary>
        /// Override this method before Saving a new Entity - return a list of mandatory properties that still haven't been completed
        /// </summary>
        /// <returns>Collection of errors - if the property has not been assigned, then the name representing the property should be added to the Collection - if not Collection count = 0</returns>
        public Collection<string> GetErrorList()
        {
            var errorList = new Collection<string>();

            if (string.IsNullOrEmpty(this.txtRoleName.Text.Trim()))
            {
                errorList.Add(ConfigurationResources.RoleName);
            }

            if (string.IsNullOrEmpty(this.txtPrintClientName.Text.Trim()))
            {
                errorList.Add(ConfigurationResources.PrintClientName);
            }

            return errorList;
        }

        /// <summary>
        /// Set up a new blank record and bindings - this method is required for MMC, MMC calls this when a new usercontrol is created
        /// </summary>
        /// <param name="parentNode"> </param>
        public void SetUpBlankRecord(ScopeNode parentNode)
        {
            var newRole = Controller.CreateNewEntity() as ImportAirRole;

            m_RoleEntityList.Clear();
            m_RoleEntityList.Add(newRole);

            SetBindings();
        }


        /// <summary>
        /// Setup the bindings for this control
        /// </summary>
        private void SetBindings()
        {
            SetRoleBindings();
            SetRepresentationBindings();
            SetAgentBadgeBindings();
        }

        private void SetRoleBindings()
        {
            bsImportAirRole.DataSource = m_RoleEntityList;
        }

        private void SetRepresentationBindings()
        {
            bsRepresentation.DataSource = m_ImportAirRoleController.Representations;
        }

        private void SetAgentBadgeBindings()
        {
            //apply all the badges to the binding source.  This can be an agent badge or a drn recipient
            m_AgentBadgeDisplay = m_ImportAirRoleController.GetAssignedBadgesForDisplay();
            this.bsAgentBadges.DataSource = m_AgentBadgeDisplay;
            this.lstAgentBadges.DataSource = bsAgentBadges;
            this.lstAgentBadges.DisplayMember = ((ImportAirRoleBadgeDisplay)null).GetMemberName(x => x.Display);
            this.lstAgentBadges.ValueMember = ((ImportAirRoleBadgeDisplay)null).GetMemberName(x => x.BadgeID);
        }


        /// <summary>
        /// Determines if a valid ImportAirRoleController was passed in
        /// </summary>
        /// <param name="controller">controller to check for the correct type</param>
        private void SetImportAirRoleController(IRoleController controller)
        {
            m_ImportAirRoleController = controller as ImportAirRoleController;
            if (m_ImportAirRoleController == null)
            {
                throw new ArgumentException(ConfigurationResources.ControllerPassedInIsOfWrongType);
            }
        }


        #region Event Handlers

        //controls do not have a default 'update on save' so do this manually
        private void cboSettingsDefaultRepresentation_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.bsImportAirRole.EndEdit();
        }

        /// <summary>
        /// Shows an additional dialog allowing the user to select additional agent badges to add to the role
        /// </summary>
        /// <param name="sender">unused</param>
        /// <param name="e">unused</param>
        private void btnAddAgentBadge_Click(object sender, EventArgs e)
        {
            //find out if there are badges that can be added
            var agentBadgeList = m_ImportAirRoleController.GetAvailableAgentBadges();

            if (agentBadgeList.Count > 0)
            {
                ShowAddAgentBadgeDialogBox(agentBadgeList);
            }
            else
            {
                MessageBox.Show(ConfigurationResources.NoFurtherBadgesAvailable,
                    ConfigurationResources.AddBadge, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows the add badge dialog to the user
        /// </summary>
        /// <param name="agentBadgeList">List of agent badges that can still be assignable to this role</param>
        private void ShowAddAgentBadgeDialogBox(EntityList<Badge> agentBadgeList)
        {
            var addBadgeDialog = new AddBadgeDialog(agentBadgeList);
            if (addBadgeDialog.ShowDialog() == DialogResult.OK)
            {
                Badge badgeToAdd = addBadgeDialog.BadgeToAdd;
                m_ImportAirRoleController.AddBadgeToRole(badgeToAdd, this.bsAgentBadges);
            }
        }

        /// <summary>
        /// Remove a badge from an import air role
        /// </summary>
        /// <param name="sender">unused</param>
        /// <param name="e">unused</param>
        private void btnRemoveAgentBadge_Click(object sender, EventArgs e)
        {
            if (m_RoleEntityList.Count == 0 || lstAgentBadges.SelectedValue == null)
            {
                return;
            }

            //find if the badge has been assigned
            var currentBadge = new EntityList<Badge>(m_RoleEntityList[0].Settings.Badges)
                .Find(badge => { return badge.BadgeID == (Guid)lstAgentBadges.SelectedValue; });

            if (currentBadge != null)
            {
                PromptUserToRemoveBadge(currentBadge);
            }
        }

        /// <summary>
        /// Prompts the user to see if they want to remove a badge from the role
        /// </summary>
        /// <param name="currentBadge">Badge to be removed</param>
        private void PromptUserToRemoveBadge(Badge currentBadge)
        {
            //double check with the user this is really what they want to do
            if (MessageBox.Show(string.Format(ConfigurationResources.AreYouSureYouWantToRemoveXBadge, currentBadge.RoleDisplay),
                                    ConfigurationResources.RemoveBadge, MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                DialogResult.Yes)
            {
                m_ImportAirRoleController.RemoveBadgeFromRole(currentBadge, m_AgentBadgeDisplay, this.bsAgentBadges);
            }
        }

        #endregion
    }
}
