/*
 * Defines the MMC scope node for the CFSP start date setting. It sets the caption and image, then
 * registers a single form view whose control is CfspStartDateConfigurationUserControl and whose
 * tag is the organisation entity, which that control later reads to build its presenter.
 */
using System.Collections.ObjectModel;
using CYRETIX.Sequoia.MmcFramework;
using Microsoft.ManagementConsole;
using Resources = CYRETIX.Sequoia.Configuration.Properties.Resources;
using ScopeNode = CYRETIX.Sequoia.MmcFramework.ScopeNode;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.CfspStartDateConfiguration
{
    [System.Serializable]
    [NodeType("{6E402E6E-1F86-4A38-83BA-B4C59A165C43}")]
    public class CfspStartDateConfigurationNode : ScopeNode
    {
        public CfspStartDateConfigurationNode(ConfigurationNode configurationNode)
        {
            DisplayName = Resources.CfspStartDateConfigurationCaption;
            ImageIndex = EnterpriseManagementSnapInConstants.ImgCfsptartDateNode;
            SelectedImageIndex = EnterpriseManagementSnapInConstants.ImgCfsptartDateNode;

            FormViewDescription viewDescription;
            viewDescription = new FormViewDescription
            {
                DisplayName = Resources.CfspStartDateConfigurationCaption,
                ControlType = typeof(CfspStartDateConfigurationUserControl),
                Tag = configurationNode.OrganisationNode.OrganisationEntity
            };

            ViewDescriptions.Add(viewDescription);
            // Index 0 is the only view added, so it is the one that opens.
            ViewDescriptions.DefaultIndex = 0;
        }

        public override Collection<ScopeNode> LoadChildNodes()
        {
            var childNodes = new Collection<ScopeNode>();
            // The collection is always empty, so this node is a leaf in the scope tree.
            return childNodes;
        }
    }
}
