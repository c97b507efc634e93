namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.JobReference
{
    partial class JobReferenceUserControl
    {
        private System.ComponentModel.IContainer components;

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
            this.chkAutoGenerate = new System.Windows.Forms.CheckBox();
            this.txtCriteria = new System.Windows.Forms.TextBox();
            this.txtJobNumberDigits = new System.Windows.Forms.TextBox();
            this.txtNextJobNumber = new System.Windows.Forms.TextBox();
            this.txtExample = new System.Windows.Forms.TextBox();
            this.lblJobReference = new System.Windows.Forms.Label();
            this.lblExample = new System.Windows.Forms.Label();
            this.lblNextJobNumber = new System.Windows.Forms.Label();
            this.grpPredefinedCriteria = new System.Windows.Forms.GroupBox();
            this.lblSiteExample = new System.Windows.Forms.Label();
            this.lblDateExample = new System.Windows.Forms.Label();
            this.lblJobNumberExample = new System.Windows.Forms.Label();
            this.lblJobTypeExample = new System.Windows.Forms.Label();
            this.lblInstructions = new System.Windows.Forms.Label();
            this.lblJobNumberDigits = new System.Windows.Forms.Label();
            this.cbmJobReference = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.btnSave = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.grpPredefinedCriteria.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbmJobReference)).BeginInit();
            this.SuspendLayout();
            // 
            // chkAutoGenerate
            // 
            this.chkAutoGenerate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAutoGenerate.AutoSize = true;
            this.chkAutoGenerate.Location = new System.Drawing.Point(125, 216);
            this.chkAutoGenerate.Name = "chkAutoGenerate";
            this.chkAutoGenerate.Size = new System.Drawing.Size(206, 17);
            this.chkAutoGenerate.TabIndex = 1;
            this.chkAutoGenerate.Text = "Automatically generate Job Reference";
            this.chkAutoGenerate.UseVisualStyleBackColor = true;
            // 
            // txtCriteria
            // 
            this.txtCriteria.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCriteria.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCriteria.Location = new System.Drawing.Point(125, 239);
            this.txtCriteria.Name = "txtCriteria";
            this.txtCriteria.Size = new System.Drawing.Size(242, 20);
            this.txtCriteria.TabIndex = 3;
            // 
            // txtJobNumberDigits
            // 
            this.txtJobNumberDigits.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtJobNumberDigits.Location = new System.Drawing.Point(125, 265);
            this.txtJobNumberDigits.Name = "txtJobNumberDigits";
            this.txtJobNumberDigits.Size = new System.Drawing.Size(43, 20);
            this.txtJobNumberDigits.TabIndex = 5;
            // 
            // txtNextJobNumber
            // 
            this.txtNextJobNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNextJobNumber.Location = new System.Drawing.Point(286, 265);
            this.txtNextJobNumber.Name = "txtNextJobNumber";
            this.txtNextJobNumber.Size = new System.Drawing.Size(81, 20);
            this.txtNextJobNumber.TabIndex = 7;
            // 
            // txtExample
            // 
            this.txtExample.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExample.Location = new System.Drawing.Point(125, 291);
            this.txtExample.Name = "txtExample";
            this.txtExample.ReadOnly = true;
            this.txtExample.Size = new System.Drawing.Size(242, 20);
            this.txtExample.TabIndex = 9;
            // 
            // lblJobReference
            // 
            this.lblJobReference.AutoSize = true;
            this.lblJobReference.Location = new System.Drawing.Point(8, 242);
            this.lblJobReference.Name = "lblJobReference";
            this.lblJobReference.Size = new System.Drawing.Size(80, 13);
            this.lblJobReference.TabIndex = 2;
            this.lblJobReference.Text = "Job Reference:";
            this.lblJobReference.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblExample
            // 
            this.lblExample.Location = new System.Drawing.Point(8, 291);
            this.lblExample.Name = "lblExample";
            this.lblExample.Size = new System.Drawing.Size(100, 20);
            this.lblExample.TabIndex = 8;
            this.lblExample.Text = "Example:";
            this.lblExample.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNextJobNumber
            // 
            this.lblNextJobNumber.AutoSize = true;
            this.lblNextJobNumber.Location = new System.Drawing.Point(188, 268);
            this.lblNextJobNumber.Name = "lblNextJobNumber";
            this.lblNextJobNumber.Size = new System.Drawing.Size(92, 13);
            this.lblNextJobNumber.TabIndex = 6;
            this.lblNextJobNumber.Text = "Next Job Number:";
            this.lblNextJobNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpPredefinedCriteria
            // 
            this.grpPredefinedCriteria.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grpPredefinedCriteria.Controls.Add(this.label1);
            this.grpPredefinedCriteria.Controls.Add(this.lblSiteExample);
            this.grpPredefinedCriteria.Controls.Add(this.lblDateExample);
            this.grpPredefinedCriteria.Controls.Add(this.lblJobNumberExample);
            this.grpPredefinedCriteria.Controls.Add(this.lblJobTypeExample);
            this.grpPredefinedCriteria.Controls.Add(this.lblInstructions);
            this.grpPredefinedCriteria.ForeColor = System.Drawing.Color.RoyalBlue;
            this.grpPredefinedCriteria.Location = new System.Drawing.Point(8, 46);
            this.grpPredefinedCriteria.Name = "grpPredefinedCriteria";
            this.grpPredefinedCriteria.Size = new System.Drawing.Size(356, 156);
            this.grpPredefinedCriteria.TabIndex = 0;
            this.grpPredefinedCriteria.TabStop = false;
            this.grpPredefinedCriteria.Text = "Predefined Criteria";
            // 
            // lblSiteExample
            // 
            this.lblSiteExample.AutoSize = true;
            this.lblSiteExample.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSiteExample.Location = new System.Drawing.Point(223, 102);
            this.lblSiteExample.Name = "lblSiteExample";
            this.lblSiteExample.Size = new System.Drawing.Size(89, 13);
            this.lblSiteExample.TabIndex = 4;
            this.lblSiteExample.Text = "User Site - [SITE]";
            // 
            // lblDateExample
            // 
            this.lblDateExample.AutoSize = true;
            this.lblDateExample.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDateExample.Location = new System.Drawing.Point(208, 87);
            this.lblDateExample.Name = "lblDateExample";
            this.lblDateExample.Size = new System.Drawing.Size(109, 13);
            this.lblDateExample.TabIndex = 3;
            this.lblDateExample.Text = "Date (yymm) - [DATE]";
            // 
            // lblJobNumberExample
            // 
            this.lblJobNumberExample.AutoSize = true;
            this.lblJobNumberExample.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblJobNumberExample.Location = new System.Drawing.Point(45, 102);
            this.lblJobNumberExample.Name = "lblJobNumberExample";
            this.lblJobNumberExample.Size = new System.Drawing.Size(115, 13);
            this.lblJobNumberExample.TabIndex = 2;
            this.lblJobNumberExample.Text = "Job Number - [JOBNO]";
            // 
            // lblJobTypeExample
            // 
            this.lblJobTypeExample.AutoSize = true;
            this.lblJobTypeExample.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblJobTypeExample.Location = new System.Drawing.Point(58, 87);
            this.lblJobTypeExample.Name = "lblJobTypeExample";
            this.lblJobTypeExample.Size = new System.Drawing.Size(114, 13);
            this.lblJobTypeExample.TabIndex = 1;
            this.lblJobTypeExample.Text = "Job Type - [JOBTYPE]";
            // 
            // lblInstructions
            // 
            this.lblInstructions.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblInstructions.Location = new System.Drawing.Point(6, 21);
            this.lblInstructions.Name = "lblInstructions";
            this.lblInstructions.Size = new System.Drawing.Size(344, 55);
            this.lblInstructions.TabIndex = 0;
            this.lblInstructions.Text = "To include an entity below in the Job Reference, enter the shortcut for that field [in brackets]. E.g. GB[JOBTYPE]-[DATE]-[JOBNO]\r\n\r\nJob Number [JOBNO] is mandatory.";
            // 
            // lblJobNumberDigits
            // 
            this.lblJobNumberDigits.AutoSize = true;
            this.lblJobNumberDigits.Location = new System.Drawing.Point(8, 268);
            this.lblJobNumberDigits.Name = "lblJobNumberDigits";
            this.lblJobNumberDigits.Size = new System.Drawing.Size(107, 13);
            this.lblJobNumberDigits.TabIndex = 4;
            this.lblJobNumberDigits.Text = "Digits in Job Number:";
            this.lblJobNumberDigits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbmJobReference
            // 
            this.cbmJobReference.BoundType = typeof(global::CYRETIX.Sequoia.SecurityObjectModel.JobReferenceFormat);
            this.cbmJobReference.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkAutoGenerate, typeof(global::CYRETIX.Sequoia.SecurityObjectModel.JobReferenceFormat), "AutoGenerate"));
            this.cbmJobReference.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCriteria, typeof(global::CYRETIX.Sequoia.SecurityObjectModel.JobReferenceFormat), "Criteria"));
            this.cbmJobReference.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtJobNumberDigits, typeof(global::CYRETIX.Sequoia.SecurityObjectModel.JobReferenceFormat), "JobNumberLength"));
            this.cbmJobReference.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtNextJobNumber, typeof(global::CYRETIX.Sequoia.SecurityObjectModel.JobReferenceFormat), "NextJobNumber"));
            // 
            // btnSave
            // 
            this.btnSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSave.Image = global::CYRETIX.Sequoia.Configuration.Properties.Resources.imgSave;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(8, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(58, 26);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.SaveClickedHandler);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(45, 120);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(121, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Job Mode - [JOBMODE]";
            // 
            // JobReferenceUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblJobNumberDigits);
            this.Controls.Add(this.txtCriteria);
            this.Controls.Add(this.chkAutoGenerate);
            this.Controls.Add(this.grpPredefinedCriteria);
            this.Controls.Add(this.txtExample);
            this.Controls.Add(this.lblNextJobNumber);
            this.Controls.Add(this.txtNextJobNumber);
            this.Controls.Add(this.lblExample);
            this.Controls.Add(this.txtJobNumberDigits);
            this.Controls.Add(this.lblJobReference);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "JobReferenceUserControl";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.Size = new System.Drawing.Size(378, 354);
            this.Tag = "Job Reference";
            this.grpPredefinedCriteria.ResumeLayout(false);
            this.grpPredefinedCriteria.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbmJobReference)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private FensaFen.UI.WinForms.ControlBindingManager cbmJobReference;
        private System.Windows.Forms.TextBox txtJobNumberDigits;
        private System.Windows.Forms.TextBox txtNextJobNumber;
        private System.Windows.Forms.TextBox txtExample;
        private System.Windows.Forms.Label lblJobReference;
        private System.Windows.Forms.Label lblExample;
        private System.Windows.Forms.Label lblNextJobNumber;
        private System.Windows.Forms.GroupBox grpPredefinedCriteria;
        private System.Windows.Forms.Label lblSiteExample;
        private System.Windows.Forms.Label lblDateExample;
        private System.Windows.Forms.Label lblJobNumberExample;
        private System.Windows.Forms.Label lblJobTypeExample;
        private System.Windows.Forms.Label lblInstructions;
        private System.Windows.Forms.CheckBox chkAutoGenerate;
        private System.Windows.Forms.TextBox txtCriteria;
        private System.Windows.Forms.Label lblJobNumberDigits;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label label1;
    }
}
