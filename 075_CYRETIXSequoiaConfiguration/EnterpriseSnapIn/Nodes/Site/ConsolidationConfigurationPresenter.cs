/*
 * Loads a site's consolidation configuration from the consolidation configuration service when
 * constructed and wraps it in a view object shown by ConsolidationConfigurationView. Save sends it
 * back only when the view object reports changes. When the service has no configuration for the
 * site, a new entity is made for that site with an empty manifest image, so the view always has an
 * object to wrap.
 */
using System;
using System.Collections.ObjectModel;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Site
{
    /// <summary>
    /// Presenter of a site's consolidation configuration (the cargo manifest header image).
    /// </summary>
    public class ConsolidationConfigurationPresenter : IMmcHostedPresenter
    {
        private readonly ConsolidationConfigurationView m_View;
        private readonly IConsolidationConfigurationServiceClient m_ServiceClient;
        private readonly ConsolidationConfigurationViewObject m_ViewObject = new ConsolidationConfigurationViewObject();

        public object View { get { return m_View; } }

        public ConsolidationConfigurationPresenter(Guid siteId)
        {
            // The view is built before the configuration is loaded and gets the view object only
            // at the end of the constructor, through SetViewObject.
            m_View = new ConsolidationConfigurationView(this) { Text = "Consolidation" };

            // The container is looked up by name and supplies both the entity factory and the
            // service client factory.
            IUnityContainer container = new UnityContainerFactory().GetContainer("OneContainerToRuleThemAll");
            var domainEntitiesProvider = container.Resolve<IDomainEntitiesProvider>();
            m_ServiceClient = container.Resolve<IServiceClientFactory>().GetServiceClient<IConsolidationConfigurationServiceClient>();

            var siteIdentifier = domainEntitiesProvider.CreateSequoiaEntity<IEntityIdentifier>();
            siteIdentifier.Id = siteId;
            IConsolidationConfiguration configuration = m_ServiceClient.GetConfiguration(siteIdentifier);
            if (configuration == null)
            {
                configuration = domainEntitiesProvider.CreateSequoiaEntity<IConsolidationConfiguration>();
                configuration.SiteId = siteId;
                // A site that has no image yet gets an empty array, not null.
                configuration.ManifestImage = new byte[0];
            }

            m_ViewObject.Wrap(configuration);
            m_View.SetViewObject(m_ViewObject);
        }

        public bool Save()
        {
            // An unchanged configuration causes no service call. The flag is cleared only after
            // SaveConfiguration returns, so if that call throws, the changes stay marked for the
            // next Save.
            if (m_ViewObject.IsDirty)
            {
                m_ServiceClient.SaveConfiguration(m_ViewObject.GetConfigurationObject());
                m_ViewObject.IsDirty = false;
            }
            // Returns true in every case that does not throw.
            return true;
        }

        public Collection<string> GetErrorList()
        {
            // No validation: the list is always empty.
            return new Collection<string>();
        }
    }
}
