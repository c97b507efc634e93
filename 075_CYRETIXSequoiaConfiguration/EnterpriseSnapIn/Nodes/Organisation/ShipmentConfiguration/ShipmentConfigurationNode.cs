/*
 * Defines a leaf scope node for shipment settings that shows a single form view whose control is
 * ShipmentConfigurationView and whose Tag carries the organisation node taken from the
 * configuration node passed in.
 */
using System;
using System.Collections.ObjectModel;
using CYRETIX.Sequoia.Configuration.Properties;
using Microsoft.ManagementConsole;
using CYRETIX.Sequoia.MmcFramework;
using ScopeNode = CYRETIX.Sequoia.MmcFramework.ScopeNode;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.ShipmentConfiguration
{
    [Serializable]
    [NodeType("{535B51FE-FC1D-4192-86D3-9552B62ED742}")]
    public class ShipmentConfigurationNode : ScopeNode
    {
        public ShipmentConfigurationNode(ConfigurationNode configurationNode)
        {
            DisplayName = Resources.ShipmentConfigurationCaption;
            ImageIndex = EnterpriseManagementSnapInConstants.ImgShipmentConfigurationNode;
            SelectedImageIndex = EnterpriseManagementSnapInConstants.ImgShipmentConfigurationNode;

            var fvd = new FormViewDescription
            {
                DisplayName = Resources.ShipmentConfigurationCaption,
                ControlType = typeof(ShipmentConfigurationView),
                Tag = configurationNode.OrganisationNode
            };

            ViewDescriptions.Add(fvd);
            // Index 0 is the form view added just above, so the node opens on it by default.
            ViewDescriptions.DefaultIndex = 0;

        }
        /// <summary>
        /// Returns an empty collection, so this node never has children in the tree.
        /// </summary>
        public override Collection<ScopeNode> LoadChildNodes()
        {
            return new Collection<ScopeNode>();
        }

    }
}
