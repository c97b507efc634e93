namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
  using CYRETIX.Sequoia.Common.Resources;
  using CYRETIX.Sequoia.MmcFramework;

  /// <summary>
  /// Role properties privileges property page.
  /// </summary>
  internal class RolePrivilegesPropertyPage : MmcPropertyPage
  {
    /// <summary>
    /// The controller.
    /// </summary>
    private IRoleController m_Controller;

    /// <summary>
    /// Initializes a new instance of the <see cref="RolePrivilegesPropertyPage"/> class.
    /// </summary>
    /// <param name="node">The node.</param>
    /// <param name="controller">The controller.</param>
    public RolePrivilegesPropertyPage(ScopeNode node, IRoleController controller) : base(node)
    {
      this.m_Controller = controller;

      if (controller == null)
      {
        throw new System.InvalidOperationException(ConfigurationResources.UnableToContinueWithNullController);
      }

      this.ChildControl = new RolePrivilegesPropertiesUserControl(this, controller);
      this.Control = this.ChildControl as RolePrivilegesPropertiesUserControl;
      this.Title = this.Control.Tag.ToString();
    }

    /// <summary>
    /// This method is called when the user clicks the Cancel button. Override this method to handle items such
    /// as rolling back changes.
    /// </summary>
    protected override void OnCancel()
    {
      this.m_Controller.CancelChanges();
    }
  }
}
