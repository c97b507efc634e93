/*
 * Shows a customs badge's warehouse locations as child scope nodes, sorted by location. Setup
 * copies the organisation node and badge entity from the badge node, then attaches a standard
 * parent-node behaviour and an actions object that holds this node. The ShowInactiveLocations flag
 * links the two. Toggling it reloads the children and rebuilds the actions pane, whose menu item
 * then offers the opposite choice.
 */
namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.ErtsWarehouseLocations
{
  using System;
  using System.Collections.ObjectModel;
  using System.Linq;
  using CYRETIX.Sequoia.Common.Resources;
  using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes;
  using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.CustomsBadge;
  using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation;
  using CYRETIX.Sequoia.MmcFramework;
  using CYRETIX.Sequoia.SecurityObjectModel;
  using FensaFen.Persistence;

  [Serializable()]
  [Microsoft.ManagementConsole.NodeType("{BC93F813-B4EA-4887-A07C-E3A4FB7C71D7}")]
  internal class ErtsWarehouseLocationHeaderNode : AbstractEnterpriseNodeBase
  {
    internal OrganisationNode MainOrganisationNode { get; private set; }
    internal Badge Badge { get; private set; }
    internal bool ShowInactiveLocations { get; private set; }

    public ErtsWarehouseLocationHeaderNode(CustomsBadgeNode badgeNode)
    {
      this.SetupNode(badgeNode);
    }

    private void SetupNode(CustomsBadgeNode badgeNode)
    {
      this.MainOrganisationNode = badgeNode.MainOrganisationNode;
      this.Badge = badgeNode.BadgeEntity;
      this.DisplayName = ConfigurationResources.ErtsWarehouseLocationHeaderNodeDisplayName;
      this.ImageIndex = 16;
      this.SelectedImageIndex = 16;
      this.ChildNodeName = ConfigurationResources.ErtsWarehouseLocationHeaderNodeChildNodeName;
      this.NodeBehaviour = new StandardParentNodeBehaviour(this, "ErtsWarehouseLocationList", typeof(ErtsWarehouseLocationListView));
      this.NodeBehaviour.SetupNode();
      SubItemDisplayNames.AddRange(new string[] { ConfigurationResources.ErtsWarehouseLocationHeaderNodeDescription });
      // The actions object gets this node so ApplyActions can read ShowInactiveLocations. Calling
      // ApplyActions here fills the pane for the starting state, where the flag is false.
      this.NodeActions = new ErtsWarehouseLocationHeaderNodeActions(this, typeof(ErtsWarehouseLocationNodePropertiesUserControl));
      this.NodeActions.ApplyActions();
    }

    public void ToggleShowInactiveLocations()
    {
      this.ShowInactiveLocations = !this.ShowInactiveLocations;
      // Children are reloaded first so the list matches the new flag, and then the actions are
      // applied again so the menu item swaps between show and hide.
      this.ReloadChildren();
      this.NodeActions.ApplyActions();
    }

    public override Collection<ScopeNode> LoadChildNodes()
    {
      // The query runs on each load with the current flag, its results are ordered by Location,
      // and MainOrganisationNode is passed to every child node created.
      return CreateScopeNodesFromEntityList<ErtsWarehouseLocationNode, ErtsWarehouseLocation>(new EntityList<ErtsWarehouseLocation>(ErtsWarehouseLocation.GetAllErtsWarehouseLocationsForBadge(this.Badge, this.ShowInactiveLocations).OrderBy(x => x.Location)), this.MainOrganisationNode);
    }
  }
}
