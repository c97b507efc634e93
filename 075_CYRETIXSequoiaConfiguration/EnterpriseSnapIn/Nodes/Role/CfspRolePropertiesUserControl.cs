/*
 * Edits one CfspControlRole through bsRole, whose data source is a one-item list, so the
 * designer's binding manager can bind the name, description, print client name and two Settings
 * flags. DefaultControls, for an existing role on a RoleNode, or SetUpBlankRecord, for a role from
 * the controller, must run first to fill that list. SaveData saves through the shared controller.
 * UpdateParentNode then reads item 0 of the list. GetErrorList checks only that a role name was
 * typed.
 */
using System.Collections.ObjectModel;

using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.MmcFramework;
using CYRETIX.Sequoia.SecurityObjectModel;

using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
    public partial class CfspRolePropertiesUserControl : RoleUserControlBase, IPropertiesUserControl
    {
        #region Fields (1) 

        /// <summary>
        /// Empty until BindControls runs. After that it holds exactly one role, at index 0, because
        /// each bind clears the list before adding.
        /// </summary>
        private EntityList<CfspControlRole> m_RoleEntityList = new EntityList<CfspControlRole>();

        #endregion Fields 

        #region Constructors (4) 

        public CfspRolePropertiesUserControl()
        {
            InitializeComponent();
        }

        public CfspRolePropertiesUserControl(MmcPropertyPage parentPage)
            : base(parentPage)
        {
            InitializeComponent();
        }

        public CfspRolePropertiesUserControl(MmcPropertyPage parentPage, IRoleController controller)
            : base(parentPage, controller)
        {
            InitializeComponent();
        }

        public CfspRolePropertiesUserControl(ScopeNode parentNode, IRoleController controller)
            : base(parentNode, controller)
        {
            InitializeComponent();
        }

        #endregion Constructors 

        #region Methods (6) 

        public void DefaultControls(ScopeNode parentNode)
        {
            RoleNode roleNode = parentNode as RoleNode;

            if (roleNode == null)
            {
                throw new System.InvalidOperationException(ConfigurationResources.InvalidScopeNode);
            }

            BindControls(roleNode.RoleEntity as CfspControlRole);
        }

        public bool SaveData()
        {
            // EndEdit applies values still pending in the bound controls to the role before the
            // controller saves it.
            bsRole.EndEdit();
            bool success = false;

            try
            {
                // A PersistenceManagerSaveException is passed to HandleUniqueRoleNameConstraint
                // with the label text, and false is returned. Other exceptions propagate to the
                // caller.
                success = Controller.SaveRole();
            }
            catch (PersistenceManagerSaveException ex)
            {
                //check unique role name constraint
                HandleUniqueRoleNameConstraint(ex, lblRoleName.Text);
            }
            return success;
        }

        public void UpdateParentNode()
        {
            // When adding, a new RoleNode is built for the bound role and added under the
            // RoleHeaderNode. When editing, only the existing node's display name is refreshed
            // from the role name.
            if (Adding)
            {
                RoleHeaderNode roleHeaderNode = ParentNode as RoleHeaderNode;
                if (roleHeaderNode == null)
                    throw new System.InvalidOperationException(ConfigurationResources.InvalidParentNodePassedRoleHeaderNodeExpected);

                RoleNode roleNode = new RoleNode();
                roleNode.SetupNode(m_RoleEntityList[0], roleHeaderNode.MainOrganisationNode);

                ParentNode.Children.Add(roleNode);
            }
            else
            {
                ParentPage.ParentNode.DisplayName = m_RoleEntityList[0].RoleName;
            }
        }

        public Collection<string> GetErrorList()
        {
            Collection<string> errorList = new Collection<string>();

            // Only an empty role name is reported, using the RoleName resource string as the
            // message.
            if (txtRoleName.Text.Length == 0)
                errorList.Add(ConfigurationResources.RoleName);

            return errorList;
        }

        public void SetUpBlankRecord(ScopeNode parentNode)
        {
            // The controller may hand back its existing unsaved role instead of a new one.
            CfspControlRole role = Controller.CreateNewEntity() as CfspControlRole;
            BindControls(role);
        }

        private void BindControls(CfspControlRole cfspRole)
        {
            m_RoleEntityList.Clear();
            m_RoleEntityList.Add(cfspRole);

            bsRole.DataSource = m_RoleEntityList;
        }

        #endregion Methods 
    }
}
