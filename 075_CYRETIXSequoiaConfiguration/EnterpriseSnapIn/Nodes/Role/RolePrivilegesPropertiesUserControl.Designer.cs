namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
  public partial class RolePrivilegesPropertiesUserControl
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Binds the access rights to the grid.
    /// </summary>
    private FensaFen.UI.WinForms.DotnetControls.DataGridViewBindingManager dbmPrivileges;

    /// <summary>
    /// The grid showing the access rights.
    /// </summary>
    private System.Windows.Forms.DataGridView dgvAccessRights;

    /// <summary>
    /// The access rights binding source.
    /// </summary>
    private System.Windows.Forms.BindingSource bsAccessRights;

    /// <summary>
    /// The privilege name column.
    /// </summary>
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;

    /// <summary>
    /// The access granted column.
    /// </summary>
    private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;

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

    /// <summary>
    /// Required method for Designer support.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.dbmPrivileges = new FensaFen.UI.WinForms.DotnetControls.DataGridViewBindingManager();
      this.bsAccessRights = new System.Windows.Forms.BindingSource(this.components);
      this.dgvAccessRights = new System.Windows.Forms.DataGridView();
      this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      ((System.ComponentModel.ISupportInitialize)(this.dbmPrivileges)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsAccessRights)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dgvAccessRights)).BeginInit();
      this.SuspendLayout();
      // 
      // dbmPrivileges
      // 
      this.dbmPrivileges.BindingSource = this.bsAccessRights;
      this.dbmPrivileges.BoundType = typeof(CYRETIX.Sequoia.SecurityObjectModel.AccessRights);
      this.dbmPrivileges.DataGridView = this.dgvAccessRights;
      this.dbmPrivileges.Descriptors.Add(new FensaFen.UI.WinForms.DotnetControls.DataGridViewBindingDescriptor("Privilege", typeof(CYRETIX.Sequoia.SecurityObjectModel.AccessRights), "Privilege.PrivilegeName", typeof(System.Windows.Forms.DataGridViewTextBoxColumn)));
      this.dbmPrivileges.Descriptors.Add(new FensaFen.UI.WinForms.DotnetControls.DataGridViewBindingDescriptor("Granted", typeof(CYRETIX.Sequoia.SecurityObjectModel.AccessRights), "IsAccessGranted", typeof(System.Windows.Forms.DataGridViewCheckBoxColumn)));
      // 
      // bsAccessRights
      // 
      this.bsAccessRights.DataSource = typeof(CYRETIX.Sequoia.SecurityObjectModel.AccessRights);
      // 
      // dgvAccessRights
      // 
      this.dgvAccessRights.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewCheckBoxColumn1});
      this.dgvAccessRights.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dgvAccessRights.Location = new System.Drawing.Point(8, 8);
      this.dgvAccessRights.Name = "dgvAccessRights";
      this.dgvAccessRights.RowHeadersVisible = false;
      this.dgvAccessRights.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgvAccessRights.Size = new System.Drawing.Size(362, 338);
      this.dgvAccessRights.TabIndex = 1;
      // 
      // dataGridViewTextBoxColumn1
      // 
      this.dataGridViewTextBoxColumn1.DataPropertyName = "__Privilege_PrivilegeName";
      this.dataGridViewTextBoxColumn1.HeaderText = "Privilege";
      this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
      this.dataGridViewTextBoxColumn1.Width = 270;
      // 
      // dataGridViewCheckBoxColumn1
      // 
      this.dataGridViewCheckBoxColumn1.DataPropertyName = "IsAccessGranted";
      this.dataGridViewCheckBoxColumn1.HeaderText = "Granted";
      this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
      this.dataGridViewCheckBoxColumn1.Width = 60;
      // 
      // RolePrivilegesPropertiesUserControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.dgvAccessRights);
      this.Name = "RolePrivilegesPropertiesUserControl";
      this.Tag = "Role Privileges";
      ((System.ComponentModel.ISupportInitialize)(this.dbmPrivileges)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsAccessRights)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dgvAccessRights)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
