namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
  using System;
  using System.Windows.Forms;
  using CYRETIX.Sequoia.Common.Resources;
  using CYRETIX.Sequoia.MmcFramework;
  using FensaFen.Persistence;

  /// <summary>
  /// Role User Control Base.
  /// </summary>
  [Serializable]
  public partial class RoleUserControlBase : PropertyUserControl
  {
    /// <summary>
    /// The parent page.
    /// </summary>
    private MmcPropertyPage m_ParentPage;

    /// <summary>
    /// Gets or sets the controller.
    /// </summary>
    /// <value>The controller.</value>
    internal IRoleController Controller { get; set; }

    /// <summary>
    /// Gets or sets the parent page.
    /// </summary>
    /// <value>The parent page.</value>
    public MmcPropertyPage ParentPage
    {
      get
      {
        return this.m_ParentPage;
      }

      set
      {
        this.m_ParentPage = value;
      }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="RoleUserControlBase"/> class.
    /// </summary>
    public RoleUserControlBase()
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="RoleUserControlBase"/> class.
    /// </summary>
    /// <param name="parentPage">The parent page.</param>
    public RoleUserControlBase(MmcPropertyPage parentPage) : base(parentPage)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="RoleUserControlBase"/> class.
    /// </summary>
    /// <param name="parentPage">The parent page.</param>
    /// <param name="controller">The controller.</param>
    public RoleUserControlBase(MmcPropertyPage parentPage, IRoleController controller) : base(parentPage)
    {
      this.m_ParentPage = parentPage;
      this.Controller = controller;

      this.InitializeComponent();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="RoleUserControlBase"/> class.
    /// </summary>
    /// <param name="parentNode">The parent node.</param>
    /// <param name="controller">The controller.</param>
    public RoleUserControlBase(ScopeNode parentNode, IRoleController controller)
    {
      this.Controller = controller;
      this.ParentNode = parentNode;
      this.InitializeComponent();
    }

    /// <summary>
    /// Handles the unique role name constraint.
    /// </summary>
    /// <param name="ex">The ex.</param>
    /// <param name="roleName">Name of the role.</param>
    protected static void HandleUniqueRoleNameConstraint(PersistenceManagerSaveException ex, string roleName)
    {
      if (ex.Message.Contains("IX_RoleName"))
      {
        MessageBox.Show(string.Format(ConfigurationResources.UnableToCreateCheckForDuplicateX, roleName, Environment.NewLine), ConfigurationResources.SaveFailed, MessageBoxButtons.OK, MessageBoxIcon.Stop);
      }
      else
      {
        throw ex;
      }
    }

    /// <summary>
    /// This is called when the property sheet is okayed or canceled.
    /// </summary>
    /// <param name="disposing">true if this method is being called as a result of an
    /// explicit call to Dispose.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }
  }
}
