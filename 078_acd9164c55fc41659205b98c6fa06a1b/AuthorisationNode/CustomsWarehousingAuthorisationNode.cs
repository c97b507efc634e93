// Written for the build: the authorisation scope node that CustomsWarehousingHeaderNode creates for each warehouse
// authorisation (ICustomsWarehousingAuthorisationNode), built like CustomsWarehousingSiteNode: its form view is
// CustomsWarehousingAuthorisationControl, and its "NewSiteNode" action (added by the presenter once the authorisation
// is saved) adds a new site node under it.
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.Properties;
using CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.RootNode;
using CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.SiteNode;
using Microsoft.ManagementConsole;
using Microsoft.Practices.Unity;
using Action = Microsoft.ManagementConsole.Action;

namespace CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.AuthorisationNode
{
    /// <summary>
    /// Marked serializable and tagged with the authorisation node type GUID from MmcConstants, so
    /// the console can tell nodes of this kind apart.
    /// </summary>
    [Serializable]
    [NodeType(MmcConstants.AuthorisationNodeGuid)]
    public class CustomsWarehousingAuthorisationNode : ScopeNode, ICustomsWarehousingAuthorisationNode
    {
        /// <summary>
        /// The header node that created this one; it supplies the shared container and entity
        /// provider, and it is handed out as ParentNode.
        /// </summary>
        private readonly CustomsWarehousingHeaderNode m_ParentNode;

        /// <summary>
        /// Takes the container and entity provider from the header node, so this node and any site
        /// nodes it creates resolve services from the same container. headerNode is dereferenced at
        /// once, so it must not be null.
        /// </summary>
        public CustomsWarehousingAuthorisationNode(CustomsWarehousingHeaderNode headerNode, IAuthorisation authorisation)
        {
            m_ParentNode = headerNode;
            Authorisation = authorisation;
            UnityContainer = headerNode.UnityContainer;
            DomainEntitiesProvider = headerNode.DomainEntitiesProvider;
        }

        public IUnityContainer UnityContainer { get; private set; }

        public IDomainEntitiesProvider DomainEntitiesProvider { get; private set; }

        public ScopeNode Node
        {
            get { return this; }
        }

        public ScopeNode ParentNode
        {
            get { return m_ParentNode; }
        }

        public IAuthorisation Authorisation { get; set; }

        public void SetupNode()
        {
            DisplayName = Resources.NewAuthorisationDisplayName;
            ImageIndex = 1;
            SelectedImageIndex = 1;

            var view = new FormViewDescription { ControlType = typeof(CustomsWarehousingAuthorisationControl) };
            view.DisplayName = Resources.CustomsAuthorisationChildNodeDisplayName;
            // The tag carries this node into the form view, where the control can read it back
            // from the view description.
            view.Tag = this;

            ViewDescriptions.Add(view);
            ViewDescriptions.DefaultIndex = 0;

            // Clearing first lets SetupNode run again without stacking actions. New Site is
            // offered only once the authorisation has a non-empty Id, because each new site copies
            // that Id into its AuthorisationId.
            ActionsPaneItems.Clear();
            if (Authorisation.Id != Guid.Empty)
            {
                ActionsPaneItems.Add(new Action(Resources.NewSiteNode, Resources.NewSiteNode, 0, MmcConstants.NewSiteNode));
            }
        }

        /// <summary>
        /// Dispatches on the item's Tag string; any action whose tag is not
        /// MmcConstants.NewSiteNode is ignored.
        /// </summary>
        protected override void OnAction(Action action, AsyncStatus status)
        {
            if (((ActionsPaneItem)action).Tag as string == MmcConstants.NewSiteNode)
            {
                CreateSiteNode();
            }
        }

        /// <summary>
        /// Builds an unsaved site in memory with this authorisation's Id and the current date and
        /// time as ActiveFromDate, then adds it to Sites, creating the list when it is null. The
        /// node is set up before it is added as a child; saving happens later from the site's form
        /// view.
        /// </summary>
        private void CreateSiteNode()
        {
            var site = DomainEntitiesProvider.CreateSequoiaEntity<ISite>();
            site.AuthorisationId = Authorisation.Id;
            site.ActiveFromDate = DateTime.Now;
            if (Authorisation.Sites == null)
            {
                Authorisation.Sites = new List<ISite>();
            }
            Authorisation.Sites.Add(site);

            var siteNode = new CustomsWarehousingSiteNode(this, site);
            siteNode.SetupNode();
            Children.Add(siteNode);
        }
    }
}
