namespace CYRETIX.Sequoia.Gateways.Drabenix.Mmc.MmcGatewaySnapIn.BadgeSettings
{
    public partial class BadgeSettingsUserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FensaFen.UI.DefaultConverter defaultConverter1 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.NoEdit);
            this.cbmBadgeSettings = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.txtCompanyName = new System.Windows.Forms.TextBox();
            this.txtLoginName = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtResponseQueue = new System.Windows.Forms.TextBox();
            this.txtInboundUri = new System.Windows.Forms.TextBox();
            this.txtOutboundUri = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.lblLoginName = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblResponseQueue = new System.Windows.Forms.Label();
            this.dbmBindingManager = new FensaFen.UI.WinForms.DotnetControls.DataGridViewBindingManager(this.components);
            this.grdChiefRoles = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtVerifyPassword = new System.Windows.Forms.TextBox();
            this.lblVerifyPassword = new System.Windows.Forms.Label();
            this.lblInboundUri = new System.Windows.Forms.Label();
            this.lblOutboundUri = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.cbmBadgeSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dbmBindingManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdChiefRoles)).BeginInit();
            this.SuspendLayout();
            // 
            // cbmBadgeSettings
            // 
            this.cbmBadgeSettings.BoundType = typeof(CYRETIX.Sequoia.Gateways.Drabenix.Common.DrabenixConfiguration.BadgeConfiguration);
            this.cbmBadgeSettings.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCompanyName, typeof(CYRETIX.Sequoia.Gateways.Drabenix.Common.DrabenixConfiguration.BadgeConfiguration), "CompanyName"));
            this.cbmBadgeSettings.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtLoginName, typeof(CYRETIX.Sequoia.Gateways.Drabenix.Common.DrabenixConfiguration.BadgeConfiguration), "LoginName"));
            this.cbmBadgeSettings.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPassword, typeof(CYRETIX.Sequoia.Gateways.Drabenix.Common.DrabenixConfiguration.BadgeConfiguration), "Password"));
            this.cbmBadgeSettings.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtResponseQueue, typeof(CYRETIX.Sequoia.Gateways.Drabenix.Common.DrabenixConfiguration.BadgeConfiguration), "ResponseMessageQueueName"));
            this.cbmBadgeSettings.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtInboundUri, typeof(CYRETIX.Sequoia.Gateways.Drabenix.Common.DrabenixConfiguration.BadgeConfiguration), "InboundFtpServiceUriName"));
            this.cbmBadgeSettings.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtOutboundUri, typeof(CYRETIX.Sequoia.Gateways.Drabenix.Common.DrabenixConfiguration.BadgeConfiguration), "OutboundFtpServiceUriName"));
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.Location = new System.Drawing.Point(162, 168);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new System.Drawing.Size(245, 20);
            this.txtCompanyName.TabIndex = 4;
            // 
            // txtLoginName
            // 
            this.txtLoginName.Location = new System.Drawing.Point(162, 194);
            this.txtLoginName.Name = "txtLoginName";
            this.txtLoginName.Size = new System.Drawing.Size(245, 20);
            this.txtLoginName.TabIndex = 6;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(162, 220);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(245, 20);
            this.txtPassword.TabIndex = 8;
            // 
            // txtResponseQueue
            // 
            this.txtResponseQueue.Location = new System.Drawing.Point(162, 324);
            this.txtResponseQueue.Name = "txtResponseQueue";
            this.txtResponseQueue.Size = new System.Drawing.Size(245, 20);
            this.txtResponseQueue.TabIndex = 16;
            // 
            // txtInboundUri
            // 
            this.txtInboundUri.Location = new System.Drawing.Point(162, 272);
            this.txtInboundUri.Name = "txtInboundUri";
            this.txtInboundUri.Size = new System.Drawing.Size(245, 20);
            this.txtInboundUri.TabIndex = 12;
            // 
            // txtOutboundUri
            // 
            this.txtOutboundUri.Location = new System.Drawing.Point(162, 298);
            this.txtOutboundUri.Name = "txtOutboundUri";
            this.txtOutboundUri.Size = new System.Drawing.Size(245, 20);
            this.txtOutboundUri.TabIndex = 14;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(255, 99);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.OnBadgeAdd);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(255, 125);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 23);
            this.btnRemove.TabIndex = 2;
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.OnBadgeRemove);
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.Location = new System.Drawing.Point(8, 167);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(100, 20);
            this.lblCompanyName.TabIndex = 3;
            this.lblCompanyName.Text = "Company Name";
            this.lblCompanyName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLoginName
            // 
            this.lblLoginName.Location = new System.Drawing.Point(8, 193);
            this.lblLoginName.Name = "lblLoginName";
            this.lblLoginName.Size = new System.Drawing.Size(100, 20);
            this.lblLoginName.TabIndex = 5;
            this.lblLoginName.Text = "FTP Login Name";
            this.lblLoginName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(8, 219);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(100, 20);
            this.lblPassword.TabIndex = 7;
            this.lblPassword.Text = "Password";
            this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblResponseQueue
            // 
            this.lblResponseQueue.Location = new System.Drawing.Point(8, 324);
            this.lblResponseQueue.Name = "lblResponseQueue";
            this.lblResponseQueue.Size = new System.Drawing.Size(100, 20);
            this.lblResponseQueue.TabIndex = 15;
            this.lblResponseQueue.Text = "Response Queue";
            this.lblResponseQueue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dbmBindingManager
            // 
            this.dbmBindingManager.BoundType = typeof(CYRETIX.Sequoia.Gateways.Drabenix.Common.DrabenixConfiguration.BadgeConfiguration);
            this.dbmBindingManager.DataGridView = this.grdChiefRoles;
            defaultConverter1.Editability = FensaFen.UI.Editability.NoEdit;
            this.dbmBindingManager.Descriptors.Add(new FensaFen.UI.WinForms.DotnetControls.DataGridViewBindingDescriptor("Chief Role", typeof(CYRETIX.Sequoia.Gateways.Drabenix.Common.DrabenixConfiguration.BadgeConfiguration), "ChiefRole", defaultConverter1, typeof(System.Windows.Forms.DataGridViewTextBoxColumn)));
            // 
            // grdChiefRoles
            // 
            this.grdChiefRoles.BackgroundColor = System.Drawing.Color.White;
            this.grdChiefRoles.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grdChiefRoles.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.grdChiefRoles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1});
            this.grdChiefRoles.GridColor = System.Drawing.Color.White;
            this.grdChiefRoles.Location = new System.Drawing.Point(112, 23);
            this.grdChiefRoles.Name = "grdChiefRoles";
            this.grdChiefRoles.RowHeadersVisible = false;
            this.grdChiefRoles.Size = new System.Drawing.Size(137, 125);
            this.grdChiefRoles.TabIndex = 0;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "ChiefRole";
            this.dataGridViewTextBoxColumn1.HeaderText = "Chief Role";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // txtVerifyPassword
            // 
            this.txtVerifyPassword.Location = new System.Drawing.Point(162, 246);
            this.txtVerifyPassword.Name = "txtVerifyPassword";
            this.txtVerifyPassword.PasswordChar = '*';
            this.txtVerifyPassword.Size = new System.Drawing.Size(245, 20);
            this.txtVerifyPassword.TabIndex = 10;
            // 
            // lblVerifyPassword
            // 
            this.lblVerifyPassword.Location = new System.Drawing.Point(8, 245);
            this.lblVerifyPassword.Name = "lblVerifyPassword";
            this.lblVerifyPassword.Size = new System.Drawing.Size(100, 20);
            this.lblVerifyPassword.TabIndex = 9;
            this.lblVerifyPassword.Text = "Verify Password";
            this.lblVerifyPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInboundUri
            // 
            this.lblInboundUri.Location = new System.Drawing.Point(8, 272);
            this.lblInboundUri.Name = "lblInboundUri";
            this.lblInboundUri.Size = new System.Drawing.Size(137, 20);
            this.lblInboundUri.TabIndex = 11;
            this.lblInboundUri.Text = "Inbound FTP Service URI";
            this.lblInboundUri.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOutboundUri
            // 
            this.lblOutboundUri.Location = new System.Drawing.Point(8, 298);
            this.lblOutboundUri.Name = "lblOutboundUri";
            this.lblOutboundUri.Size = new System.Drawing.Size(148, 20);
            this.lblOutboundUri.TabIndex = 13;
            this.lblOutboundUri.Text = "Outbound FTP Service URI";
            this.lblOutboundUri.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BadgeSettingsUserControl
            // 
            this.Controls.Add(this.txtOutboundUri);
            this.Controls.Add(this.lblOutboundUri);
            this.Controls.Add(this.txtInboundUri);
            this.Controls.Add(this.lblInboundUri);
            this.Controls.Add(this.txtVerifyPassword);
            this.Controls.Add(this.lblVerifyPassword);
            this.Controls.Add(this.grdChiefRoles);
            this.Controls.Add(this.txtResponseQueue);
            this.Controls.Add(this.lblResponseQueue);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtLoginName);
            this.Controls.Add(this.lblLoginName);
            this.Controls.Add(this.txtCompanyName);
            this.Controls.Add(this.lblCompanyName);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAdd);
            this.Name = "BadgeSettingsUserControl";
            this.Size = new System.Drawing.Size(424, 358);
            this.Tag = "Badge Settings";
            ((System.ComponentModel.ISupportInitialize)(this.cbmBadgeSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dbmBindingManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdChiefRoles)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private FensaFen.UI.WinForms.ControlBindingManager cbmBadgeSettings;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.TextBox txtCompanyName;
        private System.Windows.Forms.Label lblCompanyName;
        private System.Windows.Forms.TextBox txtLoginName;
        private System.Windows.Forms.Label lblLoginName;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtResponseQueue;
        private System.Windows.Forms.Label lblResponseQueue;
        private FensaFen.UI.WinForms.DotnetControls.DataGridViewBindingManager dbmBindingManager;
        private System.Windows.Forms.DataGridView grdChiefRoles;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.TextBox txtVerifyPassword;
        private System.Windows.Forms.Label lblVerifyPassword;
        private System.Windows.Forms.TextBox txtInboundUri;
        private System.Windows.Forms.TextBox txtOutboundUri;
        private System.Windows.Forms.Label lblInboundUri;
        private System.Windows.Forms.Label lblOutboundUri;
    }
}
