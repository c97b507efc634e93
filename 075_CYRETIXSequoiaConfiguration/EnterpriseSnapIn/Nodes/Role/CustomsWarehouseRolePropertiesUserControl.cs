/*
 * A WinForms user control that edits a customs warehouse role's name, description and default
 * badge, built either by a property page or by a wizard. Both non-designer constructors insist on
 * a CustomsWarehouseRoleController, whose badge, country and warehouse type lists feed the binding
 * sources. Before use, the host calls DefaultControls with an existing role node or
 * SetUpBlankRecord with a role header node; both bind the role through a one-item list. SaveData
 * then commits pending edits and hands the save to the controller, and UpdateParentNode either
 * attaches a new RoleNode or renames the edited node, reading the role bound earlier.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.MmcFramework;
using CYRETIX.Sequoia.SecurityObjectModel;
using FensaFen.Persistence;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
	/// <summary>
	/// Customs Warehouse role user control.
	/// </summary>
	public class CustomsWarehouseRolePropertiesUserControl : RoleUserControlBase, IPropertiesUserControl
	{
		/// <summary>
		/// After SetBindings this list holds exactly one role, the one being edited;
		/// UpdateParentNode reads it back from index 0.
		/// </summary>
		private readonly EntityList<CustomsWarehouseRole> customsWarehouseRoleList = new EntityList<CustomsWarehouseRole>();
		/// <summary>
		/// Typed view of the same controller the base class keeps, needed for the entity lists and
		/// the page-specific error check.
		/// </summary>
		private CustomsWarehouseRoleController customsWarehouseRoleController;

		#region constructors

		/// <summary>
		/// Standard constructor used by VS designer, do not use.
		/// </summary>
		public CustomsWarehouseRolePropertiesUserControl()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Constructor when called by the propertiespage.
		/// </summary>
		/// <param name="parentPage">The MMC property page object which called this create process</param>
		/// <param name="controller">The current controller</param>
		public CustomsWarehouseRolePropertiesUserControl(MmcPropertyPage parentPage, IRoleController controller)
			: base(parentPage, controller)
		{
			this.InitializeComponent();
			SetController(controller);
		}

		/// <summary>
		/// Constructor when called by the wizard.
		/// </summary>
		/// <param name="parentNode">The scope node object which called this create process</param>
		/// <param name="controller">The current controller</param>
		public CustomsWarehouseRolePropertiesUserControl(CYRETIX.Sequoia.MmcFramework.ScopeNode parentNode, IRoleController controller)
			: base(parentNode, controller)
		{
			this.InitializeComponent();
			SetController(controller);
		}

		private void SetController(IRoleController controller)
		{
			// The as cast yields null for both a null controller and a controller of another type,
			// so either case throws.
			this.customsWarehouseRoleController = controller as CustomsWarehouseRoleController;

			if (this.customsWarehouseRoleController == null)
			{
				throw new ArgumentException(ConfigurationResources.ControllerPassedInIsOfWrongType);
			}
		}

		#endregion

		#region interface implementations for IPropertiesUserControl

		/// <summary>
		/// Method to get the bindings setup and the parent node set for this user control.
		/// </summary>
		/// <param name="parentNode">The node object which called this create process</param>
		public void DefaultControls(CYRETIX.Sequoia.MmcFramework.ScopeNode parentNode)
		{
			RoleNode roleNode = parentNode as RoleNode;

			if (roleNode == null)
			{
				throw new InvalidOperationException(ConfigurationResources.InvalidScopeNode);
			}

			this.ParentNode = roleNode;

			// Binds the entity held by the node, not the controller's RoleEntity.
			SetBindings(roleNode.RoleEntity);
		}

		private void SetBindings(IRole role)
		{
			CustomsWarehouseRole transitWarehouseRole = role as CustomsWarehouseRole;

			if (transitWarehouseRole == null)
			{
				throw new InvalidOperationException(ConfigurationResources.RoleIsNotOfTheCorrectType);
			}

            // The controller fills these lists in SetUpEntityLists only after it has constructed
            // its controls, which is why binding happens here rather than in a constructor.
            bsBadgeCodes.DataSource = this.customsWarehouseRoleController.BadgeCodes;
			bsMainAddressCountries.DataSource = this.customsWarehouseRoleController.MainAddressCountries;
			bsWarehouseTypeCodes.DataSource = this.customsWarehouseRoleController.WarehouseTypeCodes;

			// Clearing first keeps the list at one item when bindings are set again.
			this.customsWarehouseRoleList.Clear();
			this.customsWarehouseRoleList.Add(transitWarehouseRole);

			this.bsCustomsWarehouseRole.DataSource = this.customsWarehouseRoleList;
		}

		/// <summary>
		/// Method to save all the changes to the database.
		/// </summary>
		/// <returns>Returns whether the save was successful or not</returns>
		public bool SaveData()
		{
			// Pushes values still pending in the bound controls into the entity, so the save sees
			// them.
			this.bsCustomsWarehouseRole.EndEdit();

			bool rc=false;

		    try
		    {
                rc=this.Controller.SaveRole();
            }
            catch(PersistenceManagerSaveException uniqueConstraintViolation)
		    {
                // A PersistenceManagerSaveException is passed with the role name label's text to
                // the base handler, and rc stays false.
                HandleUniqueRoleNameConstraint(uniqueConstraintViolation, this.lblRoleName.Text);
            }

            return rc;
		}

		/// <summary>
		/// Method to update the parent node after the properties changes have been put into action.
		/// </summary>
		public void UpdateParentNode()
		{
			if (this.Adding)
			{
				RoleNode roleNode = new RoleNode();

				RoleHeaderNode roleHeaderNode = this.ParentNode as RoleHeaderNode;

				if (roleHeaderNode == null)
				{
					throw new InvalidOperationException("ParentNode");
				}

				// Builds the tree node from the role bound by SetUpBlankRecord.
				roleNode.SetupNode(this.customsWarehouseRoleList[0], roleHeaderNode.MainOrganisationNode);
                roleHeaderNode.Children.Add(roleNode);
			}
			else
			{
                // Uses the page's node, so this branch relies on the control having been built by
                // a property page.
                this.ParentPage.ParentNode.DisplayName = this.customsWarehouseRoleList[0].RoleName;
			}
		}

		/// <summary>
		/// Method asks the user control for a list of any fields in error e.g. mandatory fields missing
		/// </summary>
		/// <returns>Returns the list of any errors back to the calling propertiespage so that it can check if it is ok to save.</returns>
		public Collection<string> GetErrorList()
		{
			return this.customsWarehouseRoleController.GetErrorListForWarehouseRolePropertyPage();
		}

		public void SetUpBlankRecord(ScopeNode parentNode)
		{
			RoleHeaderNode roleHeaderNode = parentNode as RoleHeaderNode;

			if (roleHeaderNode == null)
			{
				throw new InvalidOperationException(ConfigurationResources.InvalidScopeNode);
			}

			this.ParentNode = roleHeaderNode;

            // CreateNewEntity reuses the controller's current role if it has unsaved changes, so
            // entered values survive; if the result is not a customs warehouse role, SetBindings
            // throws.
            CustomsWarehouseRole transitWarehouseRole = this.Controller.CreateNewEntity() as CustomsWarehouseRole;
            SetBindings(transitWarehouseRole);
		}

		#endregion


		private void cboBadgeCode_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Commits the chosen badge into Settings.Badge at once. The badge list starts with a
			// null entity, and GetErrorList reports the badge as unset while that entry is
			// selected.
			this.bsCustomsWarehouseRole.EndEdit();
		}

        #region Form Designer
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            ListConverter serialConv_cboBadgeCode_Badge = new ListConverter(typeof(CYRETIX.Sequoia.SecurityObjectModel.Badge), Editability.Optional);
            this.bsBadgeCodes = new System.Windows.Forms.BindingSource(this.components);
            this.bsMainAddressCountries = new System.Windows.Forms.BindingSource(this.components);
            this.bsWarehouseTypeCodes = new System.Windows.Forms.BindingSource(this.components);
            this.cbmCustomsWarehouseRole = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.bsCustomsWarehouseRole = new System.Windows.Forms.BindingSource(this.components);
            this.txtRoleName = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.cboBadgeCode = new System.Windows.Forms.ComboBox();
            this.lblRoleName = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblMandatoryIndicatorRoleName = new System.Windows.Forms.Label();
            this.lblMandatoryFlag = new System.Windows.Forms.Label();
            this.lblInstruction = new System.Windows.Forms.Label();
            this.labelControl2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.grdBadges = new System.Windows.Forms.GroupBox();
            this.lblBadgeDescription = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bsBadgeCodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMainAddressCountries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsWarehouseTypeCodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmCustomsWarehouseRole)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCustomsWarehouseRole)).BeginInit();
            this.grdBadges.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbmCustomsWarehouseRole
            // 
            this.cbmCustomsWarehouseRole.BindingSource = this.bsCustomsWarehouseRole;
            this.cbmCustomsWarehouseRole.BoundType = typeof(CYRETIX.Sequoia.SecurityObjectModel.CustomsWarehouseRole);
            serialConv_cboBadgeCode_Badge.DisplayMember = "Role";
            serialConv_cboBadgeCode_Badge.ListSource = this.bsBadgeCodes;
            this.cbmCustomsWarehouseRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtRoleName, typeof(CYRETIX.Sequoia.SecurityObjectModel.CustomsWarehouseRole), "RoleName"));
            this.cbmCustomsWarehouseRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtDescription, typeof(CYRETIX.Sequoia.SecurityObjectModel.CustomsWarehouseRole), "Description"));
            this.cbmCustomsWarehouseRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.cboBadgeCode, typeof(CYRETIX.Sequoia.SecurityObjectModel.CustomsWarehouseRole), "Settings.Badge", serialConv_cboBadgeCode_Badge));
            // 
            // bsCustomsWarehouseRole
            // 
            this.bsCustomsWarehouseRole.DataSource = typeof(CYRETIX.Sequoia.SecurityObjectModel.CustomsWarehouseRole);
            // 
            // txtRoleName
            // 
            this.txtRoleName.Location = new System.Drawing.Point(122, 13);
            this.txtRoleName.Name = "txtRoleName";
            this.txtRoleName.Size = new System.Drawing.Size(192, 20);
            this.txtRoleName.TabIndex = 1;
            // 
            // lblRoleName
            // 
            this.lblRoleName.AutoSize = true;
            this.lblRoleName.Location = new System.Drawing.Point(48, 16);
            this.lblRoleName.Name = "lblRoleName";
            this.lblRoleName.Size = new System.Drawing.Size(60, 13);
            this.lblRoleName.TabIndex = 0;
            this.lblRoleName.Text = "Role Name";
            this.lblRoleName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(48, 42);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(60, 13);
            this.lblDescription.TabIndex = 2;
            this.lblDescription.Text = "Description";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMandatoryIndicatorRoleName
            // 
            this.lblMandatoryIndicatorRoleName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMandatoryIndicatorRoleName.ForeColor = System.Drawing.Color.Red;
            this.lblMandatoryIndicatorRoleName.Location = new System.Drawing.Point(106, 16);
            this.lblMandatoryIndicatorRoleName.Name = "lblMandatoryIndicatorRoleName";
            this.lblMandatoryIndicatorRoleName.Size = new System.Drawing.Size(8, 13);
            this.lblMandatoryIndicatorRoleName.TabIndex = 27;
            this.lblMandatoryIndicatorRoleName.Text = "*";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(122, 39);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(192, 63);
            this.txtDescription.TabIndex = 3;
            // 
            // lblMandatoryFlag
            // 
            this.lblMandatoryFlag.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMandatoryFlag.ForeColor = System.Drawing.Color.Red;
            this.lblMandatoryFlag.Location = new System.Drawing.Point(32, 330);
            this.lblMandatoryFlag.Name = "lblMandatoryFlag";
            this.lblMandatoryFlag.Size = new System.Drawing.Size(8, 13);
            this.lblMandatoryFlag.TabIndex = 29;
            this.lblMandatoryFlag.Text = "*";
            // 
            // lblInstruction
            // 
            this.lblInstruction.AutoSize = true;
            this.lblInstruction.Location = new System.Drawing.Point(44, 330);
            this.lblInstruction.Name = "lblInstruction";
            this.lblInstruction.Size = new System.Drawing.Size(128, 13);
            this.lblInstruction.TabIndex = 28;
            this.lblInstruction.Text = "indicates mandatory fields";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(252, 306);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(6, 13);
            this.labelControl2.TabIndex = 30;
            this.labelControl2.Text = "*";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(97, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(8, 13);
            this.label1.TabIndex = 35;
            this.label1.Text = "*";
            // 
            // cboBadgeCode
            // 
            this.cboBadgeCode.Location = new System.Drawing.Point(111, 41);
            this.cboBadgeCode.Name = "cboBadgeCode";
            this.cboBadgeCode.Size = new System.Drawing.Size(67, 21);
            this.cboBadgeCode.TabIndex = 26;
            this.cboBadgeCode.SelectedIndexChanged += new System.EventHandler(this.cboBadgeCode_SelectedIndexChanged);
            // 
            // grdBadges
            // 
            this.grdBadges.Controls.Add(this.lblBadgeDescription);
            this.grdBadges.Controls.Add(this.label1);
            this.grdBadges.Controls.Add(this.cboBadgeCode);
            this.grdBadges.Location = new System.Drawing.Point(11, 108);
            this.grdBadges.Name = "grdBadges";
            this.grdBadges.Size = new System.Drawing.Size(356, 98);
            this.grdBadges.TabIndex = 36;
            this.grdBadges.TabStop = false;
            this.grdBadges.Text = "Out of Warehouse Badge";
            // 
            // lblBadgeDescription
            // 
            this.lblBadgeDescription.AutoSize = true;
            this.lblBadgeDescription.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBadgeDescription.Location = new System.Drawing.Point(7, 20);
            this.lblBadgeDescription.Name = "lblBadgeDescription";
            this.lblBadgeDescription.Size = new System.Drawing.Size(290, 13);
            this.lblBadgeDescription.TabIndex = 0;
            this.lblBadgeDescription.Text = "Specify the default Badge to use for IFW/ISW Declarations.";
            // 
            // CustomsWarehouseRolePropertiesUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdBadges);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.lblMandatoryFlag);
            this.Controls.Add(this.lblInstruction);
            this.Controls.Add(this.lblMandatoryIndicatorRoleName);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtRoleName);
            this.Controls.Add(this.lblRoleName);
            this.Name = "CustomsWarehouseRolePropertiesUserControl";
            this.Size = new System.Drawing.Size(378, 368);
            this.Tag = "Main Warehouse Detail";
            ((System.ComponentModel.ISupportInitialize)(this.bsBadgeCodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMainAddressCountries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsWarehouseTypeCodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmCustomsWarehouseRole)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCustomsWarehouseRole)).EndInit();
            this.grdBadges.ResumeLayout(false);
            this.grdBadges.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

		/// <summary>
		/// Maps txtRoleName, txtDescription and cboBadgeCode to RoleName, Description and
		/// Settings.Badge of the role in bsCustomsWarehouseRole.
		/// </summary>
		private FensaFen.UI.WinForms.ControlBindingManager cbmCustomsWarehouseRole;
		private System.Windows.Forms.TextBox txtRoleName;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Label lblRoleName;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.BindingSource bsMainAddressCountries;
		private System.Windows.Forms.ComboBox cboBadgeCode;
		private System.Windows.Forms.BindingSource bsBadgeCodes;
        private System.Windows.Forms.BindingSource bsWarehouseTypeCodes;
		private System.Windows.Forms.BindingSource bsCustomsWarehouseRole;
		private System.Windows.Forms.Label lblMandatoryIndicatorRoleName;
		private System.Windows.Forms.Label lblMandatoryFlag;
		private System.Windows.Forms.Label lblInstruction;
        private System.Windows.Forms.Label labelControl2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox grdBadges;
        private System.Windows.Forms.Label lblBadgeDescription;
        private System.ComponentModel.IContainer components;

        #endregion

        #endregion 
	}

}
