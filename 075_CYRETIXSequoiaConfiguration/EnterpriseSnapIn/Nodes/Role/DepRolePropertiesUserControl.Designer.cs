namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
    partial class DepRolePropertiesUserControl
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
            this.bsBadgeCodes = new System.Windows.Forms.BindingSource(this.components);
            this.cbmDepRole = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.bsDepRole = new System.Windows.Forms.BindingSource(this.components);
            this.txtRoleName = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.txtPrintClientName = new System.Windows.Forms.TextBox();
            this.lblRoleName = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblPrintClientName = new System.Windows.Forms.Label();
            this.lblBadge = new System.Windows.Forms.Label();
            this.lblMandatoryFlag = new System.Windows.Forms.Label();
            this.lblInstruction = new System.Windows.Forms.Label();
            this.lblMandatoryIndicatorRoleName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lstDepBadges = new System.Windows.Forms.ListBox();
            this.btnAddAgentBadge = new System.Windows.Forms.Button();
            System.Windows.Forms.Button btnRemoveAgentBadge = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.bsBadgeCodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmDepRole)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDepRole)).BeginInit();
            this.SuspendLayout();
            // 
            // btnRemoveAgentBadge
            // 
            btnRemoveAgentBadge.Location = new System.Drawing.Point(283, 152);
            btnRemoveAgentBadge.Name = "btnRemoveAgentBadge";
            btnRemoveAgentBadge.Size = new System.Drawing.Size(55, 23);
            btnRemoveAgentBadge.TabIndex = 32;
            btnRemoveAgentBadge.Text = "&Remove";
            btnRemoveAgentBadge.UseVisualStyleBackColor = true;
            btnRemoveAgentBadge.Click += new System.EventHandler(this.BtnRemoveAgentBadge);
            // 
            // cbmDepRole
            // 
            this.cbmDepRole.BindingSource = this.bsDepRole;
            this.cbmDepRole.BoundType = typeof(CYRETIX.Sequoia.SecurityObjectModel.DepRole);
            this.cbmDepRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtRoleName, typeof(CYRETIX.Sequoia.SecurityObjectModel.DepRole), "RoleName"));
            this.cbmDepRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtDescription, typeof(CYRETIX.Sequoia.SecurityObjectModel.DepRole), "Description"));
            this.cbmDepRole.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPrintClientName, typeof(CYRETIX.Sequoia.SecurityObjectModel.DepRole), "PrintClientName"));
            // 
            // bsDepRole
            // 
            this.bsDepRole.DataSource = typeof(CYRETIX.Sequoia.SecurityObjectModel.DepRole);
            // 
            // txtRoleName
            // 
            this.txtRoleName.Location = new System.Drawing.Point(87, 13);
            this.txtRoleName.Name = "txtRoleName";
            this.txtRoleName.Size = new System.Drawing.Size(192, 20);
            this.txtRoleName.TabIndex = 1;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(87, 36);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(192, 63);
            this.txtDescription.TabIndex = 3;
            // 
            // txtPrintClientName
            // 
            this.txtPrintClientName.Location = new System.Drawing.Point(87, 237);
            this.txtPrintClientName.Name = "txtPrintClientName";
            this.txtPrintClientName.Size = new System.Drawing.Size(150, 20);
            this.txtPrintClientName.TabIndex = 7;
            // 
            // lblRoleName
            // 
            this.lblRoleName.AutoSize = true;
            this.lblRoleName.Location = new System.Drawing.Point(6, 18);
            this.lblRoleName.Name = "lblRoleName";
            this.lblRoleName.Size = new System.Drawing.Size(60, 13);
            this.lblRoleName.TabIndex = 0;
            this.lblRoleName.Text = "Role Name";
            this.lblRoleName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(6, 39);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(60, 13);
            this.lblDescription.TabIndex = 2;
            this.lblDescription.Text = "Description";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPrintClientName
            // 
            this.lblPrintClientName.AutoSize = true;
            this.lblPrintClientName.Location = new System.Drawing.Point(6, 237);
            this.lblPrintClientName.Name = "lblPrintClientName";
            this.lblPrintClientName.Size = new System.Drawing.Size(60, 26);
            this.lblPrintClientName.TabIndex = 6;
            this.lblPrintClientName.Text = "Print Client \r\nName";
            this.lblPrintClientName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBadge
            // 
            this.lblBadge.AutoSize = true;
            this.lblBadge.Location = new System.Drawing.Point(6, 123);
            this.lblBadge.Name = "lblBadge";
            this.lblBadge.Size = new System.Drawing.Size(66, 26);
            this.lblBadge.TabIndex = 4;
            this.lblBadge.Text = "DEP Badge \r\nCodes";
            this.lblBadge.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.lblMandatoryIndicatorRoleName.Location = new System.Drawing.Point(72, 18);
            this.lblMandatoryIndicatorRoleName.Name = "lblMandatoryIndicatorRoleName";
            this.lblMandatoryIndicatorRoleName.Size = new System.Drawing.Size(9, 13);
            this.lblMandatoryIndicatorRoleName.TabIndex = 20;
            this.lblMandatoryIndicatorRoleName.Text = "*";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(72, 123);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(9, 13);
            this.label1.TabIndex = 21;
            this.label1.Text = "*";
            // 
            // lstDepBadges
            // 
            this.lstDepBadges.FormattingEnabled = true;
            this.lstDepBadges.Location = new System.Drawing.Point(87, 123);
            this.lstDepBadges.Name = "lstDepBadges";
            this.lstDepBadges.Size = new System.Drawing.Size(190, 95);
            this.lstDepBadges.TabIndex = 29;
            // 
            // btnAddAgentBadge
            // 
            this.btnAddAgentBadge.Location = new System.Drawing.Point(283, 123);
            this.btnAddAgentBadge.Name = "btnAddAgentBadge";
            this.btnAddAgentBadge.Size = new System.Drawing.Size(55, 23);
            this.btnAddAgentBadge.TabIndex = 31;
            this.btnAddAgentBadge.Text = "&Add";
            this.btnAddAgentBadge.UseVisualStyleBackColor = true;
            this.btnAddAgentBadge.Click += new System.EventHandler(this.BtnAddDepBadge);
            // 
            // DepRolePropertiesUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(btnRemoveAgentBadge);
            this.Controls.Add(this.btnAddAgentBadge);
            this.Controls.Add(this.lstDepBadges);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblMandatoryIndicatorRoleName);
            this.Controls.Add(this.lblMandatoryFlag);
            this.Controls.Add(this.lblInstruction);
            this.Controls.Add(this.lblBadge);
            this.Controls.Add(this.txtPrintClientName);
            this.Controls.Add(this.lblPrintClientName);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtRoleName);
            this.Controls.Add(this.lblRoleName);
            this.Name = "DepRolePropertiesUserControl";
            this.Tag = "DEP Role";
            ((System.ComponentModel.ISupportInitialize)(this.bsBadgeCodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmDepRole)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDepRole)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private FensaFen.UI.WinForms.ControlBindingManager cbmDepRole;
        private System.Windows.Forms.BindingSource bsDepRole;
        private System.Windows.Forms.TextBox txtRoleName;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label lblRoleName;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.BindingSource bsBadgeCodes;
        private System.Windows.Forms.TextBox txtPrintClientName;
        private System.Windows.Forms.Label lblPrintClientName;
        private System.Windows.Forms.Label lblBadge;
        private System.Windows.Forms.Label lblMandatoryFlag;
        private System.Windows.Forms.Label lblInstruction;
        private System.Windows.Forms.Label lblMandatoryIndicatorRoleName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox lstDepBadges;
        private System.Windows.Forms.Button btnAddAgentBadge;
    }
}
