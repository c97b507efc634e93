namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.CustomsBadge
{
    partial class CustomsBadgeNodePropertiesUserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblBadgeCode;
        private System.Windows.Forms.TextBox txtBadgeCode;
        private System.Windows.Forms.TextBox txtLocation;
        private System.Windows.Forms.Label lblLocation;
        private FensaFen.UI.WinForms.ControlBindingManager cbmBadge;
        private System.Windows.Forms.Label lblBadgeType;
        private System.Windows.Forms.BindingSource bsBadgeType;
        private System.Windows.Forms.Label lblGateways;
        private System.Windows.Forms.BindingSource bsGateways;
        private System.Windows.Forms.Button btnAddGateway;
        private System.Windows.Forms.Button btnRemoveGateway;
        private System.Windows.Forms.Label lblDefaultGateway;
        private System.Windows.Forms.ListBox lstGateways;
        private System.Windows.Forms.ComboBox cboGateways;
        private System.Windows.Forms.BindingSource bsDefaultGateway;
        private System.Windows.Forms.Label lblMandatoryFlag;
        private System.Windows.Forms.Label lblInstruction;
        private System.Windows.Forms.Label lblMandatoryBadgeCode;
        private System.Windows.Forms.Label lblMandatoryLocation;
        private System.Windows.Forms.TextBox badgeTypeBadgeTypeNameTextBox;
        private System.Windows.Forms.ComboBox cboBadgeMode;
        private System.Windows.Forms.TextBox txtPrintClientName;
        private System.Windows.Forms.Label lblPrintClientName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtDefaultAgent;
        private System.Windows.Forms.Label lblDefaultAgent;
        private System.Windows.Forms.Label lblFunctions;
        private System.Windows.Forms.CheckedListBox clbFunctions;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FensaFen.UI.DefaultConverter defaultConverter1 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.No);
            this.lblBadgeCode = new System.Windows.Forms.Label();
            this.txtBadgeCode = new System.Windows.Forms.TextBox();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.cbmBadge = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.badgeTypeBadgeTypeNameTextBox = new System.Windows.Forms.TextBox();
            this.txtPrintClientName = new System.Windows.Forms.TextBox();
            this.txtDefaultAgent = new System.Windows.Forms.TextBox();
            this.cboBadgeMode = new System.Windows.Forms.ComboBox();
            this.lblBadgeType = new System.Windows.Forms.Label();
            this.bsBadgeType = new System.Windows.Forms.BindingSource(this.components);
            this.lblGateways = new System.Windows.Forms.Label();
            this.bsGateways = new System.Windows.Forms.BindingSource(this.components);
            this.btnAddGateway = new System.Windows.Forms.Button();
            this.btnRemoveGateway = new System.Windows.Forms.Button();
            this.lblDefaultGateway = new System.Windows.Forms.Label();
            this.lstGateways = new System.Windows.Forms.ListBox();
            this.cboGateways = new System.Windows.Forms.ComboBox();
            this.bsDefaultGateway = new System.Windows.Forms.BindingSource(this.components);
            this.lblMandatoryFlag = new System.Windows.Forms.Label();
            this.lblInstruction = new System.Windows.Forms.Label();
            this.lblMandatoryBadgeCode = new System.Windows.Forms.Label();
            this.lblMandatoryLocation = new System.Windows.Forms.Label();
            this.lblPrintClientName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblDefaultAgent = new System.Windows.Forms.Label();
            this.lblFunctions = new System.Windows.Forms.Label();
            this.clbFunctions = new System.Windows.Forms.CheckedListBox();
            ((System.ComponentModel.ISupportInitialize)(this.cbmBadge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsBadgeType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGateways)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDefaultGateway)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBadgeCode
            // 
            this.lblBadgeCode.AutoSize = true;
            this.lblBadgeCode.Location = new System.Drawing.Point(21, 33);
            this.lblBadgeCode.Name = "lblBadgeCode";
            this.lblBadgeCode.Size = new System.Drawing.Size(66, 13);
            this.lblBadgeCode.TabIndex = 0;
            this.lblBadgeCode.Text = "Badge Code";
            // 
            // txtBadgeCode
            // 
            this.txtBadgeCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBadgeCode.Location = new System.Drawing.Point(131, 30);
            this.txtBadgeCode.Name = "txtBadgeCode";
            this.txtBadgeCode.Size = new System.Drawing.Size(59, 20);
            this.txtBadgeCode.TabIndex = 2;
            // 
            // txtLocation
            // 
            this.txtLocation.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLocation.Location = new System.Drawing.Point(131, 56);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(59, 20);
            this.txtLocation.TabIndex = 5;
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Location = new System.Drawing.Point(21, 59);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(48, 13);
            this.lblLocation.TabIndex = 3;
            this.lblLocation.Text = "Location";
            // 
            // cbmBadge
            // 
            this.cbmBadge.BoundType = typeof(BadgeViewObject);
            defaultConverter1.Editability = FensaFen.UI.Editability.No;
            this.cbmBadge.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtBadgeCode, typeof(BadgeViewObject), "BadgeRole"));
            this.cbmBadge.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtLocation, typeof(BadgeViewObject), "Location"));
            this.cbmBadge.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.badgeTypeBadgeTypeNameTextBox, typeof(BadgeViewObject), "BadgeTypeName", defaultConverter1));
            this.cbmBadge.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPrintClientName, typeof(BadgeViewObject), "PrintClientName"));
            this.cbmBadge.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtDefaultAgent, typeof(BadgeViewObject), "DefaultAgent"));
            // 
            // badgeTypeBadgeTypeNameTextBox
            // 
            this.badgeTypeBadgeTypeNameTextBox.Location = new System.Drawing.Point(131, 82);
            this.badgeTypeBadgeTypeNameTextBox.Name = "badgeTypeBadgeTypeNameTextBox";
            this.badgeTypeBadgeTypeNameTextBox.Size = new System.Drawing.Size(122, 20);
            this.badgeTypeBadgeTypeNameTextBox.TabIndex = 8;
            // 
            // txtPrintClientName
            // 
            this.txtPrintClientName.Location = new System.Drawing.Point(132, 364);
            this.txtPrintClientName.Name = "txtPrintClientName";
            this.txtPrintClientName.Size = new System.Drawing.Size(122, 20);
            this.txtPrintClientName.TabIndex = 21;
            // 
            // txtDefaultAgent
            // 
            this.txtDefaultAgent.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDefaultAgent.Location = new System.Drawing.Point(131, 108);
            this.txtDefaultAgent.Name = "txtDefaultAgent";
            this.txtDefaultAgent.Size = new System.Drawing.Size(59, 20);
            this.txtDefaultAgent.TabIndex = 10;
            // 
            // cboBadgeMode
            // 
            this.cboBadgeMode.FormattingEnabled = true;
            this.cboBadgeMode.Location = new System.Drawing.Point(196, 56);
            this.cboBadgeMode.Name = "cboBadgeMode";
            this.cboBadgeMode.Size = new System.Drawing.Size(57, 21);
            this.cboBadgeMode.TabIndex = 6;
            // 
            // lblBadgeType
            // 
            this.lblBadgeType.AutoSize = true;
            this.lblBadgeType.Location = new System.Drawing.Point(21, 85);
            this.lblBadgeType.Name = "lblBadgeType";
            this.lblBadgeType.Size = new System.Drawing.Size(65, 13);
            this.lblBadgeType.TabIndex = 7;
            this.lblBadgeType.Text = "Badge Type";
            // 
            // lblGateways
            // 
            this.lblGateways.AutoSize = true;
            this.lblGateways.Location = new System.Drawing.Point(21, 135);
            this.lblGateways.Name = "lblGateways";
            this.lblGateways.Size = new System.Drawing.Size(108, 13);
            this.lblGateways.TabIndex = 11;
            this.lblGateways.Text = "Configured Gateways";
            // 
            // btnAddGateway
            // 
            this.btnAddGateway.Location = new System.Drawing.Point(257, 178);
            this.btnAddGateway.Name = "btnAddGateway";
            this.btnAddGateway.Size = new System.Drawing.Size(55, 23);
            this.btnAddGateway.TabIndex = 13;
            this.btnAddGateway.Text = "&Add";
            this.btnAddGateway.UseVisualStyleBackColor = true;
            this.btnAddGateway.Click += new System.EventHandler(this.btnAddGateway_Click);
            // 
            // btnRemoveGateway
            // 
            this.btnRemoveGateway.Location = new System.Drawing.Point(257, 207);
            this.btnRemoveGateway.Name = "btnRemoveGateway";
            this.btnRemoveGateway.Size = new System.Drawing.Size(55, 23);
            this.btnRemoveGateway.TabIndex = 14;
            this.btnRemoveGateway.Text = "&Remove";
            this.btnRemoveGateway.UseVisualStyleBackColor = true;
            this.btnRemoveGateway.Click += new System.EventHandler(this.btnRemoveGateway_Click);
            // 
            // lblDefaultGateway
            // 
            this.lblDefaultGateway.AutoSize = true;
            this.lblDefaultGateway.Location = new System.Drawing.Point(22, 239);
            this.lblDefaultGateway.Name = "lblDefaultGateway";
            this.lblDefaultGateway.Size = new System.Drawing.Size(86, 13);
            this.lblDefaultGateway.TabIndex = 15;
            this.lblDefaultGateway.Text = "Default Gateway";
            // 
            // lstGateways
            // 
            this.lstGateways.FormattingEnabled = true;
            this.lstGateways.Location = new System.Drawing.Point(132, 135);
            this.lstGateways.Name = "lstGateways";
            this.lstGateways.Size = new System.Drawing.Size(120, 95);
            this.lstGateways.TabIndex = 12;
            // 
            // cboGateways
            // 
            this.cboGateways.FormattingEnabled = true;
            this.cboGateways.Location = new System.Drawing.Point(132, 236);
            this.cboGateways.Name = "cboGateways";
            this.cboGateways.Size = new System.Drawing.Size(121, 21);
            this.cboGateways.TabIndex = 16;
            // 
            // lblMandatoryFlag
            // 
            this.lblMandatoryFlag.AutoSize = true;
            this.lblMandatoryFlag.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMandatoryFlag.ForeColor = System.Drawing.Color.Red;
            this.lblMandatoryFlag.Location = new System.Drawing.Point(21, 387);
            this.lblMandatoryFlag.Name = "lblMandatoryFlag";
            this.lblMandatoryFlag.Size = new System.Drawing.Size(13, 13);
            this.lblMandatoryFlag.TabIndex = 22;
            this.lblMandatoryFlag.Text = "*";
            // 
            // lblInstruction
            // 
            this.lblInstruction.AutoSize = true;
            this.lblInstruction.Location = new System.Drawing.Point(41, 387);
            this.lblInstruction.Name = "lblInstruction";
            this.lblInstruction.Size = new System.Drawing.Size(128, 13);
            this.lblInstruction.TabIndex = 23;
            this.lblInstruction.Text = "indicates mandatory fields";
            // 
            // lblMandatoryBadgeCode
            // 
            this.lblMandatoryBadgeCode.AutoSize = true;
            this.lblMandatoryBadgeCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMandatoryBadgeCode.ForeColor = System.Drawing.Color.Red;
            this.lblMandatoryBadgeCode.Location = new System.Drawing.Point(116, 33);
            this.lblMandatoryBadgeCode.Name = "lblMandatoryBadgeCode";
            this.lblMandatoryBadgeCode.Size = new System.Drawing.Size(13, 13);
            this.lblMandatoryBadgeCode.TabIndex = 1;
            this.lblMandatoryBadgeCode.Text = "*";
            // 
            // lblMandatoryLocation
            // 
            this.lblMandatoryLocation.AutoSize = true;
            this.lblMandatoryLocation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMandatoryLocation.ForeColor = System.Drawing.Color.Red;
            this.lblMandatoryLocation.Location = new System.Drawing.Point(116, 59);
            this.lblMandatoryLocation.Name = "lblMandatoryLocation";
            this.lblMandatoryLocation.Size = new System.Drawing.Size(13, 13);
            this.lblMandatoryLocation.TabIndex = 4;
            this.lblMandatoryLocation.Text = "*";
            // 
            // lblPrintClientName
            // 
            this.lblPrintClientName.AutoSize = true;
            this.lblPrintClientName.Location = new System.Drawing.Point(21, 368);
            this.lblPrintClientName.Name = "lblPrintClientName";
            this.lblPrintClientName.Size = new System.Drawing.Size(88, 13);
            this.lblPrintClientName.TabIndex = 19;
            this.lblPrintClientName.Text = "Print Client Name";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(115, 368);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(13, 13);
            this.label1.TabIndex = 20;
            this.label1.Text = "*";
            // 
            // lblDefaultAgent
            // 
            this.lblDefaultAgent.AutoSize = true;
            this.lblDefaultAgent.Location = new System.Drawing.Point(20, 111);
            this.lblDefaultAgent.Name = "lblDefaultAgent";
            this.lblDefaultAgent.Size = new System.Drawing.Size(72, 13);
            this.lblDefaultAgent.TabIndex = 9;
            this.lblDefaultAgent.Text = "Default Agent";
            // 
            // lblFunctions
            // 
            this.lblFunctions.AutoSize = true;
            this.lblFunctions.Location = new System.Drawing.Point(23, 264);
            this.lblFunctions.Name = "lblFunctions";
            this.lblFunctions.Size = new System.Drawing.Size(108, 13);
            this.lblFunctions.TabIndex = 17;
            this.lblFunctions.Text = "Associated Functions";
            // 
            // clbFunctions
            // 
            this.clbFunctions.CheckOnClick = true;
            this.clbFunctions.FormattingEnabled = true;
            this.clbFunctions.Location = new System.Drawing.Point(132, 264);
            this.clbFunctions.Name = "clbFunctions";
            this.clbFunctions.Size = new System.Drawing.Size(180, 94);
            this.clbFunctions.TabIndex = 18;
            this.clbFunctions.Click += new System.EventHandler(this.OnFunctionsCheckedListBoxClick);
            // 
            // CustomsBadgeNodePropertiesUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.clbFunctions);
            this.Controls.Add(this.lblFunctions);
            this.Controls.Add(this.txtDefaultAgent);
            this.Controls.Add(this.lblDefaultAgent);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPrintClientName);
            this.Controls.Add(this.lblPrintClientName);
            this.Controls.Add(this.cboBadgeMode);
            this.Controls.Add(this.badgeTypeBadgeTypeNameTextBox);
            this.Controls.Add(this.lblMandatoryLocation);
            this.Controls.Add(this.lblMandatoryBadgeCode);
            this.Controls.Add(this.lblMandatoryFlag);
            this.Controls.Add(this.lblInstruction);
            this.Controls.Add(this.cboGateways);
            this.Controls.Add(this.lstGateways);
            this.Controls.Add(this.lblDefaultGateway);
            this.Controls.Add(this.btnRemoveGateway);
            this.Controls.Add(this.btnAddGateway);
            this.Controls.Add(this.lblGateways);
            this.Controls.Add(this.lblBadgeType);
            this.Controls.Add(this.txtLocation);
            this.Controls.Add(this.lblLocation);
            this.Controls.Add(this.txtBadgeCode);
            this.Controls.Add(this.lblBadgeCode);
            this.Name = "CustomsBadgeNodePropertiesUserControl";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.Size = new System.Drawing.Size(327, 414);
            this.Tag = "Badge Details";
            ((System.ComponentModel.ISupportInitialize)(this.cbmBadge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsBadgeType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGateways)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDefaultGateway)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
