/*
 * Lets the user view and edit one control role: name, description and print client name through a
 * binding source, plus its list of profiles and its default gateway. The host first calls
 * DefaultControls for an existing role node or SetUpBlankRecord for a new entity. Both make that
 * role the only item in m_RoleEntityList and then run SetBindings, which fills the profile list
 * and the gateway combo. Before saving, the host calls GetErrorList to check mandatory fields.
 * SaveData copies the edits into the role and asks the controller to save, and UpdateParentNode
 * then adds a child node or renames the current one.
 */
#region Using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Configuration.Properties;
using CYRETIX.Sequoia.MmcFramework;
using CYRETIX.Sequoia.SecurityObjectModel;
using FensaFen.Persistence;
using FensaFen.UI.WinForms;

#endregion

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
    public class NctsControlRoleUserControl : RoleUserControlBase, IPropertiesUserControl
    {
        /// <summary>
        /// The role being edited, read by every method below, so DefaultControls or
        /// SetUpBlankRecord must run before any of them.
        /// </summary>
        private NctsControlRole m_CurrentRole;
        /// <summary>
        /// Holds the current role as its single item so the binding source has a list to bind to;
        /// UpdateParentNode reads it back at index 0.
        /// </summary>
        private readonly EntityList<NctsControlRole> m_RoleEntityList = new EntityList<NctsControlRole>();
        private System.ComponentModel.IContainer components;
        private FensaFen.UI.WinForms.ControlBindingManager cbmNctsControlRole;
        private System.Windows.Forms.BindingSource bsNctsControlRole;
        private System.Windows.Forms.Label lblRoleName;
        private System.Windows.Forms.TextBox txtRoleName;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label lblPrintClientName;
        private System.Windows.Forms.TextBox txtPrintClientName;
        private System.Windows.Forms.Label lblMandatoryIndicatorRoleName;
        private System.Windows.Forms.Label lblMandatoryIndicatorPrintClientName;
        private System.Windows.Forms.Label lblInstruction;
        private System.Windows.Forms.Label lblMandatoryFlag;
        private System.Windows.Forms.ListBox lstProfiles;
        private System.Windows.Forms.Button btnAddProfile;
        private System.Windows.Forms.Label lblProfiles;
        private System.Windows.Forms.Label lblMandatoryProfileIndicator;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblDefaultGateway;
        private System.Windows.Forms.ComboBox cboDefaultGateway;

        public NctsControlRoleUserControl()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        public NctsControlRoleUserControl(MmcPropertyPage parentPage, IRoleController controller)
            : base(parentPage, controller)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }


        public NctsControlRoleUserControl(ScopeNode parentNode, IRoleController controller)
            : base(parentNode, controller)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Throws InvalidOperationException if the node is not a RoleNode; the entity is cast to
        /// NctsControlRole.
        /// </summary>
        public void DefaultControls(ScopeNode parentNode)
        {
            var currentNode = parentNode as RoleNode;
            if (currentNode == null) throw new InvalidOperationException(ConfigurationResources.InvalidScopeNode);
            m_CurrentRole = currentNode.RoleEntity as NctsControlRole;
            m_RoleEntityList.Add(m_CurrentRole);
            SetBindings();
        }

        private void SetBindings()
        {
            // Binding this list, rather than the entity type set in InitializeComponent, lets the
            // ControlBindingManager descriptors fill the three text boxes from the role.
            bsNctsControlRole.DataSource = m_RoleEntityList;
            // The role holds link records, so each record's profile is taken out; the list box
            // stores the profile entities so RemoveProfileClickHandler can cast them back.
            var nctsProfiles = m_CurrentRole.NctsRoleProfiles.Select(roleProfile => roleProfile.NctsProfile).ToList();

            foreach (var profile in nctsProfiles)
                lstProfiles.Items.Add(profile);

            lstProfiles.DisplayMember = Utilities.GetMemberName<NctsProfile>(x => x.ProfileDescription);

            SetGatewayList();
        }


        private void SetGatewayList()
        {
            // The combo offers the two gateway rows. A null gateway entity is added as a third
            // item only when the role has no default, so the combo can show "unset" and
            // GetErrorList can reject it.
            IList<Gateway> gateways = new List<Gateway>();
            gateways.Add(GatewayDataRow.NCTS(m_CurrentRole.PersistenceManager));
            gateways.Add(GatewayDataRow.Email(m_CurrentRole.PersistenceManager));

            //add a null entry if the default gateway is not set
            if (m_CurrentRole.Settings.DefaultGateway == null ||
                m_CurrentRole.Settings.DefaultGateway.IsNullEntity)
            {
                var nullEntity = m_CurrentRole.PersistenceManager.GetNullEntity<Gateway>();
                gateways.Add(nullEntity);

                // DataSource is set before SelectedItem because the selection can only match items
                // that are already loaded.
                cboDefaultGateway.DataSource = gateways;
                cboDefaultGateway.SelectedItem = nullEntity;
            }
            else
            {
                cboDefaultGateway.DataSource = gateways;
                // This only selects something if the stored gateway equals one of the two rows in
                // the list.
                cboDefaultGateway.SelectedItem = m_CurrentRole.Settings.DefaultGateway;
            }

            cboDefaultGateway.DisplayMember = Utilities.GetMemberName<Gateway>(x => x.GatewayName);
        }

        public bool SaveData()
        {
            // EndEdit commits pending text box edits into the role so the save sees the last typed
            // values.
            bsNctsControlRole.EndEdit();
            // The gateway combo is not data-bound, so its choice is copied by hand; the
            // null-entity placeholder would be stored as it is, which GetErrorList reports as an
            // error.
            m_CurrentRole.Settings.DefaultGateway = cboDefaultGateway.SelectedItem as Gateway;

            var flag = false;
            // Only PersistenceManagerSaveException is caught. It goes to the base class's
            // unique-name handler with the role-name label text, and false is returned. Other
            // exceptions propagate.
            try
            {
                flag = Controller.SaveRole();
            }
            catch (PersistenceManagerSaveException ex1)
            {
                HandleUniqueRoleNameConstraint(ex1, lblRoleName.Text);
            }

            return flag;
        }

        public void UpdateParentNode()
        {
            // Adding comes from the base class. When it is set, a RoleNode for the saved role is
            // built under the RoleHeaderNode; otherwise the open node is renamed to the possibly
            // edited role name.
            if (Adding)
            {
                var node = new RoleNode();
                var parentNode = ParentNode as RoleHeaderNode;

                if (parentNode == null)
                {
                    throw new InvalidOperationException(ConfigurationResources.InvalidParentNodePassedRoleHeaderNodeExpected);
                }

                node.SetupNode(m_RoleEntityList[0], parentNode.MainOrganisationNode);
                ParentNode.Children.Add(node);
            }
            else
            {
                ParentPage.ParentNode.DisplayName = m_RoleEntityList[0].RoleName;
            }
        }

        public System.Collections.ObjectModel.Collection<string> GetErrorList()
        {
            var errors = new System.Collections.ObjectModel.Collection<string>();

            // Trim makes whitespace-only input count as empty. Each failed check appends one
            // message, so an empty collection means the page is valid.
            if (string.IsNullOrEmpty(txtRoleName.Text.Trim()))
            {
                errors.Add(ConfigurationResources.RoleName);
            }
            if (string.IsNullOrEmpty(txtPrintClientName.Text.Trim()))
            {
                errors.Add(ConfigurationResources.PrintClientName);
            }

            // This counts list box items, which stay in step with the role's links because the add
            // and remove handlers change both.
            if (lstProfiles.Items.Count == 0)
            {
                errors.Add(Resources.NctsRoleProfileIsMandatoryError);
            }

            //make sure a default gateway is actually selected
            var gateway = cboDefaultGateway.SelectedItem as Gateway;
            // The null-entity placeholder added by SetGatewayList counts as no selection.
            if (gateway == null || gateway.IsNullEntity)
            {
                errors.Add(Resources.NctsRoleDefaultGatewayMandatoryError);    
            }

            return errors;
        }

        public void SetUpBlankRecord(ScopeNode parentNode)
        {
            m_CurrentRole = Controller.CreateNewEntity() as NctsControlRole;
            m_RoleEntityList.Clear();
            m_RoleEntityList.Add(m_CurrentRole);
            lstProfiles.Items.Clear();
            // Dropping the old data source clears the previous role's gateway list and selection
            // before SetBindings builds a new one.
            cboDefaultGateway.DataSource = null;

            SetBindings();
        }

        void AddProfileClickHandler(object sender, EventArgs e)
        {
            // If no profiles exist at all, the user is told so; otherwise only profiles not yet
            // linked to this role are offered.
            var allNctsProfiles = m_CurrentRole.PersistenceManager.GetEntities<NctsProfile>();

            if (allNctsProfiles.Count == 0)
            {
                // Display a warning message
                MessageBox.Show(Resources.NctsRoleNoProfilesCreatedAlertMessage,
                                Resources.NctsRoleAddProfileCaption,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Stop);

                return;
            }
            // Example: with profiles A, B and C, and A already linked, the dialog is offered B and
            // C. The == test matches a linked profile by reference unless the type overloads
            // equality.
            var nctsProfiles = allNctsProfiles.Where(
                    nctsProfile =>
                    !m_CurrentRole.NctsRoleProfiles.Any(x => x.NctsProfile == nctsProfile)).ToList();

            if (nctsProfiles.Count > 0)
            {
                var dialog = new AddNctsProfileDialog(nctsProfiles);
                var dialogResult = dialog.ShowDialog();

                if (dialogResult != DialogResult.OK)
                    return;

                // The entity and the list box are updated together so the mandatory-profile check
                // sees the change.
                m_CurrentRole.AddNctsProfile(dialog.ProfileToAdd);
                lstProfiles.Items.Add(dialog.ProfileToAdd);
            }
            else
            {
                //profiles exist but aren't available to be added to the controller
                MessageBox.Show(Resources.NctsRoleNoAvailableProfilesMessage,
                                Resources.NctsRoleAddProfileCaption,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Stop);
                return;
            }
        }

        void RemoveProfileClickHandler(object sender, EventArgs e)
        {
            // Nothing happens when no row is selected.
            if (lstProfiles.Items.Count == 0 || lstProfiles.SelectedIndex < 0)
            {
                return;
            }

            var nctsProfile = lstProfiles.Items[lstProfiles.SelectedIndex] as NctsProfile;
            if (nctsProfile == null || nctsProfile.IsNullEntity) return;

            var dialogResult = MessageBox.Show(string.Format(Resources.NctsRoleRemoveProfileXPrompt, nctsProfile.ProfileDescription),
                                               Resources.NctsRoleRemoveProfileCaption,
                                               MessageBoxButtons.YesNo,
                                               MessageBoxIcon.Question);

            // With YesNo buttons, any answer other than No is Yes, so the removal goes ahead.
            if (dialogResult == DialogResult.No) return;

            m_CurrentRole.RemoveNctsProfile(nctsProfile);
            lstProfiles.Items.Remove(nctsProfile);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components owns the binding manager and the binding source created in
            // InitializeComponent.
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cbmNctsControlRole = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.bsNctsControlRole = new System.Windows.Forms.BindingSource(this.components);
            this.txtRoleName = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.txtPrintClientName = new System.Windows.Forms.TextBox();
            this.lblRoleName = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblPrintClientName = new System.Windows.Forms.Label();
            this.lblMandatoryIndicatorRoleName = new System.Windows.Forms.Label();
            this.lblMandatoryIndicatorPrintClientName = new System.Windows.Forms.Label();
            this.lblInstruction = new System.Windows.Forms.Label();
            this.lblMandatoryFlag = new System.Windows.Forms.Label();
            this.lstProfiles = new System.Windows.Forms.ListBox();
            this.btnAddProfile = new System.Windows.Forms.Button();
            this.lblProfiles = new System.Windows.Forms.Label();
            this.lblMandatoryProfileIndicator = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblDefaultGateway = new System.Windows.Forms.Label();
            this.cboDefaultGateway = new System.Windows.Forms.ComboBox();
            System.Windows.Forms.Button btnRemoveProfile = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.cbmNctsControlRole)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsNctsControlRole)).BeginInit();
            this.SuspendLayout();
            // 
            // btnRemoveProfile
            // 
            btnRemoveProfile.Location = new System.Drawing.Point(293, 208);
            btnRemoveProfile.Name = "btnRemoveProfile";
            btnRemoveProfile.Size = new System.Drawing.Size(55, 23);
            btnRemoveProfile.TabIndex = 12;
            btnRemoveProfile.Text = "&Remove";
            btnRemoveProfile.UseVisualStyleBackColor = true;
            btnRemoveProfile.Click += new System.EventHandler(this.RemoveProfileClickHandler);
            // 
            // cbmNctsControlRole
            // 
            this.cbmNctsControlRole.BindingSource = this.bsNctsControlRole;
            this.cbmNctsControlRole.BoundType = typeof(CYRETIX.Sequoia.SecurityObjectModel.NctsControlRole);
            this.cbmNctsControlRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtRoleName, typeof(CYRETIX.Sequoia.SecurityObjectModel.NctsControlRole), "RoleName"));
            this.cbmNctsControlRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtDescription, typeof(CYRETIX.Sequoia.SecurityObjectModel.NctsControlRole), "Description"));
            this.cbmNctsControlRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPrintClientName, typeof(CYRETIX.Sequoia.SecurityObjectModel.NctsControlRole), "PrintClientName"));
            // 
            // bsNctsControlRole
            // 
            this.bsNctsControlRole.DataSource = typeof(CYRETIX.Sequoia.SecurityObjectModel.NctsControlRole);
            // 
            // txtRoleName
            // 
            this.txtRoleName.Location = new System.Drawing.Point(119, 8);
            this.txtRoleName.Name = "txtRoleName";
            this.txtRoleName.Size = new System.Drawing.Size(176, 20);
            this.txtRoleName.TabIndex = 2;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(119, 32);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(176, 20);
            this.txtDescription.TabIndex = 4;
            // 
            // txtPrintClientName
            // 
            this.txtPrintClientName.Location = new System.Drawing.Point(119, 56);
            this.txtPrintClientName.Name = "txtPrintClientName";
            this.txtPrintClientName.Size = new System.Drawing.Size(176, 20);
            this.txtPrintClientName.TabIndex = 7;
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
            this.lblDescription.TabIndex = 3;
            this.lblDescription.Text = "Description";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPrintClientName
            // 
            this.lblPrintClientName.Location = new System.Drawing.Point(8, 56);
            this.lblPrintClientName.Name = "lblPrintClientName";
            this.lblPrintClientName.Size = new System.Drawing.Size(100, 20);
            this.lblPrintClientName.TabIndex = 5;
            this.lblPrintClientName.Text = "Print Client Name";
            this.lblPrintClientName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMandatoryIndicatorRoleName
            // 
            this.lblMandatoryIndicatorRoleName.AutoSize = true;
            this.lblMandatoryIndicatorRoleName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMandatoryIndicatorRoleName.ForeColor = System.Drawing.Color.Red;
            this.lblMandatoryIndicatorRoleName.Location = new System.Drawing.Point(100, 12);
            this.lblMandatoryIndicatorRoleName.Name = "lblMandatoryIndicatorRoleName";
            this.lblMandatoryIndicatorRoleName.Size = new System.Drawing.Size(13, 13);
            this.lblMandatoryIndicatorRoleName.TabIndex = 1;
            this.lblMandatoryIndicatorRoleName.Text = "*";
            // 
            // lblMandatoryIndicatorPrintClientName
            // 
            this.lblMandatoryIndicatorPrintClientName.AutoSize = true;
            this.lblMandatoryIndicatorPrintClientName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMandatoryIndicatorPrintClientName.ForeColor = System.Drawing.Color.Red;
            this.lblMandatoryIndicatorPrintClientName.Location = new System.Drawing.Point(100, 60);
            this.lblMandatoryIndicatorPrintClientName.Name = "lblMandatoryIndicatorPrintClientName";
            this.lblMandatoryIndicatorPrintClientName.Size = new System.Drawing.Size(13, 13);
            this.lblMandatoryIndicatorPrintClientName.TabIndex = 6;
            this.lblMandatoryIndicatorPrintClientName.Text = "*";
            // 
            // lblInstruction
            // 
            this.lblInstruction.AutoSize = true;
            this.lblInstruction.Location = new System.Drawing.Point(46, 334);
            this.lblInstruction.Name = "lblInstruction";
            this.lblInstruction.Size = new System.Drawing.Size(128, 13);
            this.lblInstruction.TabIndex = 17;
            this.lblInstruction.Text = "indicates mandatory fields";
            // 
            // lblMandatoryFlag
            // 
            this.lblMandatoryFlag.AutoSize = true;
            this.lblMandatoryFlag.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMandatoryFlag.ForeColor = System.Drawing.Color.Red;
            this.lblMandatoryFlag.Location = new System.Drawing.Point(34, 334);
            this.lblMandatoryFlag.Name = "lblMandatoryFlag";
            this.lblMandatoryFlag.Size = new System.Drawing.Size(13, 13);
            this.lblMandatoryFlag.TabIndex = 16;
            this.lblMandatoryFlag.Text = "*";
            // 
            // lstProfiles
            // 
            this.lstProfiles.FormattingEnabled = true;
            this.lstProfiles.Location = new System.Drawing.Point(119, 84);
            this.lstProfiles.Name = "lstProfiles";
            this.lstProfiles.Size = new System.Drawing.Size(168, 147);
            this.lstProfiles.TabIndex = 10;
            // 
            // btnAddProfile
            // 
            this.btnAddProfile.Location = new System.Drawing.Point(293, 179);
            this.btnAddProfile.Name = "btnAddProfile";
            this.btnAddProfile.Size = new System.Drawing.Size(55, 23);
            this.btnAddProfile.TabIndex = 11;
            this.btnAddProfile.Text = "&Add";
            this.btnAddProfile.UseVisualStyleBackColor = true;
            this.btnAddProfile.Click += new System.EventHandler(this.AddProfileClickHandler);
            // 
            // lblProfiles
            // 
            this.lblProfiles.Location = new System.Drawing.Point(8, 84);
            this.lblProfiles.Name = "lblProfiles";
            this.lblProfiles.Size = new System.Drawing.Size(100, 20);
            this.lblProfiles.TabIndex = 8;
            this.lblProfiles.Text = "Ncts Profiles";
            this.lblProfiles.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMandatoryProfileIndicator
            // 
            this.lblMandatoryProfileIndicator.AutoSize = true;
            this.lblMandatoryProfileIndicator.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMandatoryProfileIndicator.ForeColor = System.Drawing.Color.Red;
            this.lblMandatoryProfileIndicator.Location = new System.Drawing.Point(100, 88);
            this.lblMandatoryProfileIndicator.Name = "lblMandatoryProfileIndicator";
            this.lblMandatoryProfileIndicator.Size = new System.Drawing.Size(13, 13);
            this.lblMandatoryProfileIndicator.TabIndex = 9;
            this.lblMandatoryProfileIndicator.Text = "*";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(103, 241);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(13, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "*";
            // 
            // lblDefaultGateway
            // 
            this.lblDefaultGateway.Location = new System.Drawing.Point(8, 237);
            this.lblDefaultGateway.Name = "lblDefaultGateway";
            this.lblDefaultGateway.Size = new System.Drawing.Size(100, 20);
            this.lblDefaultGateway.TabIndex = 13;
            this.lblDefaultGateway.Text = "Default Gateway";
            this.lblDefaultGateway.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboDefaultGateway
            // 
            this.cboDefaultGateway.FormattingEnabled = true;
            this.cboDefaultGateway.Location = new System.Drawing.Point(119, 237);
            this.cboDefaultGateway.Name = "cboDefaultGateway";
            this.cboDefaultGateway.Size = new System.Drawing.Size(168, 21);
            this.cboDefaultGateway.TabIndex = 15;
            // 
            // NctsControlRoleUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cboDefaultGateway);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblDefaultGateway);
            this.Controls.Add(this.lblMandatoryProfileIndicator);
            this.Controls.Add(this.lblProfiles);
            this.Controls.Add(btnRemoveProfile);
            this.Controls.Add(this.btnAddProfile);
            this.Controls.Add(this.lstProfiles);
            this.Controls.Add(this.lblMandatoryFlag);
            this.Controls.Add(this.lblInstruction);
            this.Controls.Add(this.lblMandatoryIndicatorPrintClientName);
            this.Controls.Add(this.lblMandatoryIndicatorRoleName);
            this.Controls.Add(this.txtPrintClientName);
            this.Controls.Add(this.lblPrintClientName);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtRoleName);
            this.Controls.Add(this.lblRoleName);
            this.Name = "NctsControlRoleUserControl";
            this.Tag = "NCTS Role Configuration";
            ((System.ComponentModel.ISupportInitialize)(this.cbmNctsControlRole)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsNctsControlRole)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
