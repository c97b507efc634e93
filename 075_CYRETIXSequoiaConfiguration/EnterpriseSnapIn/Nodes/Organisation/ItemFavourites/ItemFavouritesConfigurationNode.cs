/*
 * Defines a leaf scope node whose only result view is a form hosting
 * ItemFavouritesConfigurationUserControl. The constructor sets the caption and icon, then
 * registers that form view with the organisation entity as its tag.
 */
using System;
using Microsoft.ManagementConsole;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.MmcFramework;
using System.Collections.ObjectModel;
using CYRETIX.Sequoia.Configuration.Properties;
using ScopeNode = CYRETIX.Sequoia.MmcFramework.ScopeNode;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.ItemFavourites
{
    [Serializable]
    [NodeType("{372C84B3-CF41-41F7-817A-FD68AA6801C2}")]
    public class ItemFavouritesConfigurationNode : ScopeNode 
    {
        public ItemFavouritesConfigurationNode(ConfigurationNode configurationNode)
        {
            DisplayName = Resources.ItemFavouritesConfigurationCaption;

            ImageIndex = EnterpriseManagementSnapInConstants.ImgItemFavouritesConfigurationNode;
            SelectedImageIndex = EnterpriseManagementSnapInConstants.ImgItemFavouritesConfigurationNode;

            // The tag carries the organisation entity, not the organisation node, to whatever
            // reads the form view's description tag.
            var view = new FormViewDescription
                           {
                               DisplayName = Resources.ItemFavouritesConfigurationCaption,
                               ControlType = typeof(ItemFavouritesConfigurationUserControl),
                               Tag = configurationNode.OrganisationNode.OrganisationEntity
                           };

            ViewDescriptions.Add(view);

            // Index 0 is the form view just added, so it is the node's default view.
            ViewDescriptions.DefaultIndex = 0;
        }

        public override Collection<ScopeNode> LoadChildNodes()
        {
            // An empty collection makes this a leaf with no child nodes.
            return new Collection<ScopeNode>();
        }
    }
}
