/*
 * An MMC scope node that sits under an organisation node and groups the organisation's
 * configuration pages as child nodes. It keeps a reference to its parent organisation node, which
 * child nodes can reach through the instance passed to them. LoadChildNodes builds a new set of
 * six child nodes in a fixed order on each call.
 */
using System;
using System.Collections.ObjectModel;
using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.CfspStartDateConfiguration;
using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.EmailConfiguration.HeaderNode;
using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.ItemFavourites;
using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.JobReference;
using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.NctsProfiles.HeaderNode;
using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.ShipmentConfiguration;
using CYRETIX.Sequoia.Configuration.Properties;
using CYRETIX.Sequoia.MmcFramework;
using Microsoft.ManagementConsole;
using ScopeNode = CYRETIX.Sequoia.MmcFramework.ScopeNode;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation
{
    /// <summary>
    /// Marked serializable, with a fixed node type identifier supplied by the NodeType attribute.
    /// </summary>
    [Serializable]
    [NodeTypeAttribute("{991B0C7C-A33F-4AD3-8EE4-DF2433F8D925}")]
    public class ConfigurationNode : ScopeNode
    {
        public OrganisationNode OrganisationNode { get; private set; }

        public ConfigurationNode(OrganisationNode organisationNode)
        {
            OrganisationNode = organisationNode;
            DisplayName = Resources.ConfigurationNodeCaption;
            // The same image index is used whether the node is selected or not, so its icon does
            // not change on selection.
            ImageIndex = 20;
            SelectedImageIndex = 20;
        }

        /// <summary>
        /// Each call creates new child instances. Every child except the email header node receives
        /// this node as its parent, in the order the children appear.
        /// </summary>
        public override Collection<ScopeNode> LoadChildNodes()
        {
            return new Collection<ScopeNode>
            {
                new JobReferenceNode(this),
                new ItemFavouritesConfigurationNode(this),
                new NctsProfileHeaderNode(this),
                new CfspStartDateConfigurationNode(this),
                new ShipmentConfigurationNode(this),
                new EmailConfigurationHeaderNode(),
            };
        }
    }
}
