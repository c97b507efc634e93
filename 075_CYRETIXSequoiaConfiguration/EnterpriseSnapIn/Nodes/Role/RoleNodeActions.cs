namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
  using System;
  using CYRETIX.Sequoia.Common.Resources;
  using CYRETIX.Sequoia.MmcFramework;
  using CYRETIX.Sequoia.SecurityObjectModel;
  using Microsoft.ManagementConsole;

  /// <summary>
  /// Role node action class. This contructs the actions an the role node.
  /// </summary>
  [Serializable()]
  public class RoleNodeActions : EnterpriseManagementActionsBase, INodeActions
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="RoleNodeActions"/> class.
    /// </summary>
    /// <param name="node">The node to construct.</param>
    public RoleNodeActions(CYRETIX.Sequoia.MmcFramework.ScopeNode node) : base(node)
    {
    }

    /// <summary>
    /// Applies the actions to this node.
    /// </summary>
    public void ApplyActions()
    {
      this.ParentNode.EnabledStandardVerbs = StandardVerbs.Properties | StandardVerbs.Rename;
      this.ParentNode.ActionsPaneItems.Clear();
      this.ParentNode.ActionsPaneItems.Add(new Microsoft.ManagementConsole.Action(ConfigurationResources.NewNode, ConfigurationResources.NewNode, 0, "NewNode"));
      this.ParentNode.ActionsPaneItems.Add(new Microsoft.ManagementConsole.Action(ConfigurationResources.Clone, ConfigurationResources.Clone, 0, "CloneNode"));
      this.ParentNode.ActionsPaneItems.Add(new Microsoft.ManagementConsole.Action(ConfigurationResources.AddRemoveUsers + ConfigurationResources.Ellipsis, ConfigurationResources.AddRemoveUsers, 0, "AddRemoveUser"));
    }

    /// <summary>
    /// Adds and removes a user.
    /// </summary>
    protected override void AddRemoveUser()
    {
      (this.ParentNode as RoleNode).AddRemoveUsers();
    }

    /// <summary>
    /// Creates a new node. Called when the New Node action is clicked.
    /// </summary>
    protected override void CreateNewNode()
    {
      RoleNode node = this.ParentNode as RoleNode;
      if (node == null)
      {
        return;
      }

      RoleHeaderNode headerNode = node.Parent as RoleHeaderNode;
      if (headerNode == null)
      {
        return;
      }

      RoleHeaderNodeActions headerActions = headerNode.NodeActions as RoleHeaderNodeActions;
      if (headerActions == null)
      {
        return;
      }

      // Create a false action so it can be used by the other handle actions.
      Microsoft.ManagementConsole.Action clickedAction = new Microsoft.ManagementConsole.Action();
      clickedAction.Tag = ((RoleTypeDataRow)node.RoleEntity.RoleType).ControllerType.Trim();

      headerActions.HandleActions(clickedAction, null);
    }
  }
}
