namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
  public partial class RoleUserControlBase
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Required method for Designer support.
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // RoleUserControlBase
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Margin = new System.Windows.Forms.Padding(0);
      this.Name = "RoleUserControlBase";
      this.Padding = new System.Windows.Forms.Padding(8);
      this.Size = new System.Drawing.Size(378, 354);
      this.Tag = "Role Configuration";
      this.ResumeLayout(false);
    }
  }
}
