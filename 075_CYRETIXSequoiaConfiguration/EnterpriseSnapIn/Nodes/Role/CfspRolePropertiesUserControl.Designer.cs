using CYRETIX.Sequoia.SecurityObjectModel;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
    partial class CfspRolePropertiesUserControl
    {
        #region Fields

        private System.ComponentModel.IContainer components;
        private FensaFen.UI.WinForms.ControlBindingManager cbmRole;
        private System.Windows.Forms.BindingSource bsRole;
        private System.Windows.Forms.TextBox txtRoleName;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label lblRoleName;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.CheckBox chkAuthorisedForImportCFSPCheckBox;
        private System.Windows.Forms.CheckBox chkAutoPrintCfspRevenueReportCheckBox;
        private System.Windows.Forms.Label lblAuthorisedForImportCfsp;
        private System.Windows.Forms.Label lblAutoPrintCfspRevenueReport;
        private System.Windows.Forms.GroupBox grpDeclarations;
        private System.Windows.Forms.TextBox txtPrintClientName;
        private System.Windows.Forms.Label lblPrintClientName;
        private System.Windows.Forms.Label lblMandatoryIndicatorRoleName;
        private System.Windows.Forms.Label lblMandatoryIndicatorFlag;
        private System.Windows.Forms.Label lblInstruction;
        #endregion 

        #region Methods 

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
            FensaFen.UI.DefaultConverter defaultConverter1 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.None);
            FensaFen.UI.DefaultConverter defaultConverter2 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.None);
            this.cbmRole = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.bsRole = new System.Windows.Forms.BindingSource(this.components);
            this.txtRoleName = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.txtPrintClientName = new System.Windows.Forms.TextBox();
            this.chkAuthorisedForImportCFSPCheckBox = new System.Windows.Forms.CheckBox();
            this.chkAutoPrintCfspRevenueReportCheckBox = new System.Windows.Forms.CheckBox();
            this.lblRoleName = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblAuthorisedForImportCfsp = new System.Windows.Forms.Label();
            this.lblAutoPrintCfspRevenueReport = new System.Windows.Forms.Label();
            this.grpDeclarations = new System.Windows.Forms.GroupBox();
            this.lblPrintClientName = new System.Windows.Forms.Label();
            this.lblMandatoryIndicatorRoleName = new System.Windows.Forms.Label();
            this.lblMandatoryIndicatorFlag = new System.Windows.Forms.Label();
            this.lblInstruction = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.cbmRole)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRole)).BeginInit();
            this.grpDeclarations.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbmRole
            // 
            ((FensaFen.UI.WinForms.BindingManager)(this.cbmRole)).BindingSource = this.bsRole;
            ((FensaFen.UI.WinForms.BindingManager)(this.cbmRole)).BoundType = typeof(CYRETIX.Sequoia.SecurityObjectModel.CfspControlRole);
            this.cbmRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtRoleName, typeof(CYRETIX.Sequoia.SecurityObjectModel.CfspControlRole), "RoleName"));
            this.cbmRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtDescription, typeof(CYRETIX.Sequoia.SecurityObjectModel.CfspControlRole), "Description"));
            this.cbmRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPrintClientName, typeof(CYRETIX.Sequoia.SecurityObjectModel.CfspControlRole), "PrintClientName"));
            this.cbmRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkAuthorisedForImportCFSPCheckBox, typeof(CYRETIX.Sequoia.SecurityObjectModel.CfspControlRole), "Settings.AuthorisedForImportCFSP", defaultConverter1));
            this.cbmRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkAutoPrintCfspRevenueReportCheckBox, typeof(CYRETIX.Sequoia.SecurityObjectModel.CfspControlRole), "Settings.AutoPrintCfspRevenueReport", defaultConverter2));
            // 
            // bsRole
            // 
            this.bsRole.DataSource = typeof(CYRETIX.Sequoia.SecurityObjectModel.CfspControlRole);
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
            // chkAuthorisedForImportCFSPCheckBox
            // 
            this.chkAuthorisedForImportCFSPCheckBox.Location = new System.Drawing.Point(171, 16);
            this.chkAuthorisedForImportCFSPCheckBox.Name = "chkAuthorisedForImportCFSPCheckBox";
            this.chkAuthorisedForImportCFSPCheckBox.Size = new System.Drawing.Size(150, 24);
            this.chkAuthorisedForImportCFSPCheckBox.TabIndex = 5;
            // 
            // chkAutoPrintCfspRevenueReportCheckBox
            // 
            this.chkAutoPrintCfspRevenueReportCheckBox.Location = new System.Drawing.Point(171, 40);
            this.chkAutoPrintCfspRevenueReportCheckBox.Name = "chkAutoPrintCfspRevenueReportCheckBox";
            this.chkAutoPrintCfspRevenueReportCheckBox.Size = new System.Drawing.Size(150, 24);
            this.chkAutoPrintCfspRevenueReportCheckBox.TabIndex = 7;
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
            // lblAuthorisedForImportCfsp
            // 
            this.lblAuthorisedForImportCfsp.Location = new System.Drawing.Point(6, 16);
            this.lblAuthorisedForImportCfsp.Name = "lblAuthorisedForImportCfsp";
            this.lblAuthorisedForImportCfsp.Size = new System.Drawing.Size(139, 24);
            this.lblAuthorisedForImportCfsp.TabIndex = 4;
            this.lblAuthorisedForImportCfsp.Text = "Authorised For Import CFSP";
            this.lblAuthorisedForImportCfsp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAutoPrintCfspRevenueReport
            // 
            this.lblAutoPrintCfspRevenueReport.Location = new System.Drawing.Point(6, 40);
            this.lblAutoPrintCfspRevenueReport.Name = "lblAutoPrintCfspRevenueReport";
            this.lblAutoPrintCfspRevenueReport.Size = new System.Drawing.Size(179, 24);
            this.lblAutoPrintCfspRevenueReport.TabIndex = 6;
            this.lblAutoPrintCfspRevenueReport.Text = "Auto Print Cfsp Revenue Report";
            this.lblAutoPrintCfspRevenueReport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpDeclarations
            // 
            this.grpDeclarations.Controls.Add(this.lblAuthorisedForImportCfsp);
            this.grpDeclarations.Controls.Add(this.chkAutoPrintCfspRevenueReportCheckBox);
            this.grpDeclarations.Controls.Add(this.chkAuthorisedForImportCFSPCheckBox);
            this.grpDeclarations.Controls.Add(this.lblAutoPrintCfspRevenueReport);
            this.grpDeclarations.Location = new System.Drawing.Point(11, 82);
            this.grpDeclarations.Name = "grpDeclarations";
            this.grpDeclarations.Size = new System.Drawing.Size(356, 100);
            this.grpDeclarations.TabIndex = 8;
            this.grpDeclarations.TabStop = false;
            this.grpDeclarations.Text = "Declarations";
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
            // CfspRolePropertiesUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblMandatoryIndicatorFlag);
            this.Controls.Add(this.lblInstruction);
            this.Controls.Add(this.lblMandatoryIndicatorRoleName);
            this.Controls.Add(this.txtPrintClientName);
            this.Controls.Add(this.lblPrintClientName);
            this.Controls.Add(this.grpDeclarations);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtRoleName);
            this.Controls.Add(this.lblRoleName);
            this.Name = "CfspRolePropertiesUserControl";
            this.Tag = "Role Details";
            ((System.ComponentModel.ISupportInitialize)(this.cbmRole)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRole)).EndInit();
            this.grpDeclarations.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #endregion Methods 
    }
}
