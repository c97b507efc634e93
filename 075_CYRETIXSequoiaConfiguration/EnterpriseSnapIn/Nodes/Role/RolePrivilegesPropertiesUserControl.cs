namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
  using System;
  using System.Collections.ObjectModel;
  using System.Linq;
  using System.Windows.Forms;
  using CYRETIX.Sequoia.Common.Resources;
  using CYRETIX.Sequoia.MmcFramework;
  using FensaFen.Persistence;

  /// <summary>
  /// Role properties privileges user control.
  /// </summary>
  public partial class RolePrivilegesPropertiesUserControl : RoleUserControlBase, IPropertiesUserControl
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="RolePrivilegesPropertiesUserControl"/> class.
    /// </summary>
    public RolePrivilegesPropertiesUserControl()
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="RolePrivilegesPropertiesUserControl"/> class.
    /// </summary>
    /// <param name="parentPage">The parent page.</param>
    /// <param name="controller">The controller.</param>
    public RolePrivilegesPropertiesUserControl(MmcPropertyPage parentPage, IRoleController controller) : base(parentPage, controller)
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="RolePrivilegesPropertiesUserControl"/> class.
    /// </summary>
    /// <param name="parentNode">The parent node.</param>
    /// <param name="controller">The controller.</param>
    public RolePrivilegesPropertiesUserControl(ScopeNode parentNode, IRoleController controller) : base(parentNode, controller)
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// Defaults the controls.
    /// </summary>
    /// <param name="parentNode">The parent node.</param>
    public void DefaultControls(ScopeNode parentNode)
    {
      RoleNode roleNode = parentNode as RoleNode;
      if (roleNode == null)
      {
        throw new InvalidOperationException(ConfigurationResources.InvalidScopeNode);
      }

      this.bsAccessRights.DataSource = roleNode.RoleEntity.AccessRightses;
    }

    /// <summary>
    /// Saves the data to the parent node.
    /// </summary>
    /// <returns>Returns  when the record was saved successfully and false when it was not saved.</returns>
    public bool SaveData()
    {
      this.dgvAccessRights.EndEdit();
      bool isValid = false;

      try
      {
        isValid = this.Controller.SaveRole();
      }
      catch (PersistenceManagerSaveException ex)
      {
        if (!ex.Message.Contains("IX_RoleName"))
        {
          throw;
        }

        /* Do nothing, keep within the control saving failure is caught within the node */
      }

      return isValid;
    }

    /// <summary>
    /// Updates the parent node.
    /// </summary>
    public void UpdateParentNode()
    {
    }

    /// <summary>
    /// Gets a list of error messages to display to the user.
    /// </summary>
    /// <returns>A list of error messages.</returns>
    public Collection<string> GetErrorList()
    {
      return new Collection<string>();
    }

    /// <summary>
    /// Sets up the blank record.
    /// </summary>
    /// <param name="parentNode">The parent node.</param>
    public void SetUpBlankRecord(ScopeNode parentNode)
    {
      this.bsAccessRights.DataSource = this.Controller.RoleEntity.AccessRightses;
    }

    /// <summary>
    /// Fired before this property page is about to close,
    /// </summary>
    protected override void BeforeClose()
    {
      this.Controller.CancelChanges();
    }
  }
}
