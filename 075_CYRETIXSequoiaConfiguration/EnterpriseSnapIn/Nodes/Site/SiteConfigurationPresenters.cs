/*
 * Presenters for a site's transportation document settings: collection note, delivery note, air
 * waybill, consignment security declaration and ocean documents. The generic base resolves the
 * transportation configuration service client and a site identifier. It then calls the subclass's
 * Load, falls back to its CreateNew when Load returns null, and shows the resulting object in a
 * property grid on a SiteConfigurationPropertyView. Edits in the grid change that object, and Save
 * hands it to the subclass's SaveConfiguration, which calls the matching service method. Each
 * subclass supplies only its caption and these three service-specific steps.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Site
{
    /// <summary>
    /// A tab of the site's panel showing one site configuration in a property grid.
    /// </summary>
    public class SiteConfigurationPropertyView : UserControl, IMmcHostedView
    {
        /// <summary>
        /// Hiding the toolbar removes the grid's sort and page buttons.
        /// </summary>
        private readonly PropertyGrid m_Grid = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false };

        public SiteConfigurationPropertyView(IMmcHostedPresenter presenter, string caption, object configuration)
        {
            Presenter = presenter;
            Text = caption;
            // The grid edits the configuration object itself, the same instance the presenter
            // later saves.
            m_Grid.SelectedObject = configuration;
            Controls.Add(m_Grid);
        }

        public IMmcHostedPresenter Presenter { get; private set; }
    }

    /// <summary>
    /// Base of the presenters of a site's transportation configurations: reads the site's configuration from the
    /// transportation configuration service (a new one when the site has none) and saves it back.
    /// </summary>
    public abstract class SiteTransportationConfigurationPresenter<TConfiguration> : IMmcHostedPresenter where TConfiguration : class
    {
        /// <summary>
        /// Set in the constructor before Load runs, for subclasses to call the service.
        /// </summary>
        protected readonly ITransportationConfigurationServiceClient ServiceClient;
        protected readonly IEntityIdentifier SiteIdentifier;
        /// <summary>
        /// Whatever Load returned, or CreateNew's result when Load gave null.
        /// </summary>
        protected readonly TConfiguration Configuration;
        private readonly SiteConfigurationPropertyView m_View;

        protected SiteTransportationConfigurationPresenter(Guid siteId, string caption)
        {
            // Load and CreateNew are overrides called from this constructor, before any subclass
            // constructor body runs, so the fields must be filled in this order. ServiceClient and
            // SiteIdentifier must be set before Load, and DomainEntitiesProvider before CreateNew.
            IUnityContainer container = new UnityContainerFactory().GetContainer("OneContainerToRuleThemAll");
            DomainEntitiesProvider = container.Resolve<IDomainEntitiesProvider>();
            ServiceClient = container.Resolve<IServiceClientFactory>().GetServiceClient<ITransportationConfigurationServiceClient>();
            SiteIdentifier = DomainEntitiesProvider.CreateSequoiaEntity<IEntityIdentifier>();
            SiteIdentifier.Id = siteId;
            // For example, if GetDeliveryNoteConfiguration returns null for a site, a new empty
            // entity is shown and the first Save sends it to the service.
            Configuration = Load() ?? CreateNew();
            // The view is created last so it receives the chosen configuration.
            m_View = new SiteConfigurationPropertyView(this, caption, Configuration);
        }

        protected IDomainEntitiesProvider DomainEntitiesProvider { get; private set; }

        public object View { get { return m_View; } }

        /// <summary>
        /// A null result makes the constructor fall back to CreateNew.
        /// </summary>
        protected abstract TConfiguration Load();

        /// <summary>
        /// Builds an unsaved configuration; subclasses whose save call does not take SiteIdentifier
        /// attach the site here.
        /// </summary>
        protected abstract TConfiguration CreateNew();

        protected abstract void SaveConfiguration();

        public bool Save()
        {
            // Every Save calls the service, changed or not, and reports success unless the call
            // throws.
            SaveConfiguration();
            return true;
        }

        public Collection<string> GetErrorList()
        {
            // No validation: the list is always empty.
            return new Collection<string>();
        }
    }

    public class CollectionNoteConfigurationPresenter : SiteTransportationConfigurationPresenter<ICollectionNoteConfiguration>
    {
        public CollectionNoteConfigurationPresenter(Guid siteId) : base(siteId, "Collection Note") { }
        protected override ICollectionNoteConfiguration Load() { return ServiceClient.GetCollectionNoteConfiguration(SiteIdentifier); }
        protected override ICollectionNoteConfiguration CreateNew() { return DomainEntitiesProvider.CreateSequoiaEntity<ICollectionNoteConfiguration>(); }
        /// <summary>
        /// The collection note and delivery note save calls take SiteIdentifier alongside the
        /// configuration, so their new entities are not given a site in CreateNew.
        /// </summary>
        protected override void SaveConfiguration() { ServiceClient.SaveCollectionNoteDetails(SiteIdentifier, Configuration); }
    }

    public class DeliveryNoteConfigurationPresenter : SiteTransportationConfigurationPresenter<IDeliveryNoteConfiguration>
    {
        public DeliveryNoteConfigurationPresenter(Guid siteId) : base(siteId, "Delivery Note") { }
        protected override IDeliveryNoteConfiguration Load() { return ServiceClient.GetDeliveryNoteConfiguration(SiteIdentifier); }
        protected override IDeliveryNoteConfiguration CreateNew() { return DomainEntitiesProvider.CreateSequoiaEntity<IDeliveryNoteConfiguration>(); }
        protected override void SaveConfiguration() { ServiceClient.SaveDeliveryNoteDetails(SiteIdentifier, Configuration); }
    }

    public class SiteAirWaybillConfigurationPresenter : SiteTransportationConfigurationPresenter<ISiteAirWaybillConfiguration>
    {
        public SiteAirWaybillConfigurationPresenter(Guid siteId) : base(siteId, "Air Waybill") { }
        protected override ISiteAirWaybillConfiguration Load() { return ServiceClient.GetSiteAirWaybillConfiguration(SiteIdentifier); }

        protected override ISiteAirWaybillConfiguration CreateNew()
        {
            var configuration = DomainEntitiesProvider.CreateSequoiaEntity<ISiteAirWaybillConfiguration>();
            // The air waybill save call takes only the configuration, so a new one carries its
            // site in SiteIdentity.
            configuration.SiteIdentity = SiteIdentifier;
            return configuration;
        }

        protected override void SaveConfiguration() { ServiceClient.SaveSiteAirWaybillConfiguration(Configuration); }
    }

    public class ConsignmentSecurityDeclarationConfigurationPresenter : SiteTransportationConfigurationPresenter<IConsignmentSecurityDeclarationConfiguration>
    {
        public ConsignmentSecurityDeclarationConfigurationPresenter(Guid siteId) : base(siteId, "Consignment Security Declaration") { }
        protected override IConsignmentSecurityDeclarationConfiguration Load() { return ServiceClient.GetConsignmentSecurityDeclarationConfiguration(SiteIdentifier); }

        protected override IConsignmentSecurityDeclarationConfiguration CreateNew()
        {
            var configuration = DomainEntitiesProvider.CreateSequoiaEntity<IConsignmentSecurityDeclarationConfiguration>();
            // For the same reason, a new declaration carries its site in Site.
            configuration.Site = SiteIdentifier;
            return configuration;
        }

        protected override void SaveConfiguration() { ServiceClient.SaveConsignmentSecurityDeclarationConfiguration(Configuration); }
    }

    public class SiteOceanDocumentsConfigurationPresenter : SiteTransportationConfigurationPresenter<ISiteOceanDocumentationConfiguration>
    {
        public SiteOceanDocumentsConfigurationPresenter(Guid siteId) : base(siteId, "Ocean Documents") { }
        protected override ISiteOceanDocumentationConfiguration Load() { return ServiceClient.GetSiteOceanDocumentationConfiguration(SiteIdentifier); }

        protected override ISiteOceanDocumentationConfiguration CreateNew()
        {
            var configuration = DomainEntitiesProvider.CreateSequoiaEntity<ISiteOceanDocumentationConfiguration>();
            // This configuration stores the site's Guid rather than the identifier object.
            configuration.SiteId = SiteIdentifier.Id;
            return configuration;
        }

        protected override void SaveConfiguration() { ServiceClient.SaveSiteOceanDocumentationConfiguration(Configuration); }
    }
}
