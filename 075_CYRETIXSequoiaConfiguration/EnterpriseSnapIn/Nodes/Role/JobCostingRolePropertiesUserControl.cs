using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.MmcFramework;
using CYRETIX.Sequoia.SecurityObjectModel;
using FensaFen.Persistence;
using FensaFen.Util;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
    /// <summary>
    /// UserControl for setting/viewing Job Costing specific properties for a Job Costing Role.
    /// </summary>
    public partial class JobCostingRolePropertiesUserControl : RoleUserControlBase, IPropertiesUserControl
    {
        #region Private Fields

        private JobCostingRoleController m_JobCostingRoleController;
        private EntityList<JobCostingRole> m_JobCostingRoleList = new EntityList<JobCostingRole>();

        #endregion

        #region Constructors

        /// <summary>
        /// Designer use only.
        /// </summary>
        public JobCostingRolePropertiesUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor for use when this UserControl is used as a property page UserControl
        /// </summary>
        /// <param name="parentPage">Property page the UserControl has been placed onto.</param>
        /// <param name="controller">Controller used to store common role data.</param>
        public JobCostingRolePropertiesUserControl(MmcPropertyPage parentPage, IRoleController controller)
            : base(parentPage, controller)
        {
            InitializeComponent();
            SetJobCostingRoleController(controller);
        }

        /// <summary>
        /// Constructor for use when this UserControl is used as a view UserControl for a ScopeNode
        /// </summary>
        /// <param name="parentNode">Node that the UserControl will be used on.</param>
        /// <param name="controller">Controller used to store common role data.</param>
        public JobCostingRolePropertiesUserControl(ScopeNode parentNode,IRoleController controller)
            : base(parentNode,controller)
        {
            InitializeComponent();
            SetJobCostingRoleController(controller);
        }

        /// <summary>
        /// Checks the type of the role controller and sets the private controller object.
        /// </summary>
        /// <param name="controller">Controller for use with Job Costing roles.</param>
        private void SetJobCostingRoleController(IRoleController controller)
        {
            m_JobCostingRoleController = controller as JobCostingRoleController;
            if (m_JobCostingRoleController == null)
            {
                throw new ArgumentException(ConfigurationResources.ControllerPassedInIsOfWrongType);
            }

        }

        #endregion

        #region IPropertiesUserControl

        /// <summary>
        /// Populates the controls with data from the Role entity.
        /// </summary>
        /// <param name="parentNode">Node that was selected in the Administration Console.</param>
        public void DefaultControls(ScopeNode parentNode)
        {
            RoleNode node = parentNode as RoleNode;
            if (node == null)
            {
                throw new InvalidOperationException(ConfigurationResources.InvalidScopeNode);
            }
            ParentNode = node;
            SetBindings(node.RoleEntity);
        }

        /// <summary>
        /// Set up the UserControl to view Job Costing details.
        /// </summary>
        /// <param name="role">Job Costing Role passed in from the selected Node</param>
        private void SetBindings(IRole role)
        {
            JobCostingRole jobCostingRole = role as JobCostingRole;
            if (jobCostingRole == null)
            {
                throw new InvalidOperationException(ConfigurationResources.RoleIsNotOfTheCorrectType);
            }

            m_JobCostingRoleList.Clear();
            m_JobCostingRoleList.Add(jobCostingRole);

            bsJobCostingRole.DataSource = m_JobCostingRoleList;
        }

        /// <summary>
        /// Save the entity held by this UserControl.
        /// </summary>
        /// <returns>True if the data was saved successfully otherwise false.</returns>
        public bool SaveData()
        {
            bsJobCostingRole.EndEdit();

            bool saveSucceeded = false;

            try
            {
                saveSucceeded = Controller.SaveRole();
            }
            catch (PersistenceManagerSaveException saveEx)
            {
                HandleUniqueRoleNameConstraint(saveEx, lblRoleName.Text);                
            }
            
            return saveSucceeded;
        }

        /// <summary>
        /// Update the node in the tree representing the Role entity.
        /// </summary>
        public void UpdateParentNode()
        {
            if (Adding)
            {
                RoleNode node = new RoleNode();
                node.SetupNode(m_JobCostingRoleList[0], (ParentNode as RoleHeaderNode).MainOrganisationNode);
                ParentNode.Children.Add(node);
            }
        }

        /// <summary>
        /// Get the error list for the Job Costing properties UserControl only 
        /// as general role errors will be obtained by another UserControl controller.
        /// </summary>
        /// <returns>List of errors for the properties UserControl.</returns>
        public System.Collections.ObjectModel.Collection<string> GetErrorList()
        {
            return m_JobCostingRoleController.GetErrorListForJobCostingPropertyUserControl();
        }

        /// <summary>
        /// Setup a blank record of the UserControl data ready to populate a new role.
        /// </summary>
        /// <param name="parentNode">Selected node in the Administration Console</param>
        public void SetUpBlankRecord(ScopeNode parentNode)
        {
            RoleHeaderNode node = parentNode as RoleHeaderNode;
            if (node == null)
            {
                throw new InvalidOperationException(ConfigurationResources.InvalidScopeNode);
            }
            ParentNode = node;

            JobCostingRole entity = m_JobCostingRoleController.CreateNewEntity() as JobCostingRole;
            SetBindings(entity);
        }

        #endregion
    }
}
