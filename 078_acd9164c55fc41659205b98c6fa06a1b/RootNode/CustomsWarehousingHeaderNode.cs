/*
 * Builds the top scope node of the warehouse tree and fills it from the configuration service
 * while it is being constructed. The constructor gets the Unity container, registers the service
 * client and the two validation rule providers, resolves the client, and then calls
 * LoadAuthorisations. Each authorisation the service returns becomes a
 * CustomsWarehousingAuthorisationNode holding a view-object copy of it. That node gets one
 * CustomsWarehousingSiteNode child for each site the service returns for the authorisation. The
 * single actions pane item adds an empty authorisation node, and that path makes no service call.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.CustomsWarehouse;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.AuthorisationNode;
using CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.Model;
using CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.Properties;
using CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.SiteNode;
using Microsoft.ManagementConsole;
using Omu.ValueInjecter;
using Microsoft.Practices.Unity;
using Microsoft.Practices.ObjectBuilder2;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Action = Microsoft.ManagementConsole.Action;

namespace CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.RootNode
{
    [Serializable]
    [NodeType(MmcConstants.AuthorisationHeaderNodeGuid)]
    public class CustomsWarehousingHeaderNode : ScopeNode
    {
        public IUnityContainer UnityContainer { get; private set; }
        public IDomainEntitiesProvider DomainEntitiesProvider { get; private set; }
        private readonly IWarehouseConfigurationServiceClient m_WarehouseConfigurationServiceClient;
        
        public CustomsWarehousingHeaderNode()
        {
            DisplayName = Resources.WarehouseRootDisplayName;
            ImageIndex = 0;
            SelectedImageIndex = 0;

            // Use Unity to resolve all the stuff this bad boy requires ...
            UnityContainer = new UnityContainerFactory().GetContainer("OneContainerToRuleThemAll");
            // Resolved before the client is registered, because the InjectionConstructor below
            // needs this provider instance as its second argument.
            DomainEntitiesProvider = UnityContainer.Resolve<IDomainEntitiesProvider>();
            // This only registers the client; it is built at the Resolve call further down, with
            // the endpoint configuration name and the provider passed to its constructor.
            UnityContainer.RegisterType<IWarehouseConfigurationServiceClient, WarehouseConfigurationServiceClient>(
                    new InjectionConstructor(
                        "endPointConfigurationServiceNetTcp",
                        DomainEntitiesProvider));

            // Each rule provider is registered under its own assembly-qualified name, so both are
            // held for the same interface and the second does not replace the first.
            UnityContainer.RegisterType<IOnDemandValidationRuleProvider, CustomsWarehouseAuthorisationRuleProvider>(typeof(CustomsWarehouseAuthorisationRuleProvider).AssemblyQualifiedName);
            UnityContainer.RegisterType<IOnDemandValidationRuleProvider, CustomsWarehouseSiteRuleProvider>(typeof(CustomsWarehouseSiteRuleProvider).AssemblyQualifiedName);

            // Created after the rule providers are registered and given the same container; the
            // instance itself is not kept.
            new ValidationInitialiser(UnityContainer, ValidationRegistrationType.None);

            // Must come after the RegisterType call above, which supplies the constructor
            // arguments for this resolve.
            m_WarehouseConfigurationServiceClient = UnityContainer.Resolve<IWarehouseConfigurationServiceClient>();

            ActionsPaneItems.Clear(); 
            // The last argument is the tag that OnAction compares to tell this action apart.
            ActionsPaneItems.Add(new Action(Resources.NewAuthorisationNode, Resources.NewAuthorisationNode, 0, MmcConstants.NewAuthorisationNode));

            // Runs service calls during construction, so creating this node fetches every
            // authorisation and the sites of each.
            LoadAuthorisations();
        }

        protected override void OnAction(Action action, AsyncStatus status)
        {
            // Only the action added in the constructor carries this tag; any other action does
            // nothing here.
            if (((ActionsPaneItem) action).Tag as string == MmcConstants.NewAuthorisationNode)
            {
                CreateAuthorisationNode();
            }
        }

        private void LoadAuthorisations()
        {
            var authorisations = m_WarehouseConfigurationServiceClient.GetAllAuthorisations();

            // A null or empty result leaves the node without children.
            if (authorisations == null || !authorisations.Any())
            {
                return;
            }

            // Calls LoadAuthorisationNode once per authorisation, in the order the service
            // returned them.
            authorisations.ForEach(LoadAuthorisationNode);
        }

        private void LoadAuthorisationNode(IAuthorisation authorisation)
        {
            // Setup node
            var newAuthorisationNode = CreateAuthorisationNode(authorisation);
            
            // Setup child nodes
            SetupWarehouseSites(authorisation, newAuthorisationNode);

            newAuthorisationNode.SetupNode();

            // Named after the WarehouseAuthorisation value, which is also the key used to fetch
            // the node's sites.
            newAuthorisationNode.DisplayName = authorisation.WarehouseAuthorisation;
            Children.Add(newAuthorisationNode);
        }

        private void SetupWarehouseSites(IAuthorisation authorisation, CustomsWarehousingAuthorisationNode newAuthorisationNodeChildNode)
        {
            // A null site list is treated as empty, so the authorisation still gets a node, just
            // with no site children.
            var sites = m_WarehouseConfigurationServiceClient.GetAllSitesForAuthorisation(authorisation.WarehouseAuthorisation) ?? new List<ISite>();
            foreach (var site in sites)
            {
                var siteViewObject = LoadSiteNode(newAuthorisationNodeChildNode, site);
                // The authorisation's Sites collection gains one view object for each site node
                // created.
                authorisation.Sites.Add(siteViewObject);
            }
        }

        private CustomsWarehousingAuthorisationNode CreateAuthorisationNode(IAuthorisation authorisation)
        {
            var authorisationModel = new AuthorisationViewObject();
            // Copies the matching properties from the service entity, so the node works on an
            // AuthorisationViewObject instead of the returned entity.
            authorisationModel.InjectFrom(authorisation);

            var header = new CustomsWarehousingAuthorisationNode(this, authorisationModel);
            return header;
        }

        private ISite LoadSiteNode(CustomsWarehousingAuthorisationNode customsAuthorisationNode, ISite site)
        {
            var siteViewObject = new SiteViewObject();
            siteViewObject.InjectFrom(site);

            // Site node
            var siteNode = new CustomsWarehousingSiteNode(customsAuthorisationNode, siteViewObject);
            siteNode.SetupNode();
            // Must follow SetupNode, which sets DisplayName to the new-site resource text and
            // would otherwise overwrite the short code.
            siteNode.DisplayName = site.ShortCode;
            customsAuthorisationNode.Children.Add(siteNode);
            return siteViewObject;
        }

        private void CreateAuthorisationNode()
        {
            // A fresh entity from the provider, with no service call; ActiveFromDate starts at the
            // current local time.
            var authorisation = DomainEntitiesProvider.CreateSequoiaEntity<IAuthorisation>();
            authorisation.ActiveFromDate = DateTime.Now;

            // Unlike loaded authorisations, the entity itself is passed in instead of a
            // view-object copy, and the node gets no site children.
            var customsAuthorisationNode = new CustomsWarehousingAuthorisationNode(this, authorisation);
            customsAuthorisationNode.SetupNode();
            customsAuthorisationNode.DisplayName = Resources.NewAuthorisationNode;
            Children.Add(customsAuthorisationNode);
        }
    }
}
