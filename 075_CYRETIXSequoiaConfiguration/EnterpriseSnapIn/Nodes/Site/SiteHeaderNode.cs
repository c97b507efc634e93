/*
 * A scope node that lists an organisation's sites under the Sites heading. The constructor keeps
 * the parent organisation node, sets the caption and icons, and attaches a parent list-view
 * behaviour. It also attaches standard parent actions whose new-item control is
 * SiteNodeUserControl. LoadChildNodes reads the organisation's sites through the organisation
 * node's Manager and makes one SiteMmcNode per site, handing each the organisation node.
 */
using System;
using System.Collections.ObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation;
using CYRETIX.Sequoia.MmcFramework;
using Microsoft.ManagementConsole;
using ScopeNode = CYRETIX.Sequoia.MmcFramework.ScopeNode;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Site
{
    /// <summary>
    /// The sites of an organisation; New Site adds one through the site details control.
    /// </summary>
    [Serializable]
    [NodeType(EnterpriseManagementSnapInConstants.SiteHeaderNodeGuid)]
    public class SiteHeaderNode : AbstractEnterpriseNodeBase
    {
        internal OrganisationNode MainOrganisationNode { get; private set; }

        public SiteHeaderNode(OrganisationNode organisation)
        {
            MainOrganisationNode = organisation;
            DisplayName = ConfigurationResources.Sites;
            ImageIndex = EnterpriseManagementSnapInConstants.ImgSiteHeaderNode;
            SelectedImageIndex = EnterpriseManagementSnapInConstants.ImgSiteHeaderNode;
            ChildNodeName = ConfigurationResources.Site;

            NodeBehaviour = new StandardParentNodeBehaviour(this, "Sites", typeof(ParentListView));
            // The behaviour is set up before the actions are created and applied.
            NodeBehaviour.SetupNode();

            NodeActions = new StandardParentNodeActions(this, typeof(SiteNodeUserControl));
            NodeActions.ApplyActions();
        }

        public override Collection<ScopeNode> LoadChildNodes()
        {
            // Both the organisation ID and the Manager come from MainOrganisationNode, so the
            // sites are read again on each call.
            var sites = DatabaseCommands.GetSitesForOrganisation(MainOrganisationNode.OrganisationEntity.OrganisationID, MainOrganisationNode.Manager);
            return CreateScopeNodesFromEntityList<SiteMmcNode, SecurityObjectModel.Site>(sites, MainOrganisationNode);
        }
    }
}
