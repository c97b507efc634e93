/*
 * WinForms control that edits a CrmRole's name, description and print client name through the
 * bsRole binding source. The role sits as the only item in m_RoleEntityList, which is bsRole's
 * data source. DefaultControls loads the role of an existing RoleNode, and SetUpBlankRecord gets a
 * role from the controller. SaveData commits the binding edit and asks the controller to save.
 * UpdateParentNode then adds a RoleNode or renames the current one, and it reads item 0, so a role
 * must be bound first.
 */
using System;
using System.Collections.ObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.MmcFramework;
using CYRETIX.Sequoia.SecurityObjectModel;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
    public class CrmRolePropertiesUserControl : RoleUserControlBase, IPropertiesUserControl
    {
        #region Declarations
        /// <summary>
        /// Always emptied before the one role is added, so index 0 is the bound role.
        /// </summary>
        private readonly EntityList<CrmRole> m_RoleEntityList = new EntityList<CrmRole>();

        #endregion

        #region Constructor

        public CrmRolePropertiesUserControl() : base()
        {
            InitializeComponent();
        }

        public CrmRolePropertiesUserControl(MmcPropertyPage parentPage)
            :
                base(parentPage)
        {
            InitializeComponent();
        }

        public CrmRolePropertiesUserControl(MmcPropertyPage parentPage, IRoleController controller)
            :
                base(parentPage, controller)
        {
            InitializeComponent();
        }

        public CrmRolePropertiesUserControl(ScopeNode parentNode, IRoleController controller)
            :
                base(parentNode, controller)
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// Only a RoleNode is accepted; if its role is not a CrmRole, the "as" cast yields null and
        /// null is what gets bound.
        /// </summary>
        public void DefaultControls(ScopeNode parentNode)
        {
            RoleNode roleNode = parentNode as RoleNode;
            if (roleNode == null)
            {
                throw new InvalidOperationException(ConfigurationResources.InvalidScopeNode);
            }

            BindControls(roleNode.RoleEntity as CrmRole);
        }

        public bool SaveData()
        {
            // Pushes any value still in an edit box into the bound CrmRole; without it the last
            // typed change would not reach SaveRole.
            bsRole.EndEdit();
            bool savedOk = false;

            try
            {
                // A PersistenceManagerSaveException is passed to the base handler with the
                // role-name label text, and false is returned.
                savedOk = Controller.SaveRole();
            }
            catch (PersistenceManagerSaveException ex)
            {
                HandleUniqueRoleNameConstraint(ex, lblRoleName.Text);
            }

            return savedOk;
        }

        public void UpdateParentNode()
        {
            // Adding comes from the base class. In add mode a new RoleNode for the bound role is
            // put under the header node; otherwise only the existing node's display name follows
            // the edited RoleName.
            if (Adding)
            {
                RoleHeaderNode roleHeaderNode = ParentNode as RoleHeaderNode;
                if (roleHeaderNode == null)
                {
                    throw new InvalidOperationException(
                        ConfigurationResources.InvalidParentNodePassedRoleHeaderNodeExpected);
                }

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

            // Only the role name is mandatory: an empty box yields one entry,
            // ConfigurationResources.RoleName, and an empty list means the page is valid.
            if (txtRoleName.Text.Length == 0)
            {
                errorList.Add(ConfigurationResources.RoleName);
            }
            return errorList;
        }

        public void SetUpBlankRecord(ScopeNode parentNode)
        {
            // parentNode is not consulted; the controller's CreateNewEntity decides whether a new
            // role is made or the pending one is reused.
            CrmRole crmRole = Controller.CreateNewEntity() as CrmRole;
            BindControls(crmRole);
        }

        private void BindControls(CrmRole crmRole)
        {
            m_RoleEntityList.Clear();
            m_RoleEntityList.Add(crmRole);

            // Rebinding bsRole to the same list refreshes the controls for the new item.
            bsRole.DataSource = m_RoleEntityList;
        }

        #endregion Methods

        #region Dispose & Generated Controls

        /// <summary>
        /// The components container owns cbmRole and bsRole, so disposing it releases both
        /// bindings.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// cbmRole binds txtRoleName, txtDescription and txtPrintClientName through bsRole to
        /// RoleName, Description and PrintClientName; the Tag "Role Details" becomes the hosting
        /// page's title.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cbmRole = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.txtRoleName = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.txtPrintClientName = new System.Windows.Forms.TextBox();
            this.bsRole = new System.Windows.Forms.BindingSource(this.components);
            this.lblRoleName = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblPrintClientName = new System.Windows.Forms.Label();
            this.lblMandatoryIndicatorRoleName = new System.Windows.Forms.Label();
            this.lblMandatoryIndicatorFlag = new System.Windows.Forms.Label();
            this.lblInstruction = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.cbmRole)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRole)).BeginInit();
            this.SuspendLayout();
            // 
            // cbmRole
            // 
            this.cbmRole.BindingSource = this.bsRole;
            this.cbmRole.BoundType = typeof(CYRETIX.Sequoia.SecurityObjectModel.CrmRole);
            this.cbmRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtRoleName, typeof(CYRETIX.Sequoia.SecurityObjectModel.CrmRole), "RoleName"));
            this.cbmRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtDescription, typeof(CYRETIX.Sequoia.SecurityObjectModel.CrmRole), "Description"));
            this.cbmRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPrintClientName, typeof(CYRETIX.Sequoia.SecurityObjectModel.CrmRole), "PrintClientName"));
            // 
            // txtRoleName
            // 
            this.txtRoleName.Location = new System.Drawing.Point(130, 8);
            this.txtRoleName.Name = "txtRoleName";
            this.txtRoleName.Size = new System.Drawing.Size(216, 20);
            this.txtRoleName.TabIndex = 1;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(130, 32);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(216, 20);
            this.txtDescription.TabIndex = 3;
            // 
            // txtPrintClientName
            // 
            this.txtPrintClientName.Location = new System.Drawing.Point(130, 56);
            this.txtPrintClientName.Name = "txtPrintClientName";
            this.txtPrintClientName.Size = new System.Drawing.Size(216, 20);
            this.txtPrintClientName.TabIndex = 10;
            // 
            // bsRole
            // 
            this.bsRole.DataSource = typeof(CYRETIX.Sequoia.SecurityObjectModel.CrmRole);
            // 
            // lblRoleName
            // 
            this.lblRoleName.Location = new System.Drawing.Point(8, 8);
            this.lblRoleName.Name = "lblRoleName";
            this.lblRoleName.Size = new System.Drawing.Size(100, 20);
            this.lblRoleName.TabIndex = 0;
            this.lblRoleName.Text = "Role Name";
            this.lblRoleName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(8, 32);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(100, 20);
            this.lblDescription.TabIndex = 2;
            this.lblDescription.Text = "Description";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPrintClientName
            // 
            this.lblPrintClientName.Location = new System.Drawing.Point(8, 56);
            this.lblPrintClientName.Name = "lblPrintClientName";
            this.lblPrintClientName.Size = new System.Drawing.Size(100, 20);
            this.lblPrintClientName.TabIndex = 9;
            this.lblPrintClientName.Text = "Print Client Name";
            this.lblPrintClientName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMandatoryIndicatorRoleName
            // 
            this.lblMandatoryIndicatorRoleName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMandatoryIndicatorRoleName.ForeColor = System.Drawing.Color.Red;
            this.lblMandatoryIndicatorRoleName.Location = new System.Drawing.Point(114, 12);
            this.lblMandatoryIndicatorRoleName.Name = "lblMandatoryIndicatorRoleName";
            this.lblMandatoryIndicatorRoleName.Size = new System.Drawing.Size(9, 13);
            this.lblMandatoryIndicatorRoleName.TabIndex = 15;
            this.lblMandatoryIndicatorRoleName.Text = "*";
            // 
            // lblMandatoryIndicatorFlag
            // 
            this.lblMandatoryIndicatorFlag.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMandatoryIndicatorFlag.ForeColor = System.Drawing.Color.Red;
            this.lblMandatoryIndicatorFlag.Location = new System.Drawing.Point(28, 330);
            this.lblMandatoryIndicatorFlag.Name = "lblMandatoryIndicatorFlag";
            this.lblMandatoryIndicatorFlag.Size = new System.Drawing.Size(9, 13);
            this.lblMandatoryIndicatorFlag.TabIndex = 17;
            this.lblMandatoryIndicatorFlag.Text = "*";
            // 
            // lblInstruction
            // 
            this.lblInstruction.AutoSize = true;
            this.lblInstruction.Location = new System.Drawing.Point(40, 330);
            this.lblInstruction.Name = "lblInstruction";
            this.lblInstruction.Size = new System.Drawing.Size(128, 13);
            this.lblInstruction.TabIndex = 16;
            this.lblInstruction.Text = "indicates mandatory fields";
            // 
            // CrmRolePropertiesUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblMandatoryIndicatorFlag);
            this.Controls.Add(this.lblInstruction);
            this.Controls.Add(this.lblMandatoryIndicatorRoleName);
            this.Controls.Add(this.txtPrintClientName);
            this.Controls.Add(this.lblPrintClientName);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtRoleName);
            this.Controls.Add(this.lblRoleName);
            this.Name = "CrmRolePropertiesUserControl";
            this.Tag = "Role Details";
            ((System.ComponentModel.ISupportInitialize)(this.cbmRole)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRole)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Dispose & Generated Controls
        
        #region Declarations
        private System.ComponentModel.IContainer components;
        private FensaFen.UI.WinForms.ControlBindingManager cbmRole;
        private System.Windows.Forms.BindingSource bsRole;
        private System.Windows.Forms.TextBox txtRoleName;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label lblRoleName;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtPrintClientName;
        private System.Windows.Forms.Label lblPrintClientName;
        private System.Windows.Forms.Label lblMandatoryIndicatorRoleName;
        private System.Windows.Forms.Label lblMandatoryIndicatorFlag;
        private System.Windows.Forms.Label lblInstruction;

        #endregion
    }
}
