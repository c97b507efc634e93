using System.ComponentModel;
using System.Windows.Forms;
using FensaFen.UI.WinForms;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
    partial class ImportAirRoleUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private ControlBindingManager cbmImportAirRole;
        private TextBox txtRoleName;
        private TextBox txtDescription;
        private TextBox txtPrintClientName;
        private CheckBox chkSettingsDefaultAgentsDan;
        private CheckBox chkSettingsDefaultImportersDan;
        private Label lblRoleName;
        private Label lblDescription;
        private Label lblPrintClientName;
        private Label lblSettingsDefaultAgentsDan;
        private Label lblSettingsDefaultImportersDan;
        private GroupBox grpImportDeclaration;
        private ComboBox cboSettingsDefaultRepresentation;
        private BindingSource bsRepresentation;
        private Label lblSettingsDefaultRepresentation;
        private BindingSource bsImportAirRole;
        private Label lblMandatoryFlag;
        private Label lblInstruction;
        private Label lblMandatoryIndicatorPrintClientName;
        private Label lblMandatoryIndicatorRoleName;

        private Label lblAgentBadges;
        private ListBox lstAgentBadges;
        private Button btnAddAgentBadge;
        private BindingSource bsAgentBadges;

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

            FensaFen.UI.DefaultConverter chkSettingsDefaultAgentsDanConverter = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Optional);
            FensaFen.UI.DefaultConverter chkSettingsDefaultImportersDanConverter = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Optional);
            FensaFen.UI.ListConverter cboSettingsDefaultRepresentationConverter = new FensaFen.UI.ListConverter(typeof(CYRETIX.Sequoia.SecurityObjectModel.Representation), FensaFen.UI.Editability.Optional);
            this.bsRepresentation = new System.Windows.Forms.BindingSource(this.components);
            this.cbmImportAirRole = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.bsImportAirRole = new System.Windows.Forms.BindingSource(this.components);
            this.txtRoleName = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.txtPrintClientName = new System.Windows.Forms.TextBox();
            this.chkSettingsDefaultAgentsDan = new System.Windows.Forms.CheckBox();
            this.chkSettingsDefaultImportersDan = new System.Windows.Forms.CheckBox();
            this.cboSettingsDefaultRepresentation = new System.Windows.Forms.ComboBox();
            this.lblRoleName = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblPrintClientName = new System.Windows.Forms.Label();
            this.lblSettingsDefaultAgentsDan = new System.Windows.Forms.Label();
            this.lblSettingsDefaultImportersDan = new System.Windows.Forms.Label();
            this.grpImportDeclaration = new System.Windows.Forms.GroupBox();
            this.lblSettingsDefaultRepresentation = new System.Windows.Forms.Label();
            this.lblMandatoryFlag = new System.Windows.Forms.Label();
            this.lblInstruction = new System.Windows.Forms.Label();
            this.lblMandatoryIndicatorPrintClientName = new System.Windows.Forms.Label();
            this.lblMandatoryIndicatorRoleName = new System.Windows.Forms.Label();
            this.lblAgentBadges = new System.Windows.Forms.Label();
            this.lstAgentBadges = new System.Windows.Forms.ListBox();
            this.btnAddAgentBadge = new System.Windows.Forms.Button();
            this.bsAgentBadges = new System.Windows.Forms.BindingSource(this.components);
            btnRemoveAgentBadge = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.bsRepresentation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmImportAirRole)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsImportAirRole)).BeginInit();
            this.grpImportDeclaration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsAgentBadges)).BeginInit();
            this.SuspendLayout();
            // 
            // btnRemoveAgentBadge
            // 
            btnRemoveAgentBadge.Location = new System.Drawing.Point(312, 154);
            btnRemoveAgentBadge.Name = "btnRemoveAgentBadge";
            btnRemoveAgentBadge.Size = new System.Drawing.Size(55, 23);
            btnRemoveAgentBadge.TabIndex = 26;
            btnRemoveAgentBadge.Text = "&Remove";
            btnRemoveAgentBadge.UseVisualStyleBackColor = true;
            btnRemoveAgentBadge.Click += new System.EventHandler(this.btnRemoveAgentBadge_Click);
            // 
            // cbmImportAirRole
            // 
            this.cbmImportAirRole.BindingSource = this.bsImportAirRole;
            this.cbmImportAirRole.BoundType = typeof(CYRETIX.Sequoia.SecurityObjectModel.ImportAirRole);
            cboSettingsDefaultRepresentationConverter.DisplayMember = "Description";
            cboSettingsDefaultRepresentationConverter.ListSource = this.bsRepresentation;
            this.cbmImportAirRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtRoleName, typeof(CYRETIX.Sequoia.SecurityObjectModel.ImportAirRole), "RoleName"));
            this.cbmImportAirRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtDescription, typeof(CYRETIX.Sequoia.SecurityObjectModel.ImportAirRole), "Description"));
            this.cbmImportAirRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPrintClientName, typeof(CYRETIX.Sequoia.SecurityObjectModel.ImportAirRole), "PrintClientName"));
            this.cbmImportAirRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkSettingsDefaultAgentsDan, typeof(CYRETIX.Sequoia.SecurityObjectModel.ImportAirRole), "Settings.DefaultAgentsDan", chkSettingsDefaultAgentsDanConverter));
            this.cbmImportAirRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkSettingsDefaultImportersDan, typeof(CYRETIX.Sequoia.SecurityObjectModel.ImportAirRole), "Settings.DefaultImportersDan", chkSettingsDefaultImportersDanConverter));
            this.cbmImportAirRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.cboSettingsDefaultRepresentation, typeof(CYRETIX.Sequoia.SecurityObjectModel.ImportAirRole), "Settings.DefaultRepresentation", cboSettingsDefaultRepresentationConverter));
            // 
            // bsImportAirRole
            // 
            this.bsImportAirRole.DataSource = typeof(CYRETIX.Sequoia.SecurityObjectModel.ImportAirRole);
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
            // chkSettingsDefaultAgentsDan
            // 
            this.chkSettingsDefaultAgentsDan.Location = new System.Drawing.Point(200, 19);
            this.chkSettingsDefaultAgentsDan.Name = "chkSettingsDefaultAgentsDan";
            this.chkSettingsDefaultAgentsDan.Size = new System.Drawing.Size(43, 24);
            this.chkSettingsDefaultAgentsDan.TabIndex = 1;
            // 
            // chkSettingsDefaultImportersDan
            // 
            this.chkSettingsDefaultImportersDan.Location = new System.Drawing.Point(200, 46);
            this.chkSettingsDefaultImportersDan.Name = "chkSettingsDefaultImportersDan";
            this.chkSettingsDefaultImportersDan.Size = new System.Drawing.Size(43, 24);
            this.chkSettingsDefaultImportersDan.TabIndex = 3;
            // 
            // cboSettingsDefaultRepresentation
            // 
            this.cboSettingsDefaultRepresentation.Location = new System.Drawing.Point(200, 76);
            this.cboSettingsDefaultRepresentation.Name = "cboSettingsDefaultRepresentation";
            this.cboSettingsDefaultRepresentation.Size = new System.Drawing.Size(150, 21);
            this.cboSettingsDefaultRepresentation.TabIndex = 5;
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
            // lblSettingsDefaultAgentsDan
            // 
            this.lblSettingsDefaultAgentsDan.Location = new System.Drawing.Point(6, 19);
            this.lblSettingsDefaultAgentsDan.Name = "lblSettingsDefaultAgentsDan";
            this.lblSettingsDefaultAgentsDan.Size = new System.Drawing.Size(100, 24);
            this.lblSettingsDefaultAgentsDan.TabIndex = 0;
            this.lblSettingsDefaultAgentsDan.Text = "Default Agents Dan";
            this.lblSettingsDefaultAgentsDan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSettingsDefaultImportersDan
            // 
            this.lblSettingsDefaultImportersDan.Location = new System.Drawing.Point(6, 46);
            this.lblSettingsDefaultImportersDan.Name = "lblSettingsDefaultImportersDan";
            this.lblSettingsDefaultImportersDan.Size = new System.Drawing.Size(119, 24);
            this.lblSettingsDefaultImportersDan.TabIndex = 2;
            this.lblSettingsDefaultImportersDan.Text = "Default Importers Dan";
            this.lblSettingsDefaultImportersDan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpImportDeclaration
            // 
            this.grpImportDeclaration.Controls.Add(this.lblSettingsDefaultRepresentation);
            this.grpImportDeclaration.Controls.Add(this.cboSettingsDefaultRepresentation);
            this.grpImportDeclaration.Controls.Add(this.lblSettingsDefaultAgentsDan);
            this.grpImportDeclaration.Controls.Add(this.chkSettingsDefaultAgentsDan);
            this.grpImportDeclaration.Controls.Add(this.lblSettingsDefaultImportersDan);
            this.grpImportDeclaration.Controls.Add(this.chkSettingsDefaultImportersDan);
            this.grpImportDeclaration.Location = new System.Drawing.Point(11, 183);
            this.grpImportDeclaration.Name = "grpImportDeclaration";
            this.grpImportDeclaration.Size = new System.Drawing.Size(356, 138);
            this.grpImportDeclaration.TabIndex = 8;
            this.grpImportDeclaration.TabStop = false;
            this.grpImportDeclaration.Text = "Declarations";
            // 
            // lblSettingsDefaultRepresentation
            // 
            this.lblSettingsDefaultRepresentation.Location = new System.Drawing.Point(6, 76);
            this.lblSettingsDefaultRepresentation.Name = "lblSettingsDefaultRepresentation";
            this.lblSettingsDefaultRepresentation.Size = new System.Drawing.Size(125, 21);
            this.lblSettingsDefaultRepresentation.TabIndex = 4;
            this.lblSettingsDefaultRepresentation.Text = "Default Representation";
            this.lblSettingsDefaultRepresentation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMandatoryFlag
            // 
            this.lblMandatoryFlag.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMandatoryFlag.ForeColor = System.Drawing.Color.Red;
            this.lblMandatoryFlag.Location = new System.Drawing.Point(26, 330);
            this.lblMandatoryFlag.Name = "lblMandatoryFlag";
            this.lblMandatoryFlag.Size = new System.Drawing.Size(8, 13);
            this.lblMandatoryFlag.TabIndex = 23;
            this.lblMandatoryFlag.Text = "*";
            // 
            // lblInstruction
            // 
            this.lblInstruction.AutoSize = true;
            this.lblInstruction.Location = new System.Drawing.Point(38, 330);
            this.lblInstruction.Name = "lblInstruction";
            this.lblInstruction.Size = new System.Drawing.Size(128, 13);
            this.lblInstruction.TabIndex = 22;
            this.lblInstruction.Text = "indicates mandatory fields";
            // 
            // lblMandatoryIndicatorPrintClientName
            // 
            this.lblMandatoryIndicatorPrintClientName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMandatoryIndicatorPrintClientName.ForeColor = System.Drawing.Color.Red;
            this.lblMandatoryIndicatorPrintClientName.Location = new System.Drawing.Point(102, 59);
            this.lblMandatoryIndicatorPrintClientName.Name = "lblMandatoryIndicatorPrintClientName";
            this.lblMandatoryIndicatorPrintClientName.Size = new System.Drawing.Size(8, 13);
            this.lblMandatoryIndicatorPrintClientName.TabIndex = 21;
            this.lblMandatoryIndicatorPrintClientName.Text = "*";
            // 
            // lblMandatoryIndicatorRoleName
            // 
            this.lblMandatoryIndicatorRoleName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMandatoryIndicatorRoleName.ForeColor = System.Drawing.Color.Red;
            this.lblMandatoryIndicatorRoleName.Location = new System.Drawing.Point(102, 11);
            this.lblMandatoryIndicatorRoleName.Name = "lblMandatoryIndicatorRoleName";
            this.lblMandatoryIndicatorRoleName.Size = new System.Drawing.Size(8, 13);
            this.lblMandatoryIndicatorRoleName.TabIndex = 20;
            this.lblMandatoryIndicatorRoleName.Text = "*";
            // 
            // lblAgentBadges
            // 
            this.lblAgentBadges.Location = new System.Drawing.Point(8, 82);
            this.lblAgentBadges.Name = "lblAgentBadges";
            this.lblAgentBadges.Size = new System.Drawing.Size(100, 39);
            this.lblAgentBadges.TabIndex = 6;
            this.lblAgentBadges.Text = "Agent Badge Codes";
            this.lblAgentBadges.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lstAgentBadges
            // 
            this.lstAgentBadges.FormattingEnabled = true;
            this.lstAgentBadges.Location = new System.Drawing.Point(112, 82);
            this.lstAgentBadges.Name = "lstAgentBadges";
            this.lstAgentBadges.Size = new System.Drawing.Size(194, 95);
            this.lstAgentBadges.TabIndex = 24;
            // 
            // btnAddAgentBadge
            // 
            this.btnAddAgentBadge.Location = new System.Drawing.Point(312, 125);
            this.btnAddAgentBadge.Name = "btnAddAgentBadge";
            this.btnAddAgentBadge.Size = new System.Drawing.Size(55, 23);
            this.btnAddAgentBadge.TabIndex = 25;
            this.btnAddAgentBadge.Text = "&Add";
            this.btnAddAgentBadge.UseVisualStyleBackColor = true;
            this.btnAddAgentBadge.Click += new System.EventHandler(this.btnAddAgentBadge_Click);
            // 
            // ImportAirRoleUserControl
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
            this.Controls.Add(this.grpImportDeclaration);
            this.Controls.Add(this.txtPrintClientName);
            this.Controls.Add(this.lblPrintClientName);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtRoleName);
            this.Controls.Add(this.lblRoleName);
            this.Name = "ImportAirRoleUserControl";
            this.Tag = "Import Air Role Settings";
            ((System.ComponentModel.ISupportInitialize)(this.bsRepresentation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmImportAirRole)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsImportAirRole)).EndInit();
            this.grpImportDeclaration.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsAgentBadges)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
