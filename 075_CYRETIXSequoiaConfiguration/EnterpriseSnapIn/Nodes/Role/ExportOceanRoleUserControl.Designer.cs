namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
    using System;
    using System.Windows.Forms;

    partial class ExportOceanRoleUserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Button button2;
            this.bsRepresentation = new System.Windows.Forms.BindingSource(this.components);
            this.cbmExportOceanRole = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.bsExportOceanRole = new System.Windows.Forms.BindingSource(this.components);
            this.txtRoleName = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.txtPrintClientName = new System.Windows.Forms.TextBox();
            this.txtSettingsHbolFreeText = new System.Windows.Forms.TextBox();
            this.cboSettingsDefaultRepresentation = new System.Windows.Forms.ComboBox();
            this.chkSettingsAuthorisedForSDP = new System.Windows.Forms.CheckBox();
            this.lblRoleName = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblPrintClientName = new System.Windows.Forms.Label();
            this.lblSettingsHbolFreeText = new System.Windows.Forms.Label();
            this.lblSettingsDefaultRepresentation = new System.Windows.Forms.Label();
            this.lblSettingsAuthorisedForSDP = new System.Windows.Forms.Label();
            this.grpDeclarations = new System.Windows.Forms.GroupBox();
            this.grpOceanDocuments = new System.Windows.Forms.GroupBox();
            this.lblMandatoryFlag = new System.Windows.Forms.Label();
            this.lblInstruction = new System.Windows.Forms.Label();
            this.lblMandatoryIndicatorPrintClientName = new System.Windows.Forms.Label();
            this.lblMandatoryIndicatorRoleName = new System.Windows.Forms.Label();
            this.lstAgentBadges = new System.Windows.Forms.ListBox();
            this.btnAddAgentBadge = new System.Windows.Forms.Button();
            this.lblAgentBadges = new System.Windows.Forms.Label();
            this.bsAgentBadges = new System.Windows.Forms.BindingSource(this.components);
            button2 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.bsRepresentation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmExportOceanRole)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsExportOceanRole)).BeginInit();
            this.grpDeclarations.SuspendLayout();
            this.grpOceanDocuments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsAgentBadges)).BeginInit();
            this.SuspendLayout();
            // 
            // button2
            // 
            button2.Location = new System.Drawing.Point(312, 141);
            button2.Name = "btnRemoveAgentBadge";
            button2.Size = new System.Drawing.Size(55, 23);
            button2.TabIndex = 34;
            button2.Text = "&Remove";
            button2.UseVisualStyleBackColor = true;
            button2.Click += new System.EventHandler(this.btnRemoveAgentBadge_Click);
            // 
            // cbmExportOceanRole
            // 
            this.cbmExportOceanRole.BindingSource = this.bsExportOceanRole;
            this.cbmExportOceanRole.BoundType = typeof(CYRETIX.Sequoia.SecurityObjectModel.ExportOceanRole);
            FensaFen.UI.ListConverter resources3 = new FensaFen.UI.ListConverter(typeof(CYRETIX.Sequoia.SecurityObjectModel.Representation), FensaFen.UI.Editability.Optional);
            resources3.DisplayMember = "Description";
            resources3.ListSource = this.bsRepresentation;            
            this.cbmExportOceanRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtRoleName, typeof(CYRETIX.Sequoia.SecurityObjectModel.ExportOceanRole), "RoleName"));
            this.cbmExportOceanRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtDescription, typeof(CYRETIX.Sequoia.SecurityObjectModel.ExportOceanRole), "Description"));
            this.cbmExportOceanRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPrintClientName, typeof(CYRETIX.Sequoia.SecurityObjectModel.ExportOceanRole), "PrintClientName"));
            this.cbmExportOceanRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtSettingsHbolFreeText, typeof(CYRETIX.Sequoia.SecurityObjectModel.ExportOceanRole), "Settings.HbolFreeText", new global::FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Optional)));
            this.cbmExportOceanRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.cboSettingsDefaultRepresentation, typeof(CYRETIX.Sequoia.SecurityObjectModel.ExportOceanRole), "Settings.DefaultRepresentation", resources3));
            this.cbmExportOceanRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkSettingsAuthorisedForSDP, typeof(CYRETIX.Sequoia.SecurityObjectModel.ExportOceanRole), "Settings.AuthorisedForSDP", new global::FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Optional)));
            // 
            // bsExportOceanRole
            // 
            this.bsExportOceanRole.DataSource = typeof(CYRETIX.Sequoia.SecurityObjectModel.ExportOceanRole);
            // 
            // txtRoleName
            // 
            this.txtRoleName.Location = new System.Drawing.Point(112, 8);
            this.txtRoleName.Name = "txtRoleName";
            this.txtRoleName.Size = new System.Drawing.Size(255, 20);
            this.txtRoleName.TabIndex = 1;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(112, 32);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(255, 20);
            this.txtDescription.TabIndex = 3;
            // 
            // txtPrintClientName
            // 
            this.txtPrintClientName.Location = new System.Drawing.Point(112, 56);
            this.txtPrintClientName.Name = "txtPrintClientName";
            this.txtPrintClientName.Size = new System.Drawing.Size(255, 20);
            this.txtPrintClientName.TabIndex = 5;
            // 
            // txtSettingsHbolFreeText
            // 
            this.txtSettingsHbolFreeText.Location = new System.Drawing.Point(11, 37);
            this.txtSettingsHbolFreeText.Multiline = true;
            this.txtSettingsHbolFreeText.Name = "txtSettingsHbolFreeText";
            this.txtSettingsHbolFreeText.Size = new System.Drawing.Size(339, 48);
            this.txtSettingsHbolFreeText.TabIndex = 1;
            // 
            // cboSettingsDefaultRepresentation
            // 
            this.cboSettingsDefaultRepresentation.Location = new System.Drawing.Point(133, 14);
            this.cboSettingsDefaultRepresentation.Name = "cboSettingsDefaultRepresentation";
            this.cboSettingsDefaultRepresentation.Size = new System.Drawing.Size(150, 21);
            this.cboSettingsDefaultRepresentation.TabIndex = 1;
            this.cboSettingsDefaultRepresentation.SelectedIndexChanged += new EventHandler(this.cboSettingsDefaultRepresentation_SelectedIndexChanged);
            // 
            // chkSettingsAuthorisedForSDP
            // 
            this.chkSettingsAuthorisedForSDP.Location = new System.Drawing.Point(133, 35);
            this.chkSettingsAuthorisedForSDP.Name = "chkSettingsAuthorisedForSDP";
            this.chkSettingsAuthorisedForSDP.Size = new System.Drawing.Size(27, 24);
            this.chkSettingsAuthorisedForSDP.TabIndex = 3;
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
            // lblSettingsHbolFreeText
            // 
            this.lblSettingsHbolFreeText.Location = new System.Drawing.Point(8, 14);
            this.lblSettingsHbolFreeText.Name = "lblSettingsHbolFreeText";
            this.lblSettingsHbolFreeText.Size = new System.Drawing.Size(100, 20);
            this.lblSettingsHbolFreeText.TabIndex = 0;
            this.lblSettingsHbolFreeText.Text = "HBOL Free Text";
            this.lblSettingsHbolFreeText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSettingsDefaultRepresentation
            // 
            this.lblSettingsDefaultRepresentation.Location = new System.Drawing.Point(6, 14);
            this.lblSettingsDefaultRepresentation.Name = "lblSettingsDefaultRepresentation";
            this.lblSettingsDefaultRepresentation.Size = new System.Drawing.Size(121, 21);
            this.lblSettingsDefaultRepresentation.TabIndex = 0;
            this.lblSettingsDefaultRepresentation.Text = "Default Representation";
            this.lblSettingsDefaultRepresentation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSettingsAuthorisedForSDP
            // 
            this.lblSettingsAuthorisedForSDP.Location = new System.Drawing.Point(6, 35);
            this.lblSettingsAuthorisedForSDP.Name = "lblSettingsAuthorisedForSDP";
            this.lblSettingsAuthorisedForSDP.Size = new System.Drawing.Size(100, 24);
            this.lblSettingsAuthorisedForSDP.TabIndex = 2;
            this.lblSettingsAuthorisedForSDP.Text = "Authorised For SDP";
            this.lblSettingsAuthorisedForSDP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpDeclarations
            // 
            this.grpDeclarations.Controls.Add(this.lblSettingsDefaultRepresentation);
            this.grpDeclarations.Controls.Add(this.chkSettingsAuthorisedForSDP);
            this.grpDeclarations.Controls.Add(this.cboSettingsDefaultRepresentation);
            this.grpDeclarations.Controls.Add(this.lblSettingsAuthorisedForSDP);
            this.grpDeclarations.Location = new System.Drawing.Point(11, 167);
            this.grpDeclarations.Name = "grpDeclarations";
            this.grpDeclarations.Size = new System.Drawing.Size(356, 61);
            this.grpDeclarations.TabIndex = 6;
            this.grpDeclarations.TabStop = false;
            this.grpDeclarations.Text = "Declarations";
            // 
            // grpOceanDocuments
            // 
            this.grpOceanDocuments.Controls.Add(this.txtSettingsHbolFreeText);
            this.grpOceanDocuments.Controls.Add(this.lblSettingsHbolFreeText);
            this.grpOceanDocuments.Location = new System.Drawing.Point(11, 234);
            this.grpOceanDocuments.Name = "grpOceanDocuments";
            this.grpOceanDocuments.Size = new System.Drawing.Size(356, 91);
            this.grpOceanDocuments.TabIndex = 7;
            this.grpOceanDocuments.TabStop = false;
            this.grpOceanDocuments.Text = "Export Documentation";
            // 
            // lblMandatoryFlag
            // 
            this.lblMandatoryFlag.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMandatoryFlag.ForeColor = System.Drawing.Color.Red;
            this.lblMandatoryFlag.Location = new System.Drawing.Point(34, 331);
            this.lblMandatoryFlag.Name = "lblMandatoryFlag";
            this.lblMandatoryFlag.Size = new System.Drawing.Size(8, 13);
            this.lblMandatoryFlag.TabIndex = 19;
            this.lblMandatoryFlag.Text = "*";
            // 
            // lblInstruction
            // 
            this.lblInstruction.AutoSize = true;
            this.lblInstruction.Location = new System.Drawing.Point(46, 331);
            this.lblInstruction.Name = "lblInstruction";
            this.lblInstruction.Size = new System.Drawing.Size(128, 13);
            this.lblInstruction.TabIndex = 18;
            this.lblInstruction.Text = "indicates mandatory fields";
            // 
            // lblMandatoryIndicatorPrintClientName
            // 
            this.lblMandatoryIndicatorPrintClientName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMandatoryIndicatorPrintClientName.ForeColor = System.Drawing.Color.Red;
            this.lblMandatoryIndicatorPrintClientName.Location = new System.Drawing.Point(100, 59);
            this.lblMandatoryIndicatorPrintClientName.Name = "lblMandatoryIndicatorPrintClientName";
            this.lblMandatoryIndicatorPrintClientName.Size = new System.Drawing.Size(8, 13);
            this.lblMandatoryIndicatorPrintClientName.TabIndex = 17;
            this.lblMandatoryIndicatorPrintClientName.Text = "*";
            // 
            // lblMandatoryIndicatorRoleName
            // 
            this.lblMandatoryIndicatorRoleName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMandatoryIndicatorRoleName.ForeColor = System.Drawing.Color.Red;
            this.lblMandatoryIndicatorRoleName.Location = new System.Drawing.Point(100, 11);
            this.lblMandatoryIndicatorRoleName.Name = "lblMandatoryIndicatorRoleName";
            this.lblMandatoryIndicatorRoleName.Size = new System.Drawing.Size(8, 13);
            this.lblMandatoryIndicatorRoleName.TabIndex = 16;
            this.lblMandatoryIndicatorRoleName.Text = "*";
            // 
            // lstAgentBadges
            // 
            this.lstAgentBadges.FormattingEnabled = true;
            this.lstAgentBadges.Location = new System.Drawing.Point(112, 82);
            this.lstAgentBadges.Name = "lstAgentBadges";
            this.lstAgentBadges.Size = new System.Drawing.Size(194, 82);
            this.lstAgentBadges.TabIndex = 32;
            // 
            // btnAddAgentBadge
            // 
            this.btnAddAgentBadge.Location = new System.Drawing.Point(312, 112);
            this.btnAddAgentBadge.Name = "btnAddAgentBadge";
            this.btnAddAgentBadge.Size = new System.Drawing.Size(55, 23);
            this.btnAddAgentBadge.TabIndex = 33;
            this.btnAddAgentBadge.Text = "&Add";
            this.btnAddAgentBadge.UseVisualStyleBackColor = true;
            this.btnAddAgentBadge.Click += new System.EventHandler(this.btnAddAgentBadge_Click);
            // 
            // lblAgentBadges
            // 
            this.lblAgentBadges.Location = new System.Drawing.Point(8, 82);
            this.lblAgentBadges.Name = "lblAgentBadges";
            this.lblAgentBadges.Size = new System.Drawing.Size(100, 39);
            this.lblAgentBadges.TabIndex = 31;
            this.lblAgentBadges.Text = "Agent Badge Codes";
            this.lblAgentBadges.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ExportOceanRoleUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstAgentBadges);
            this.Controls.Add(button2);
            this.Controls.Add(this.btnAddAgentBadge);
            this.Controls.Add(this.lblAgentBadges);
            this.Controls.Add(this.lblMandatoryFlag);
            this.Controls.Add(this.lblInstruction);
            this.Controls.Add(this.lblMandatoryIndicatorPrintClientName);
            this.Controls.Add(this.lblMandatoryIndicatorRoleName);
            this.Controls.Add(this.grpOceanDocuments);
            this.Controls.Add(this.grpDeclarations);
            this.Controls.Add(this.txtPrintClientName);
            this.Controls.Add(this.lblPrintClientName);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtRoleName);
            this.Controls.Add(this.lblRoleName);
            this.Name = "ExportOceanRoleUserControl";
            this.Tag = "Export Ocean Role Settings";
            ((System.ComponentModel.ISupportInitialize)(this.bsRepresentation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmExportOceanRole)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsExportOceanRole)).EndInit();
            this.grpDeclarations.ResumeLayout(false);
            this.grpOceanDocuments.ResumeLayout(false);
            this.grpOceanDocuments.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsAgentBadges)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private FensaFen.UI.WinForms.ControlBindingManager cbmExportOceanRole;
        private System.Windows.Forms.TextBox txtRoleName;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.TextBox txtPrintClientName;
        private System.Windows.Forms.BindingSource bsExportOceanRole;
        private System.Windows.Forms.Label lblRoleName;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblPrintClientName;
        private System.Windows.Forms.Label lblSettingsHbolFreeText;
        private TextBox txtSettingsHbolFreeText;
        private ComboBox cboSettingsDefaultRepresentation;
        private CheckBox chkSettingsAuthorisedForSDP;
        private Label lblSettingsDefaultRepresentation;
        private Label lblSettingsAuthorisedForSDP;
        private GroupBox grpDeclarations;
        private GroupBox grpOceanDocuments;
        private BindingSource bsRepresentation;
        private Label lblMandatoryFlag;
        private Label lblInstruction;
        private Label lblMandatoryIndicatorPrintClientName;
        private Label lblMandatoryIndicatorRoleName;
        private ListBox lstAgentBadges;
        private Button btnAddAgentBadge;
        private Label lblAgentBadges;
        private BindingSource bsAgentBadges;
    }
}
