/*
 * Builds and handles the actions pane for the warehouse location header node. After the base
 * actions it adds one item that shows or hides inactive locations, chosen by the node's current
 * flag. Both item tags lead to the node's toggle, which calls ApplyActions again so the item
 * flips. Only the internal constructor stores the node, so instances made through the public
 * constructors leave m_Node null and ApplyActions does nothing for them.
 */
namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.ErtsWarehouseLocations
{
  using System;
  using System.Collections.ObjectModel;
  using CYRETIX.Sequoia.Common.Resources;
  using CYRETIX.Sequoia.MmcFramework;

  [Serializable()]
  public class ErtsWarehouseLocationHeaderNodeActions : StandardParentNodeActions
  {
    /// <summary>
    /// A typed reference is needed to read ShowInactiveLocations and call the toggle. Only the
    /// internal constructor sets it.
    /// </summary>
    private ErtsWarehouseLocationHeaderNode m_Node;

    internal ErtsWarehouseLocationHeaderNodeActions(ErtsWarehouseLocationHeaderNode node, Type propertiesUserControlType)
        : base((ScopeNode)node, propertiesUserControlType)
    {
      this.m_Node = node;
    }

    public ErtsWarehouseLocationHeaderNodeActions(ScopeNode node, Type propertiesUserControlType) : base(node, propertiesUserControlType)
    {
    }

    public ErtsWarehouseLocationHeaderNodeActions(ScopeNode node, Collection<Type> propertiesUserControlTypes) : base(node, propertiesUserControlTypes)
    {
    }

    public override void ApplyActions()
    {
      if (this.m_Node == null)
      {
        return;
      }

      // The pane is cleared because ApplyActions runs again after every toggle. Without this the
      // old show/hide item would stay next to the new one.
      this.m_Node.ActionsPaneItems.Clear();

      // Call the base
      base.ApplyActions();

      // Add the new stuff
      if (this.m_Node.ShowInactiveLocations)
      {
        this.m_Node.ActionsPaneItems.Add(new Microsoft.ManagementConsole.Action(ConfigurationResources.ErtsWarehouseLocationHideInactiveLocationMenuCaption, ConfigurationResources.ErtsWarehouseLocationHideInactiveLocationMenuDescription, 0, "ErtsWarehouseLocationHideInactiveLocations"));
      }
      else
      {
        this.m_Node.ActionsPaneItems.Add(new Microsoft.ManagementConsole.Action(ConfigurationResources.ErtsWarehouseLocationShowInactiveLocationMenuCaption, ConfigurationResources.ErtsWarehouseLocationShowInactiveLocationMenuDescription, 0, "ErtsWarehouseLocationShowInactiveLocations"));
      }
    }

    public override void HandleActions(Microsoft.ManagementConsole.Action action, Microsoft.ManagementConsole.AsyncStatus status)
    {
      // A tag that is not a string becomes null and goes to the base handler.
      switch ((action.Tag as string))
      {
        case "ErtsWarehouseLocationShowInactiveLocations":
          // Both tags toggle the flag rather than set a fixed value. This relies on the item that
          // is shown always matching the current flag.
          this.m_Node.ToggleShowInactiveLocations();
          break;
        case "ErtsWarehouseLocationHideInactiveLocations":
          this.m_Node.ToggleShowInactiveLocations();
          break;
        default:
          base.HandleActions(action, status);
          break;
      }
    }
  }
}
