namespace CYRETIX.Sequoia.Gateways.Ncts.Mmc.MmcGatewaySnapIn.BadgeSettings
{
  partial class BadgeSettingsUserControl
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
      this.cbmBadgeSettings = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
      this.txtCompanyName = new System.Windows.Forms.TextBox();
      this.txtLoginName = new System.Windows.Forms.TextBox();
      this.txtPassword = new System.Windows.Forms.TextBox();
      this.txtResponseQueue = new System.Windows.Forms.TextBox();
      this.txtInterrogationCode = new System.Windows.Forms.TextBox();
      this.nudLastTransactionId = new System.Windows.Forms.NumericUpDown();
      this.btnAdd = new System.Windows.Forms.Button();
      this.btnRemove = new System.Windows.Forms.Button();
      this.lblCompanyName = new System.Windows.Forms.Label();
      this.lblLoginName = new System.Windows.Forms.Label();
      this.lblPassword = new System.Windows.Forms.Label();
      this.lblResponseQueue = new System.Windows.Forms.Label();
      this.lblTradersIdentity = new System.Windows.Forms.Label();
      this.dbmBindingManager = new FensaFen.UI.WinForms.DotnetControls.DataGridViewBindingManager(this.components);
      this.grdChiefRoles = new System.Windows.Forms.DataGridView();
      this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.txtVerifyPassword = new System.Windows.Forms.TextBox();
      this.lblVerifyPassword = new System.Windows.Forms.Label();
      this.lblLastTransactionId = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.cbmBadgeSettings)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudLastTransactionId)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dbmBindingManager)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.grdChiefRoles)).BeginInit();
      this.SuspendLayout();
      // 
      // cbmBadgeSettings
      // 
      this.cbmBadgeSettings.BoundType = typeof(CYRETIX.Sequoia.Gateways.Ncts.Common.NctsConfiguration.BadgeConfiguration);
      this.cbmBadgeSettings.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCompanyName, typeof(CYRETIX.Sequoia.Gateways.Ncts.Common.NctsConfiguration.BadgeConfiguration), "CompanyName"));
      this.cbmBadgeSettings.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtLoginName, typeof(CYRETIX.Sequoia.Gateways.Ncts.Common.NctsConfiguration.BadgeConfiguration), "LoginName"));
      this.cbmBadgeSettings.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPassword, typeof(CYRETIX.Sequoia.Gateways.Ncts.Common.NctsConfiguration.BadgeConfiguration), "Password"));
      this.cbmBadgeSettings.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtResponseQueue, typeof(CYRETIX.Sequoia.Gateways.Ncts.Common.NctsConfiguration.BadgeConfiguration), "ResponseMessageQueueName"));
      this.cbmBadgeSettings.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtInterrogationCode, typeof(CYRETIX.Sequoia.Gateways.Ncts.Common.NctsConfiguration.BadgeConfiguration), "TradersIdentifier"));
      this.cbmBadgeSettings.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.nudLastTransactionId, typeof(CYRETIX.Sequoia.Gateways.Ncts.Common.NctsConfiguration.BadgeConfiguration), "LastTransactionId"));
      // 
      // txtCompanyName
      // 
      this.txtCompanyName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtCompanyName.Location = new System.Drawing.Point(112, 188);
      this.txtCompanyName.Name = "txtCompanyName";
      this.txtCompanyName.Size = new System.Drawing.Size(245, 20);
      this.txtCompanyName.TabIndex = 6;
      // 
      // txtLoginName
      // 
      this.txtLoginName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtLoginName.Location = new System.Drawing.Point(112, 214);
      this.txtLoginName.Name = "txtLoginName";
      this.txtLoginName.Size = new System.Drawing.Size(245, 20);
      this.txtLoginName.TabIndex = 8;
      // 
      // txtPassword
      // 
      this.txtPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtPassword.Location = new System.Drawing.Point(112, 240);
      this.txtPassword.Name = "txtPassword";
      this.txtPassword.PasswordChar = '*';
      this.txtPassword.Size = new System.Drawing.Size(245, 20);
      this.txtPassword.TabIndex = 10;
      // 
      // txtResponseQueue
      // 
      this.txtResponseQueue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtResponseQueue.Location = new System.Drawing.Point(112, 292);
      this.txtResponseQueue.Name = "txtResponseQueue";
      this.txtResponseQueue.Size = new System.Drawing.Size(245, 20);
      this.txtResponseQueue.TabIndex = 14;
      // 
      // txtInterrogationCode
      // 
      this.txtInterrogationCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtInterrogationCode.Location = new System.Drawing.Point(112, 161);
      this.txtInterrogationCode.Name = "txtInterrogationCode";
      this.txtInterrogationCode.Size = new System.Drawing.Size(245, 20);
      this.txtInterrogationCode.TabIndex = 4;
      // 
      // nudLastTransactionId
      // 
      this.nudLastTransactionId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.nudLastTransactionId.Location = new System.Drawing.Point(112, 319);
      this.nudLastTransactionId.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
      this.nudLastTransactionId.Name = "nudLastTransactionId";
      this.nudLastTransactionId.Size = new System.Drawing.Size(120, 20);
      this.nudLastTransactionId.TabIndex = 16;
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
      this.lblCompanyName.Location = new System.Drawing.Point(8, 187);
      this.lblCompanyName.Name = "lblCompanyName";
      this.lblCompanyName.Size = new System.Drawing.Size(100, 20);
      this.lblCompanyName.TabIndex = 5;
      this.lblCompanyName.Text = "Company Name";
      this.lblCompanyName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblLoginName
      // 
      this.lblLoginName.Location = new System.Drawing.Point(8, 213);
      this.lblLoginName.Name = "lblLoginName";
      this.lblLoginName.Size = new System.Drawing.Size(100, 20);
      this.lblLoginName.TabIndex = 7;
      this.lblLoginName.Text = "Login Name";
      this.lblLoginName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblPassword
      // 
      this.lblPassword.Location = new System.Drawing.Point(8, 239);
      this.lblPassword.Name = "lblPassword";
      this.lblPassword.Size = new System.Drawing.Size(100, 20);
      this.lblPassword.TabIndex = 9;
      this.lblPassword.Text = "Password";
      this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblResponseQueue
      // 
      this.lblResponseQueue.Location = new System.Drawing.Point(8, 291);
      this.lblResponseQueue.Name = "lblResponseQueue";
      this.lblResponseQueue.Size = new System.Drawing.Size(100, 20);
      this.lblResponseQueue.TabIndex = 13;
      this.lblResponseQueue.Text = "Response Queue";
      this.lblResponseQueue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblTradersIdentity
      // 
      this.lblTradersIdentity.Location = new System.Drawing.Point(8, 160);
      this.lblTradersIdentity.Name = "lblTradersIdentity";
      this.lblTradersIdentity.Size = new System.Drawing.Size(100, 20);
      this.lblTradersIdentity.TabIndex = 3;
      this.lblTradersIdentity.Text = "Traders Id (TID)";
      this.lblTradersIdentity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // dbmBindingManager
      // 
      this.dbmBindingManager.BoundType = typeof(CYRETIX.Sequoia.Gateways.Ncts.Common.NctsConfiguration.BadgeConfiguration);
      this.dbmBindingManager.DataGridView = this.grdChiefRoles;
      this.dbmBindingManager.Descriptors.Add(new FensaFen.UI.WinForms.DotnetControls.DataGridViewBindingDescriptor("Badge Code", typeof(CYRETIX.Sequoia.Gateways.Ncts.Common.NctsConfiguration.BadgeConfiguration), "BadgeCode", typeof(System.Windows.Forms.DataGridViewTextBoxColumn)));
      // 
      // grdChiefRoles
      // 
      this.grdChiefRoles.BackgroundColor = System.Drawing.Color.White;
      this.grdChiefRoles.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.grdChiefRoles.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
      this.grdChiefRoles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2});
      this.grdChiefRoles.GridColor = System.Drawing.Color.White;
      this.grdChiefRoles.Location = new System.Drawing.Point(112, 23);
      this.grdChiefRoles.Name = "grdChiefRoles";
      this.grdChiefRoles.RowHeadersVisible = false;
      this.grdChiefRoles.Size = new System.Drawing.Size(137, 125);
      this.grdChiefRoles.TabIndex = 0;
      // 
      // dataGridViewTextBoxColumn2
      // 
      this.dataGridViewTextBoxColumn2.DataPropertyName = "BadgeCode";
      this.dataGridViewTextBoxColumn2.HeaderText = "Badge Code";
      this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
      // 
      // txtVerifyPassword
      // 
      this.txtVerifyPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtVerifyPassword.Location = new System.Drawing.Point(112, 266);
      this.txtVerifyPassword.Name = "txtVerifyPassword";
      this.txtVerifyPassword.PasswordChar = '*';
      this.txtVerifyPassword.Size = new System.Drawing.Size(245, 20);
      this.txtVerifyPassword.TabIndex = 12;
      // 
      // lblVerifyPassword
      // 
      this.lblVerifyPassword.Location = new System.Drawing.Point(8, 265);
      this.lblVerifyPassword.Name = "lblVerifyPassword";
      this.lblVerifyPassword.Size = new System.Drawing.Size(100, 20);
      this.lblVerifyPassword.TabIndex = 11;
      this.lblVerifyPassword.Text = "Verify Password";
      this.lblVerifyPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblLastTransactionId
      // 
      this.lblLastTransactionId.Location = new System.Drawing.Point(8, 319);
      this.lblLastTransactionId.Name = "lblLastTransactionId";
      this.lblLastTransactionId.Size = new System.Drawing.Size(100, 20);
      this.lblLastTransactionId.TabIndex = 15;
      this.lblLastTransactionId.Text = "Last Transaction ID";
      this.lblLastTransactionId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // BadgeSettingsUserControl
      // 
      this.Controls.Add(this.lblLastTransactionId);
      this.Controls.Add(this.nudLastTransactionId);
      this.Controls.Add(this.txtVerifyPassword);
      this.Controls.Add(this.lblVerifyPassword);
      this.Controls.Add(this.grdChiefRoles);
      this.Controls.Add(this.txtInterrogationCode);
      this.Controls.Add(this.lblTradersIdentity);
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
      this.Size = new System.Drawing.Size(378, 354);
      this.Tag = "Badge Settings";
      ((System.ComponentModel.ISupportInitialize)(this.cbmBadgeSettings)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudLastTransactionId)).EndInit();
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
    private System.Windows.Forms.TextBox txtInterrogationCode;
    private System.Windows.Forms.Label lblTradersIdentity;
    private FensaFen.UI.WinForms.DotnetControls.DataGridViewBindingManager dbmBindingManager;
    private System.Windows.Forms.DataGridView grdChiefRoles;
    private System.Windows.Forms.TextBox txtVerifyPassword;
    private System.Windows.Forms.Label lblVerifyPassword;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
    private System.Windows.Forms.NumericUpDown nudLastTransactionId;
    private System.Windows.Forms.Label lblLastTransactionId;
  }
}
