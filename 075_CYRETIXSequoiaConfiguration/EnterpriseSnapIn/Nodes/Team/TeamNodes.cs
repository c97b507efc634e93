/*
 * Two scope node types for teams: a header node under a site that lists the site's teams, and a
 * leaf node for each team. The header keeps the site's Guid and the organisation node.
 * LoadChildNodes reads that site's teams through the organisation node's Manager and turns each
 * into a TeamNode, passing the organisation node along. Unlike the site and user headers, this
 * header's constructor attaches no NodeActions.
 */
using System;
using System.Collections.ObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Enterprise;
using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation;
using CYRETIX.Sequoia.MmcFramework;
using FensaFen.Persistence;
using Microsoft.ManagementConsole;
using ScopeNode = CYRETIX.Sequoia.MmcFramework.ScopeNode;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Team
{
    /// <summary>
    /// The teams of a site.
    /// </summary>
    [Serializable]
    [NodeType(EnterpriseManagementSnapInConstants.TeamHeaderNodeGuid)]
    public class TeamHeaderNode : AbstractEnterpriseNodeBase
    {
        /// <summary>
        /// Kept so LoadChildNodes can ask for this site's teams each time children are loaded.
        /// </summary>
        private readonly Guid m_SiteId;

        internal OrganisationNode MainOrganisationNode { get; private set; }

        public TeamHeaderNode(Guid siteId, OrganisationNode organisation)
        {
            m_SiteId = siteId;
            MainOrganisationNode = organisation;
            DisplayName = ConfigurationResources.Teams;
            ImageIndex = EnterpriseManagementSnapInConstants.ImgTeamHeaderNode;
            SelectedImageIndex = EnterpriseManagementSnapInConstants.ImgTeamHeaderNode;
            ChildNodeName = ConfigurationResources.Team;

            NodeBehaviour = new StandardParentNodeBehaviour(this, "Teams", typeof(ParentListView));
            NodeBehaviour.SetupNode();
        }

        public override Collection<ScopeNode> LoadChildNodes()
        {
            var teams = DatabaseCommands.GetTeamsForSite(m_SiteId, MainOrganisationNode.Manager);
            return CreateScopeNodesFromEntityList<TeamNode, SecurityObjectModel.Team>(teams, MainOrganisationNode);
        }
    }

    /// <summary>
    /// A team of a site.
    /// </summary>
    [Serializable]
    [NodeType(EnterpriseManagementSnapInConstants.TeamNodeGuid)]
    public class TeamNode : AbstractEnterpriseNodeBase, IEnterpriseManagementNode
    {
        internal SecurityObjectModel.Team TeamEntity { get; private set; }

        public void SetupNode(Entity businessObject, OrganisationNode mainOrganisationNode)
        {
            // SetupNode expects a Team entity; any other Entity type throws InvalidCastException
            // on this cast.
            TeamEntity = (SecurityObjectModel.Team)businessObject;
            // The node's caption is the team's name as read at setup.
            DisplayName = TeamEntity.TeamName;
            ImageIndex = EnterpriseManagementSnapInConstants.ImgTeamNode;
            SelectedImageIndex = EnterpriseManagementSnapInConstants.ImgTeamNode;
        }

        public override Collection<ScopeNode> LoadChildNodes()
        {
            // Teams are leaves: always an empty child list.
            return new Collection<ScopeNode>();
        }
    }
}
