using System;
using System.Collections.ObjectModel;
using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.CustomsBadge;
using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role;
using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Site;
using CYRETIX.Sequoia.MmcFramework;
using Microsoft.ManagementConsole;
using ScopeNode = CYRETIX.Sequoia.MmcFramework.ScopeNode;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation
{
    /// <summary>
    /// The Access & Security Node.
    /// </summary>
    [Serializable]
    [NodeType("{B3F18824-6F71-49F4-870D-F4D521F1CE06}")]
    public class AccessAndSecurityNode : ScopeNode
    {
        /// <summary>
        /// Gets or sets the organisation's node.
        /// </summary>
        /// <value>The organisation node.</value>
        public OrganisationNode OrganisationNode { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AccessAndSecurityNode"/> class.
        /// </summary>
        /// <param name="organisationNode">The organisation node.</param>
        public AccessAndSecurityNode(OrganisationNode organisationNode)
        {
            OrganisationNode = organisationNode;

            DisplayName = Properties.Resources.AccessAndSecurityNodeCaption;

            ImageIndex = 22;
            SelectedImageIndex = ImageIndex;
        }

        /// <summary>
        /// Gets the child nodes.
        /// </summary>
        /// <returns></returns>
        public override Collection<ScopeNode> LoadChildNodes()
        {
            return new Collection<ScopeNode>
            {
                new CustomsBadgeHeaderNode(OrganisationNode),
                new SiteHeaderNode(OrganisationNode),
                new RoleHeaderNode(OrganisationNode)
            };
        }
    }
}
