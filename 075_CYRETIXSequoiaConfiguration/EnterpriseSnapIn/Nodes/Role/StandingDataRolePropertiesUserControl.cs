/*
 * WinForms control that edits a StandingDataRole's name, description and print client name through
 * bsStandingDataRole. The role sits as the only item in m_StandingDataRoleList, which is the
 * binding source's data source. DefaultControls binds an existing RoleNode's role, and
 * SetUpBlankRecord binds a role that the controller creates under a RoleHeaderNode. Both methods
 * record that node as ParentNode, which UpdateParentNode later reads. Saving and validation go to
 * the controller, which must be a StandingDataRoleController.
 */
using System;
using System.Collections.ObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.MmcFramework;
using CYRETIX.Sequoia.SecurityObjectModel;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
    public class StandingDataRolePropertiesUserControl :
        RoleUserControlBase, IPropertiesUserControl
    {
        #region Declarations

        /// <summary>
        /// Typed view of the base Controller, used for validation; only the two constructors that
        /// take a controller set it.
        /// </summary>
        private StandingDataRoleController m_StandingDataRoleController;
        /// <summary>
        /// Always emptied before one role is added, so index 0 is the bound role.
        /// </summary>
        private readonly EntityList<StandingDataRole> m_StandingDataRoleList =
            new EntityList<StandingDataRole>();

        #endregion

        #region Constructor

        public StandingDataRolePropertiesUserControl()
        {
            InitializeComponent();
        }

        public StandingDataRolePropertiesUserControl(MmcPropertyPage parentPage, IRoleController controller)
            :
                base(parentPage, controller)
        {
            InitializeComponent();

            SetStandingDataRoleController(controller);
        }



        public StandingDataRolePropertiesUserControl(ScopeNode parentNode, IRoleController controller)
            :
                base(parentNode, controller)
        {
            InitializeComponent();

            SetStandingDataRoleController(controller);
        }

        /// <summary>
        /// Any other controller type, CrmRoleController among them, is rejected at construction
        /// with ArgumentException, not later at validation.
        /// </summary>
        private void SetStandingDataRoleController(IRoleController controller)
        {
            m_StandingDataRoleController = controller as StandingDataRoleController;
            if (m_StandingDataRoleController == null)
            {

                throw new ArgumentException(ConfigurationResources.ControllerPassedInIsOfWrongType);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Edit mode: the node must be a RoleNode and is stored as ParentNode before its role is
        /// bound.
        /// </summary>
        public void DefaultControls(ScopeNode parentNode)
        {
            RoleNode roleNode = parentNode as RoleNode;

            if (roleNode == null)
            {
                throw new InvalidOperationException(ConfigurationResources.InvalidScopeNode);
            }

            ParentNode = roleNode;

            SetBindings(roleNode.RoleEntity);
        }

        private void SetBindings(IRole role)
        {
            // A null or non-StandingDataRole role throws here, so the list never holds a role of
            // the wrong type.
            StandingDataRole standingDataRole = role as StandingDataRole;

            if (standingDataRole == null)
            {
                throw new
                    InvalidOperationException(ConfigurationResources.RoleIsNotOfTheCorrectType);
            }

            m_StandingDataRoleList.Clear();
            m_StandingDataRoleList.Add(standingDataRole);

            bsStandingDataRole.DataSource = m_StandingDataRoleList;
        }

        public bool SaveData()
        {
            // Commits pending control values into the bound role so SaveRole sees them.
            bsStandingDataRole.EndEdit();
            bool savedOk = false;

            try
            {
                // A PersistenceManagerSaveException goes to the base unique-name handler with the
                // label text, and false is returned.
                savedOk = Controller.SaveRole();
            }
            catch (PersistenceManagerSaveException ex)
            {
                HandleUniqueRoleNameConstraint(ex,
                    lblRoleName.Text);
            }

            return savedOk;
        }

        public void UpdateParentNode()
        {
            // In add mode ParentNode is the RoleHeaderNode stored by SetUpBlankRecord, and the new
            // RoleNode is hung under it; in edit mode only the node's display name follows
            // RoleName.
            if (Adding)
            {
                RoleNode newRoleNode = new RoleNode();
                newRoleNode.SetupNode(m_StandingDataRoleList[0], (ParentNode as RoleHeaderNode).MainOrganisationNode);

                ParentNode.Children.Add(newRoleNode);
            }
            else
            {
                ParentPage.ParentNode.DisplayName = m_StandingDataRoleList[0].RoleName;
            }
        }

        public Collection<string> GetErrorList()
        {
            // Validation rules belong to the controller rather than to this control.
            return m_StandingDataRoleController.GetErrorListForStandingDataRolePropertyUserControl();
        }

        public void SetUpBlankRecord(ScopeNode parentNode)
        {
            // Add mode: only a RoleHeaderNode is accepted, and it is stored as ParentNode before
            // the role is created.
            RoleHeaderNode roleHeaderNode = parentNode as RoleHeaderNode;
            if (roleHeaderNode == null)
            {
                throw new InvalidOperationException(ConfigurationResources.InvalidScopeNode);
            }

            ParentNode = roleHeaderNode;

            // If the controller returns anything but a StandingDataRole, the "as" gives null and
            // SetBindings throws.
            StandingDataRole standingDataRole = Controller.CreateNewEntity() as StandingDataRole;
            SetBindings(standingDataRole);
        }

        /// <summary>
        /// Ends the current edit on the binding source when the selection changes, pushing the
        /// value into the bound role.
        /// </summary>
        private void cboSettingsBadge_SelectedIndexChanged(object sender, EventArgs e)
        {
            bsStandingDataRole.EndEdit();
        }

        #endregion


        #region Dispose and InitializeComponent

        /// <summary>
        /// The components container owns cbmStandingDataRole and bsStandingDataRole, so disposing
        /// it releases both.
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
        /// cbmStandingDataRole binds txtRoleName, txtDescription (multiline) and txtPrintClientName
        /// to RoleName, Description and PrintClientName; the Tag "Standing Data Role" becomes the
        /// page title.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cbmStandingDataRole = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.bsStandingDataRole = new System.Windows.Forms.BindingSource(this.components);
            this.txtRoleName = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.txtPrintClientName = new System.Windows.Forms.TextBox();
            this.lblRoleName = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblPrintClientName = new System.Windows.Forms.Label();
            this.lblMandatoryFlag = new System.Windows.Forms.Label();
            this.lblInstruction = new System.Windows.Forms.Label();
            this.lblMandatoryIndicatorRoleName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.cbmStandingDataRole)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsStandingDataRole)).BeginInit();
            this.SuspendLayout();
            // 
            // cbmStandingDataRole
            // 
            this.cbmStandingDataRole.BindingSource = this.bsStandingDataRole;
            this.cbmStandingDataRole.BoundType = typeof(CYRETIX.Sequoia.SecurityObjectModel.StandingDataRole);
            this.cbmStandingDataRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtRoleName, typeof(CYRETIX.Sequoia.SecurityObjectModel.StandingDataRole), "RoleName"));
            this.cbmStandingDataRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtDescription, typeof(CYRETIX.Sequoia.SecurityObjectModel.StandingDataRole), "Description"));
            this.cbmStandingDataRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPrintClientName, typeof(CYRETIX.Sequoia.SecurityObjectModel.StandingDataRole), "PrintClientName"));
            // 
            // bsStandingDataRole
            // 
            this.bsStandingDataRole.DataSource = typeof(CYRETIX.Sequoia.SecurityObjectModel.StandingDataRole);
            // 
            // txtRoleName
            // 
            this.txtRoleName.Location = new System.Drawing.Point(138, 15);
            this.txtRoleName.Name = "txtRoleName";
            this.txtRoleName.Size = new System.Drawing.Size(192, 20);
            this.txtRoleName.TabIndex = 1;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(138, 39);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(192, 63);
            this.txtDescription.TabIndex = 3;
            // 
            // txtPrintClientName
            // 
            this.txtPrintClientName.Location = new System.Drawing.Point(138, 188);
            this.txtPrintClientName.Name = "txtPrintClientName";
            this.txtPrintClientName.Size = new System.Drawing.Size(150, 20);
            this.txtPrintClientName.TabIndex = 7;
            // 
            // lblRoleName
            // 
            this.lblRoleName.AutoSize = true;
            this.lblRoleName.Location = new System.Drawing.Point(56, 18);
            this.lblRoleName.Name = "lblRoleName";
            this.lblRoleName.Size = new System.Drawing.Size(60, 13);
            this.lblRoleName.TabIndex = 0;
            this.lblRoleName.Text = "Role Name";
            this.lblRoleName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(56, 42);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(60, 13);
            this.lblDescription.TabIndex = 2;
            this.lblDescription.Text = "Description";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPrintClientName
            // 
            this.lblPrintClientName.AutoSize = true;
            this.lblPrintClientName.Location = new System.Drawing.Point(28, 191);
            this.lblPrintClientName.Name = "lblPrintClientName";
            this.lblPrintClientName.Size = new System.Drawing.Size(88, 13);
            this.lblPrintClientName.TabIndex = 6;
            this.lblPrintClientName.Text = "Print Client Name";
            this.lblPrintClientName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMandatoryFlag
            // 
            this.lblMandatoryFlag.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMandatoryFlag.ForeColor = System.Drawing.Color.Red;
            this.lblMandatoryFlag.Location = new System.Drawing.Point(28, 330);
            this.lblMandatoryFlag.Name = "lblMandatoryFlag";
            this.lblMandatoryFlag.Size = new System.Drawing.Size(9, 13);
            this.lblMandatoryFlag.TabIndex = 19;
            this.lblMandatoryFlag.Text = "*";
            // 
            // lblInstruction
            // 
            this.lblInstruction.AutoSize = true;
            this.lblInstruction.Location = new System.Drawing.Point(40, 330);
            this.lblInstruction.Name = "lblInstruction";
            this.lblInstruction.Size = new System.Drawing.Size(128, 13);
            this.lblInstruction.TabIndex = 18;
            this.lblInstruction.Text = "indicates mandatory fields";
            // 
            // lblMandatoryIndicatorRoleName
            // 
            this.lblMandatoryIndicatorRoleName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMandatoryIndicatorRoleName.ForeColor = System.Drawing.Color.Red;
            this.lblMandatoryIndicatorRoleName.Location = new System.Drawing.Point(126, 18);
            this.lblMandatoryIndicatorRoleName.Name = "lblMandatoryIndicatorRoleName";
            this.lblMandatoryIndicatorRoleName.Size = new System.Drawing.Size(9, 13);
            this.lblMandatoryIndicatorRoleName.TabIndex = 20;
            this.lblMandatoryIndicatorRoleName.Text = "*";
            // 
            // StandingDataRolePropertiesUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblMandatoryIndicatorRoleName);
            this.Controls.Add(this.lblMandatoryFlag);
            this.Controls.Add(this.lblInstruction);
            this.Controls.Add(this.txtPrintClientName);
            this.Controls.Add(this.lblPrintClientName);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtRoleName);
            this.Controls.Add(this.lblRoleName);
            this.Name = "StandingDataRolePropertiesUserControl";
            this.Tag = "Standing Data Role";
            ((System.ComponentModel.ISupportInitialize)(this.cbmStandingDataRole)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsStandingDataRole)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Dispose and InitializeComponent


        private System.ComponentModel.IContainer components;
        private FensaFen.UI.WinForms.ControlBindingManager cbmStandingDataRole;
        private System.Windows.Forms.BindingSource bsStandingDataRole;
        private System.Windows.Forms.TextBox txtRoleName;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label lblRoleName;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtPrintClientName;
        private System.Windows.Forms.Label lblPrintClientName;
        private System.Windows.Forms.Label lblMandatoryFlag;
        private System.Windows.Forms.Label lblInstruction;
        private System.Windows.Forms.Label lblMandatoryIndicatorRoleName;
    }
}
