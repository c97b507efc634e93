/*
 * Shows one warehouse site as a scope node under an authorisation node, displayed through a form
 * view. The constructor keeps the site and the parent, and takes the Unity container and the
 * domain entities provider from that parent. SetupNode must be called after construction: it sets
 * the default name and image, adds the single form view and clears the actions pane.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.AuthorisationNode;
using CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.Properties;
using CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.RootNode;
using Microsoft.ManagementConsole;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.SiteNode
{
    [Serializable]
    [NodeType(MmcConstants.SiteNodeGuid)]
    public class CustomsWarehousingSiteNode : ScopeNode, ICustomsWarehousingSiteNode, ICustomsWarehousingNode
    {
        private readonly ISite m_Site;
        private readonly ICustomsWarehousingAuthorisationNode m_ParentNode;
        private readonly IUnityContainer m_UnityContainer;

        public IUnityContainer UnityContainer
        {
            get { return m_UnityContainer; }
        }

        public ScopeNode Node
        {
            get { return this; }
        }

        public ScopeNode ParentNode
        {
            // Because of the as cast, this is null if the parent is not a ScopeNode.
            get { return m_ParentNode as ScopeNode; }
        }

        public ISite Site
        {
            get { return m_Site; }
        }

        public CustomsWarehousingSiteNode(ICustomsWarehousingAuthorisationNode headerNode, ISite site)
        {

            m_ParentNode = headerNode;
            m_Site = site;
            m_UnityContainer = headerNode.UnityContainer;
            DomainEntitiesProvider = headerNode.DomainEntitiesProvider;
        }

        public IDomainEntitiesProvider DomainEntitiesProvider { get; private set; }
        
        public void SetupNode()
        {
            DisplayName = Resources.NewSiteDisplayName;
            // Index 2 is the third image the snap-in adds to SmallImages.
            ImageIndex = 2;
            SelectedImageIndex = 2;

            var view = new FormViewDescription {ControlType = typeof (CustomsWarehousingSiteControl)};
            view.DisplayName = Resources.CustomsSiteChildNodeDisplayName;
            // Puts this node in the view's Tag so the form control side can get back to the node
            // and its Site.
            view.Tag = this;

            ViewDescriptions.Add(view);
            ViewDescriptions.DefaultIndex = 0;

            ActionsPaneItems.Clear();
        }
    }
}
