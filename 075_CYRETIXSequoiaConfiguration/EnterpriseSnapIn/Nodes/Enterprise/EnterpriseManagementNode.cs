namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Enterprise
{
  using System;
  using System.Collections.ObjectModel;
  using CYRETIX.Sequoia.Common.Resources;
  using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation;
  using CYRETIX.Sequoia.MmcFramework;
  using Microsoft.ManagementConsole;

  /// <summary>
  /// This class is the root node from within the scope pane of the enterprise
  /// manager snap-in.
  /// </summary>
  [Serializable]
  [NodeType("{0750222D-FC59-4a17-B157-A679651C2C77}")]
  internal class EnterpriseManagementNode : CYRETIX.Sequoia.MmcFramework.ScopeNode
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="EnterpriseManagementNode"/> class.
    /// </summary>
    public EnterpriseManagementNode()
    {
      this.DisplayName = ConfigurationResources.SequoiaEnterpriseManagement;
      this.ImageIndex = 13;
      this.SelectedImageIndex = 13;
      this.ChildNodeName = ConfigurationResources.Organisation;
      this.NodeBehaviour = new StandardParentNodeBehaviour(this, "EnterpriseList", typeof(EnterpriseManagementListView));
      this.NodeBehaviour.SetupNode();
      this.NodeActions = new StandardRootNodeActions(this);
      this.NodeActions.ApplyActions();
    }

    /// <summary>
    /// Initializes the children nodes.
    /// </summary>
    /// <returns>A collection of the children nodes.</returns>
    public override Collection<CYRETIX.Sequoia.MmcFramework.ScopeNode> LoadChildNodes()
    {
      var childNodes = new Collection<CYRETIX.Sequoia.MmcFramework.ScopeNode>();

      // Setup all the organisation nodes
      EnterpriseManagementNode.AddOrganisationNodes(childNodes);

      return childNodes;
    }

    /// <summary>
    /// Adds the organisation nodes.
    /// </summary>
    /// <param name="childNodes">The child nodes.</param>
    private static void AddOrganisationNodes(Collection<CYRETIX.Sequoia.MmcFramework.ScopeNode> childNodes)
    {
      foreach (var organisation in DatabaseCommands.RetrieveOrganisationDetails())
      {
        childNodes.Add(new OrganisationNode(organisation.OrganisationEntity, organisation.Manager, organisation.ConnectionString, organisation.ConfigurationPath));
      }
    }
  }
}
