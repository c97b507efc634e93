namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
    partial class ExportAirRoleDeclarationSettingsUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Button btnRemoveAgentBadge;
            FensaFen.UI.ListConverter cboSettingsDefaultRepresentationListSource = new FensaFen.UI.ListConverter(typeof(SecurityObjectModel.Representation), FensaFen.UI.Editability.Default);
            this.bsRepresentation = new System.Windows.Forms.BindingSource(this.components);
            this.cbmExportAirRoleDeclarationSettings = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.bsExportAirRole = new System.Windows.Forms.BindingSource(this.components);
            this.txtRoleName = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.txtPrintClientName = new System.Windows.Forms.TextBox();
            this.cboSettingsDefaultRepresentation = new System.Windows.Forms.ComboBox();
            this.lblRoleName = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblPrintClientName = new System.Windows.Forms.Label();
            this.grpDeclarations = new System.Windows.Forms.GroupBox();
            this.lblSettingsDefaultRepresentation = new System.Windows.Forms.Label();
            this.lblMandatoryFlag = new System.Windows.Forms.Label();
            this.lblInstruction = new System.Windows.Forms.Label();
            this.lblMandatoryIndicatorPrintClientName = new System.Windows.Forms.Label();
            this.lblMandatoryIndicatorRoleName = new System.Windows.Forms.Label();
            this.lstAgentBadges = new System.Windows.Forms.ListBox();
            this.btnAddAgentBadge = new System.Windows.Forms.Button();
            this.lblAgentBadges = new System.Windows.Forms.Label();
            this.bsAgentBadges = new System.Windows.Forms.BindingSource(this.components);
            btnRemoveAgentBadge = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.bsRepresentation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmExportAirRoleDeclarationSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsExportAirRole)).BeginInit();
            this.grpDeclarations.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsAgentBadges)).BeginInit();
            this.SuspendLayout();
            // 
            // btnRemoveAgentBadge
            // 
            btnRemoveAgentBadge.Location = new System.Drawing.Point(309, 154);
            btnRemoveAgentBadge.Name = "btnRemoveAgentBadge";
            btnRemoveAgentBadge.Size = new System.Drawing.Size(55, 23);
            btnRemoveAgentBadge.TabIndex = 30;
            btnRemoveAgentBadge.Text = "&Remove";
            btnRemoveAgentBadge.UseVisualStyleBackColor = true;
            btnRemoveAgentBadge.Click += new System.EventHandler(this.btnRemoveAgentBadge_Click);
            // 
            // cbmExportAirRoleDeclarationSettings
            // 
            this.cbmExportAirRoleDeclarationSettings.BindingSource = this.bsExportAirRole;
            this.cbmExportAirRoleDeclarationSettings.BoundType = typeof(CYRETIX.Sequoia.SecurityObjectModel.ExportAirRole);
            cboSettingsDefaultRepresentationListSource.DisplayMember = "Description";
            cboSettingsDefaultRepresentationListSource.ListSource = this.bsRepresentation;
            this.cbmExportAirRoleDeclarationSettings.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtRoleName, typeof(CYRETIX.Sequoia.SecurityObjectModel.ExportAirRole), "RoleName"));
            this.cbmExportAirRoleDeclarationSettings.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtDescription, typeof(CYRETIX.Sequoia.SecurityObjectModel.ExportAirRole), "Description"));
            this.cbmExportAirRoleDeclarationSettings.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPrintClientName, typeof(CYRETIX.Sequoia.SecurityObjectModel.ExportAirRole), "PrintClientName"));
            this.cbmExportAirRoleDeclarationSettings.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.cboSettingsDefaultRepresentation, typeof(CYRETIX.Sequoia.SecurityObjectModel.ExportAirRole), "Settings.DefaultRepresentation", cboSettingsDefaultRepresentationListSource));
            // 
            // bsExportAirRole
            // 
            this.bsExportAirRole.DataSource = typeof(CYRETIX.Sequoia.SecurityObjectModel.ExportAirRole);
            // 
            // txtRoleName
            // 
            this.txtRoleName.Location = new System.Drawing.Point(112, 8);
            this.txtRoleName.Name = "txtRoleName";
            this.txtRoleName.Size = new System.Drawing.Size(251, 20);
            this.txtRoleName.TabIndex = 1;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(112, 32);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(251, 20);
            this.txtDescription.TabIndex = 3;
            // 
            // txtPrintClientName
            // 
            this.txtPrintClientName.Location = new System.Drawing.Point(112, 56);
            this.txtPrintClientName.Name = "txtPrintClientName";
            this.txtPrintClientName.Size = new System.Drawing.Size(251, 20);
            this.txtPrintClientName.TabIndex = 5;
            // 
            // cboSettingsDefaultRepresentation
            // 
            this.cboSettingsDefaultRepresentation.Location = new System.Drawing.Point(169, 18);
            this.cboSettingsDefaultRepresentation.Name = "cboSettingsDefaultRepresentation";
            this.cboSettingsDefaultRepresentation.Size = new System.Drawing.Size(170, 21);
            this.cboSettingsDefaultRepresentation.TabIndex = 1;
            this.cboSettingsDefaultRepresentation.SelectedIndexChanged += new System.EventHandler(this.cboSettingsDefaultRepresentation_SelectedIndexChanged);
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
            this.lblPrintClientName.TabIndex = 4;
            this.lblPrintClientName.Text = "Print Client Name";
            this.lblPrintClientName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpDeclarations
            // 
            this.grpDeclarations.Controls.Add(this.cboSettingsDefaultRepresentation);
            this.grpDeclarations.Controls.Add(this.lblSettingsDefaultRepresentation);
            this.grpDeclarations.Location = new System.Drawing.Point(12, 183);
            this.grpDeclarations.Name = "grpDeclarations";
            this.grpDeclarations.Size = new System.Drawing.Size(352, 48);
            this.grpDeclarations.TabIndex = 6;
            this.grpDeclarations.TabStop = false;
            this.grpDeclarations.Text = "Declarations";
            // 
            // lblSettingsDefaultRepresentation
            // 
            this.lblSettingsDefaultRepresentation.Location = new System.Drawing.Point(12, 18);
            this.lblSettingsDefaultRepresentation.Name = "lblSettingsDefaultRepresentation";
            this.lblSettingsDefaultRepresentation.Size = new System.Drawing.Size(123, 21);
            this.lblSettingsDefaultRepresentation.TabIndex = 0;
            this.lblSettingsDefaultRepresentation.Text = "Default Representation";
            this.lblSettingsDefaultRepresentation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMandatoryFlag
            // 
            this.lblMandatoryFlag.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMandatoryFlag.ForeColor = System.Drawing.Color.Red;
            this.lblMandatoryFlag.Location = new System.Drawing.Point(29, 234);
            this.lblMandatoryFlag.Name = "lblMandatoryFlag";
            this.lblMandatoryFlag.Size = new System.Drawing.Size(8, 13);
            this.lblMandatoryFlag.TabIndex = 19;
            this.lblMandatoryFlag.Text = "*";
            // 
            // lblInstruction
            // 
            this.lblInstruction.AutoSize = true;
            this.lblInstruction.Location = new System.Drawing.Point(41, 234);
            this.lblInstruction.Name = "lblInstruction";
            this.lblInstruction.Size = new System.Drawing.Size(128, 13);
            this.lblInstruction.TabIndex = 18;
            this.lblInstruction.Text = "indicates mandatory fields";
            // 
            // lblMandatoryIndicatorPrintClientName
            // 
            this.lblMandatoryIndicatorPrintClientName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMandatoryIndicatorPrintClientName.ForeColor = System.Drawing.Color.Red;
            this.lblMandatoryIndicatorPrintClientName.Location = new System.Drawing.Point(102, 60);
            this.lblMandatoryIndicatorPrintClientName.Name = "lblMandatoryIndicatorPrintClientName";
            this.lblMandatoryIndicatorPrintClientName.Size = new System.Drawing.Size(8, 13);
            this.lblMandatoryIndicatorPrintClientName.TabIndex = 17;
            this.lblMandatoryIndicatorPrintClientName.Text = "*";
            // 
            // lblMandatoryIndicatorRoleName
            // 
            this.lblMandatoryIndicatorRoleName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMandatoryIndicatorRoleName.ForeColor = System.Drawing.Color.Red;
            this.lblMandatoryIndicatorRoleName.Location = new System.Drawing.Point(102, 12);
            this.lblMandatoryIndicatorRoleName.Name = "lblMandatoryIndicatorRoleName";
            this.lblMandatoryIndicatorRoleName.Size = new System.Drawing.Size(8, 13);
            this.lblMandatoryIndicatorRoleName.TabIndex = 16;
            this.lblMandatoryIndicatorRoleName.Text = "*";
            // 
            // lstAgentBadges
            // 
            this.lstAgentBadges.FormattingEnabled = true;
            this.lstAgentBadges.Location = new System.Drawing.Point(113, 82);
            this.lstAgentBadges.Name = "lstAgentBadges";
            this.lstAgentBadges.Size = new System.Drawing.Size(190, 95);
            this.lstAgentBadges.TabIndex = 28;
            // 
            // btnAddAgentBadge
            // 
            this.btnAddAgentBadge.Location = new System.Drawing.Point(308, 125);
            this.btnAddAgentBadge.Name = "btnAddAgentBadge";
            this.btnAddAgentBadge.Size = new System.Drawing.Size(55, 23);
            this.btnAddAgentBadge.TabIndex = 29;
            this.btnAddAgentBadge.Text = "&Add";
            this.btnAddAgentBadge.UseVisualStyleBackColor = true;
            this.btnAddAgentBadge.Click += new System.EventHandler(this.btnAddAgentBadge_Click);
            // 
            // lblAgentBadges
            // 
            this.lblAgentBadges.Location = new System.Drawing.Point(9, 82);
            this.lblAgentBadges.Name = "lblAgentBadges";
            this.lblAgentBadges.Size = new System.Drawing.Size(100, 39);
            this.lblAgentBadges.TabIndex = 27;
            this.lblAgentBadges.Text = "Agent Badge Codes";
            this.lblAgentBadges.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ExportAirRoleDeclarationSettingsUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstAgentBadges);
            this.Controls.Add(btnRemoveAgentBadge);
            this.Controls.Add(this.btnAddAgentBadge);
            this.Controls.Add(this.lblAgentBadges);
            this.Controls.Add(this.lblMandatoryFlag);
            this.Controls.Add(this.lblInstruction);
            this.Controls.Add(this.lblMandatoryIndicatorPrintClientName);
            this.Controls.Add(this.lblMandatoryIndicatorRoleName);
            this.Controls.Add(this.grpDeclarations);
            this.Controls.Add(this.txtPrintClientName);
            this.Controls.Add(this.lblPrintClientName);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtRoleName);
            this.Controls.Add(this.lblRoleName);
            this.Name = "ExportAirRoleDeclarationSettingsUserControl";
            this.Size = new System.Drawing.Size(378, 258);
            this.Tag = "Role Name and Declaration";
            ((System.ComponentModel.ISupportInitialize)(this.bsRepresentation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmExportAirRoleDeclarationSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsExportAirRole)).EndInit();
            this.grpDeclarations.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsAgentBadges)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private FensaFen.UI.WinForms.ControlBindingManager cbmExportAirRoleDeclarationSettings;
        private System.Windows.Forms.TextBox txtRoleName;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.TextBox txtPrintClientName;
        private System.Windows.Forms.Label lblRoleName;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblPrintClientName;
        private System.Windows.Forms.GroupBox grpDeclarations;
        private System.Windows.Forms.BindingSource bsExportAirRole;
        private System.Windows.Forms.ComboBox cboSettingsDefaultRepresentation;
        private System.Windows.Forms.Label lblSettingsDefaultRepresentation;
        private System.Windows.Forms.BindingSource bsRepresentation;
        private System.Windows.Forms.Label lblMandatoryFlag;
        private System.Windows.Forms.Label lblInstruction;
        private System.Windows.Forms.Label lblMandatoryIndicatorPrintClientName;
        private System.Windows.Forms.Label lblMandatoryIndicatorRoleName;
        private System.Windows.Forms.ListBox lstAgentBadges;
        private System.Windows.Forms.Button btnAddAgentBadge;
        private System.Windows.Forms.Label lblAgentBadges;
        private System.Windows.Forms.BindingSource bsAgentBadges;
    }
}
