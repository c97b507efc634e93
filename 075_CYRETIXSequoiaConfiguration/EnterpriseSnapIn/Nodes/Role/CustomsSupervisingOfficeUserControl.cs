using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.MmcFramework;
using CYRETIX.Sequoia.SecurityObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
    public partial class CustomsSupervisingOfficeUserControl : RoleUserControlBase, IPropertiesUserControl
    {
        #region Private Fields

        private CustomsWarehouseRoleController m_CustomsWarehouseRoleController;
        private EntityList<CustomsWarehouseRole> m_CustomsWarehouseRoleList = new EntityList<CustomsWarehouseRole>();

        #endregion
        #region Constructors

        /// <summary>
        /// constructor
        /// </summary>
        public CustomsSupervisingOfficeUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// override constructor
        /// </summary>
        /// <param name="parentPage">the parent page</param>
        /// <param name="controller">the controller</param>
        public CustomsSupervisingOfficeUserControl(MmcPropertyPage parentPage, IRoleController controller)
            : base(parentPage, controller)
        {
            InitializeComponent();
            SetController(controller);
        }

        /// <summary>
        /// Overload constructor. Designed for the new entity creation.
        /// </summary>
        /// <param name="parentNode">the role header node</param>
        /// <param name="controller">The controller of this control</param>
        public CustomsSupervisingOfficeUserControl(ScopeNode parentNode, IRoleController controller)
            : base(parentNode, controller)
        {
            InitializeComponent();
            SetController(controller);
        }

        private void SetController(IRoleController controller)
        {
            m_CustomsWarehouseRoleController = controller as CustomsWarehouseRoleController;

            if (m_CustomsWarehouseRoleController == null)
            {
                throw new ArgumentException(ConfigurationResources.ControllerPassedInIsOfWrongType);
            }
        }

        #endregion

        #region IPropertiesUserControl Members

        /// <summary>
        /// Set off the member item after retrieving from the database
        /// </summary>
        /// <param name="parentNode">the scope node.</param>
        public void DefaultControls(ScopeNode parentNode)
        {
            RoleNode theNode = parentNode as RoleNode;

            if (theNode == null)
            {
                throw new InvalidOperationException(ConfigurationResources.InvalidScopeNode);
            }

            ParentNode = theNode;
            SetBindings(theNode.RoleEntity);
        }

        private void SetBindings(IRole role)
        {
            CustomsWarehouseRole theEntity = role as CustomsWarehouseRole;

            if (theEntity == null)
            {
                throw new InvalidOperationException(ConfigurationResources.RoleIsNotOfTheCorrectType);
            }

            bsCustomsSupervisingOfficeAddressCountries.DataSource = m_CustomsWarehouseRoleController.CustomsSupervisingOfficeAddressCountries;
            m_CustomsWarehouseRoleList.Clear();
            m_CustomsWarehouseRoleList.Add(theEntity);
            bsCustomsWarehouseRole.DataSource = m_CustomsWarehouseRoleList;
        }

        /// <summary>
        /// Save any changes after validation.
        /// </summary>
        /// <returns>true if the changes saved successfully, otherwise false</returns>
        public bool SaveData()
        {
            bsCustomsWarehouseRole.EndEdit();
            bool SaveSuccessful = false;
            try
            {
                SaveSuccessful = Controller.SaveRole();
            }
            catch (PersistenceManagerSaveException ex)
            {
                if (!ex.Message.Contains("IX_RoleName"))
                {
                    throw;
                }
            }
            return SaveSuccessful;
        }

        /// <summary>
        /// Update the parent node for refreshing with the latest changes.
        /// </summary>
        public void UpdateParentNode()
        {
        }

        /// <summary>
        /// This will be used to check the missing mandatory information before saving
        /// </summary>
        /// <returns>the list of Error Message to be shown</returns>
        public Collection<string> GetErrorList()
        {
            return m_CustomsWarehouseRoleController.GetErrorListForCustomsSupervisingOfficeAddressPage();
        }

        /// <summary>
        /// Set up the blank record for new record creation
        /// </summary>
        /// <param name="parentNode">the scope node.</param>
        public void SetUpBlankRecord(ScopeNode parentNode)
        {
            // Validate the parameter
            RoleHeaderNode theRoleHeaderNode = parentNode as RoleHeaderNode;
            if (theRoleHeaderNode == null)
            {
                throw new InvalidOperationException(ConfigurationResources.InvalidScopeNode);
            }
            ParentNode = theRoleHeaderNode;

            CustomsWarehouseRole NewContact = Controller.CreateNewEntity() as CustomsWarehouseRole;
            SetBindings(NewContact);
        }

        #endregion
    }
}
