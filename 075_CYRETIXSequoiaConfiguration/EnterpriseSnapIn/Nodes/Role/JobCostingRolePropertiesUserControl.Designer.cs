namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
    partial class JobCostingRolePropertiesUserControl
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
            FensaFen.UI.NumericRangeConverter dataConverter1 = new FensaFen.UI.NumericRangeConverter(typeof(System.Nullable<decimal>), FensaFen.UI.Editability.Editable);
            FensaFen.UI.NumericRangeConverter dataConverter2 = new FensaFen.UI.NumericRangeConverter(typeof(System.Nullable<decimal>), FensaFen.UI.Editability.Editable);
            FensaFen.UI.NumericRangeConverter dataConverter3 = new FensaFen.UI.NumericRangeConverter(typeof(System.Nullable<decimal>), FensaFen.UI.Editability.Editable);
            this.cbmJobCostingRole = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.bsJobCostingRole = new System.Windows.Forms.BindingSource(this.components);
            this.txtRoleName = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.txtPrintClientName = new System.Windows.Forms.TextBox();
            this.txtCreditNoteLimit = new System.Windows.Forms.TextBox();
            this.txtMaxVarianceAmount = new System.Windows.Forms.TextBox();
            this.txtMaxVariancePercent = new System.Windows.Forms.TextBox();
            this.lblRoleName = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.fbdAccountOutputPath = new System.Windows.Forms.FolderBrowserDialog();
            this.printClientNameLabel = new System.Windows.Forms.Label();
            this.lblMandatoryFlag = new System.Windows.Forms.Label();
            this.lblInstruction = new System.Windows.Forms.Label();
            this.lblMandatoryIndicatorRoleName = new System.Windows.Forms.Label();
            this.lblCreditNote = new System.Windows.Forms.Label();
            this.lblMaxVariancePercent = new System.Windows.Forms.Label();
            this.lblMaxVariance = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.cbmJobCostingRole)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsJobCostingRole)).BeginInit();
            this.SuspendLayout();
            // 
            // cbmJobCostingRole
            // 
            this.cbmJobCostingRole.BindingSource = this.bsJobCostingRole;
            this.cbmJobCostingRole.BoundType = typeof(CYRETIX.Sequoia.SecurityObjectModel.JobCostingRole);
            dataConverter1.FormatString = "F";
            dataConverter1.MaxValue = new decimal(new int[] {
            999999999,
            0,
            0,
            131072});
            dataConverter1.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            dataConverter2.FormatString = "F";
            dataConverter2.MaxValue = new decimal(new int[] {
            999999999,
            0,
            0,
            131072});
            dataConverter2.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            dataConverter3.FormatString = "F";
            dataConverter3.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            131072});
            dataConverter3.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbmJobCostingRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtRoleName, typeof(CYRETIX.Sequoia.SecurityObjectModel.JobCostingRole), "RoleName"));
            this.cbmJobCostingRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtDescription, typeof(CYRETIX.Sequoia.SecurityObjectModel.JobCostingRole), "Description"));
            this.cbmJobCostingRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPrintClientName, typeof(CYRETIX.Sequoia.SecurityObjectModel.JobCostingRole), "PrintClientName"));
            this.cbmJobCostingRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCreditNoteLimit, typeof(CYRETIX.Sequoia.SecurityObjectModel.JobCostingRole), "Settings.CreditNoteLimitAmount", dataConverter1));
            this.cbmJobCostingRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtMaxVarianceAmount, typeof(CYRETIX.Sequoia.SecurityObjectModel.JobCostingRole), "Settings.MaximumVarianceAllowed", dataConverter2));
            this.cbmJobCostingRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtMaxVariancePercent, typeof(CYRETIX.Sequoia.SecurityObjectModel.JobCostingRole), "Settings.MaximumVarianceAllowedPercentage", dataConverter3));
            // 
            // bsJobCostingRole
            // 
            this.bsJobCostingRole.DataSource = typeof(CYRETIX.Sequoia.SecurityObjectModel.JobCostingRole);
            // 
            // txtRoleName
            // 
            this.txtRoleName.Location = new System.Drawing.Point(163, 15);
            this.txtRoleName.Name = "txtRoleName";
            this.txtRoleName.Size = new System.Drawing.Size(192, 20);
            this.txtRoleName.TabIndex = 1;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(163, 39);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(192, 63);
            this.txtDescription.TabIndex = 3;
            // 
            // txtPrintClientName
            // 
            this.txtPrintClientName.Location = new System.Drawing.Point(163, 108);
            this.txtPrintClientName.Name = "txtPrintClientName";
            this.txtPrintClientName.Size = new System.Drawing.Size(150, 20);
            this.txtPrintClientName.TabIndex = 17;
            // 
            // txtCreditNoteLimit
            // 
            this.txtCreditNoteLimit.Location = new System.Drawing.Point(163, 152);
            this.txtCreditNoteLimit.Name = "txtCreditNoteLimit";
            this.txtCreditNoteLimit.Size = new System.Drawing.Size(192, 20);
            this.txtCreditNoteLimit.TabIndex = 33;
            // 
            // txtMaxVarianceAmount
            // 
            this.txtMaxVarianceAmount.Location = new System.Drawing.Point(163, 204);
            this.txtMaxVarianceAmount.Name = "txtMaxVarianceAmount";
            this.txtMaxVarianceAmount.Size = new System.Drawing.Size(192, 20);
            this.txtMaxVarianceAmount.TabIndex = 37;
            // 
            // txtMaxVariancePercent
            // 
            this.txtMaxVariancePercent.Location = new System.Drawing.Point(163, 178);
            this.txtMaxVariancePercent.Name = "txtMaxVariancePercent";
            this.txtMaxVariancePercent.Size = new System.Drawing.Size(192, 20);
            this.txtMaxVariancePercent.TabIndex = 35;
            // 
            // lblRoleName
            // 
            this.lblRoleName.AutoSize = true;
            this.lblRoleName.Location = new System.Drawing.Point(79, 18);
            this.lblRoleName.Name = "lblRoleName";
            this.lblRoleName.Size = new System.Drawing.Size(60, 13);
            this.lblRoleName.TabIndex = 0;
            this.lblRoleName.Text = "Role Name";
            this.lblRoleName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(79, 42);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(60, 13);
            this.lblDescription.TabIndex = 2;
            this.lblDescription.Text = "Description";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // printClientNameLabel
            // 
            this.printClientNameLabel.AutoSize = true;
            this.printClientNameLabel.Location = new System.Drawing.Point(51, 112);
            this.printClientNameLabel.Name = "printClientNameLabel";
            this.printClientNameLabel.Size = new System.Drawing.Size(88, 13);
            this.printClientNameLabel.TabIndex = 16;
            this.printClientNameLabel.Text = "Print Client Name";
            this.printClientNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMandatoryFlag
            // 
            this.lblMandatoryFlag.AutoSize = true;
            this.lblMandatoryFlag.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMandatoryFlag.ForeColor = System.Drawing.Color.Red;
            this.lblMandatoryFlag.Location = new System.Drawing.Point(21, 330);
            this.lblMandatoryFlag.Name = "lblMandatoryFlag";
            this.lblMandatoryFlag.Size = new System.Drawing.Size(13, 13);
            this.lblMandatoryFlag.TabIndex = 31;
            this.lblMandatoryFlag.Text = "*";
            // 
            // lblInstruction
            // 
            this.lblInstruction.AutoSize = true;
            this.lblInstruction.Location = new System.Drawing.Point(33, 330);
            this.lblInstruction.Name = "lblInstruction";
            this.lblInstruction.Size = new System.Drawing.Size(128, 13);
            this.lblInstruction.TabIndex = 30;
            this.lblInstruction.Text = "indicates mandatory fields";
            // 
            // lblMandatoryIndicatorRoleName
            // 
            this.lblMandatoryIndicatorRoleName.AutoSize = true;
            this.lblMandatoryIndicatorRoleName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMandatoryIndicatorRoleName.ForeColor = System.Drawing.Color.Red;
            this.lblMandatoryIndicatorRoleName.Location = new System.Drawing.Point(145, 18);
            this.lblMandatoryIndicatorRoleName.Name = "lblMandatoryIndicatorRoleName";
            this.lblMandatoryIndicatorRoleName.Size = new System.Drawing.Size(13, 13);
            this.lblMandatoryIndicatorRoleName.TabIndex = 28;
            this.lblMandatoryIndicatorRoleName.Text = "*";
            // 
            // lblCreditNote
            // 
            this.lblCreditNote.AutoSize = true;
            this.lblCreditNote.Location = new System.Drawing.Point(23, 156);
            this.lblCreditNote.Name = "lblCreditNote";
            this.lblCreditNote.Size = new System.Drawing.Size(116, 13);
            this.lblCreditNote.TabIndex = 32;
            this.lblCreditNote.Text = "Credit note limit amount";
            this.lblCreditNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMaxVariancePercent
            // 
            this.lblMaxVariancePercent.AutoSize = true;
            this.lblMaxVariancePercent.Location = new System.Drawing.Point(7, 182);
            this.lblMaxVariancePercent.Name = "lblMaxVariancePercent";
            this.lblMaxVariancePercent.Size = new System.Drawing.Size(132, 13);
            this.lblMaxVariancePercent.TabIndex = 34;
            this.lblMaxVariancePercent.Text = "Max. Variance Allowed (%)";
            this.lblMaxVariancePercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMaxVariance
            // 
            this.lblMaxVariance.AutoSize = true;
            this.lblMaxVariance.Location = new System.Drawing.Point(9, 208);
            this.lblMaxVariance.Name = "lblMaxVariance";
            this.lblMaxVariance.Size = new System.Drawing.Size(130, 13);
            this.lblMaxVariance.TabIndex = 36;
            this.lblMaxVariance.Text = "Max. Variance Allowed (£)";
            this.lblMaxVariance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // JobCostingRolePropertiesUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtMaxVarianceAmount);
            this.Controls.Add(this.lblMaxVariance);
            this.Controls.Add(this.txtMaxVariancePercent);
            this.Controls.Add(this.lblMaxVariancePercent);
            this.Controls.Add(this.txtCreditNoteLimit);
            this.Controls.Add(this.lblCreditNote);
            this.Controls.Add(this.lblMandatoryFlag);
            this.Controls.Add(this.lblInstruction);
            this.Controls.Add(this.lblMandatoryIndicatorRoleName);
            this.Controls.Add(this.txtPrintClientName);
            this.Controls.Add(this.printClientNameLabel);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtRoleName);
            this.Controls.Add(this.lblRoleName);
            this.Name = "JobCostingRolePropertiesUserControl";
            this.Tag = "Job Costing Role";
            ((System.ComponentModel.ISupportInitialize)(this.cbmJobCostingRole)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsJobCostingRole)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private FensaFen.UI.WinForms.ControlBindingManager cbmJobCostingRole;
        private System.Windows.Forms.TextBox txtRoleName;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label lblRoleName;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.BindingSource bsJobCostingRole;
        private System.Windows.Forms.FolderBrowserDialog fbdAccountOutputPath;
        private System.Windows.Forms.TextBox txtPrintClientName;
        private System.Windows.Forms.Label printClientNameLabel;
        private System.Windows.Forms.Label lblMandatoryFlag;
        private System.Windows.Forms.Label lblInstruction;
        private System.Windows.Forms.Label lblMandatoryIndicatorRoleName;
        private System.Windows.Forms.TextBox txtCreditNoteLimit;
        private System.Windows.Forms.TextBox txtMaxVarianceAmount;
        private System.Windows.Forms.TextBox txtMaxVariancePercent;
        private System.Windows.Forms.Label lblCreditNote;
        private System.Windows.Forms.Label lblMaxVariancePercent;
        private System.Windows.Forms.Label lblMaxVariance;


    }
}
