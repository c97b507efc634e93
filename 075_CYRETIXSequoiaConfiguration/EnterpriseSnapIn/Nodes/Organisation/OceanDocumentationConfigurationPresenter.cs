/*
 * Presents the enterprise ocean documentation settings in a hosted panel. The constructor creates
 * the view and loads the configuration, and Save writes it back through the transportation
 * configuration service. Loading fetches the stored configuration, or creates a new entity when
 * the service returns none. It then wraps the entity in a view object, clears its dirty flag and
 * binds it to the view. Trading conditions travel outside the binding: they are copied to the view
 * on load and copied back in Save before the dirty check.
 */
using System.Collections.ObjectModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation
{
    public class OceanDocumentationConfigurationPresenter : IMmcHostedPresenter
    {
        private readonly OceanDocumentationConfigurationView m_ConfigurationView;
        private ITransportationConfigurationServiceClient m_TransportationConfigurationServiceClient;
        private OceanDocumentationConfigurationViewObject m_ViewObject;

        public object View
        {
            get { return m_ConfigurationView; }
        }

        public OceanDocumentationConfigurationPresenter()
        {
            // The view must exist before SetupPresenter runs, because setup binds the view object
            // to it.
            m_ConfigurationView = new OceanDocumentationConfigurationView(this);
            ((Control)View).Text = "Ocean Documentation Configuration";

            SetupPresenter();
        }

        private void SetupPresenter()
        {
            // Both the service client factory and the entity provider are resolved from this one
            // named container.
            IUnityContainer container = new UnityContainerFactory().GetContainer("OneContainerToRuleThemAll");

            var serviceFactory = container.Resolve<IServiceClientFactory>();
            m_TransportationConfigurationServiceClient = serviceFactory.GetServiceClient<ITransportationConfigurationServiceClient>();

            var configuration = m_TransportationConfigurationServiceClient
                                .GetEnterpriseOceanDocumentationConfiguration();
            // A null result means no configuration is stored yet. A new entity is created instead,
            // and it reaches the service only if it becomes dirty before Save.
            if (null == configuration)
            {
                IDomainEntitiesProvider domainEntitiesProvider = container.Resolve<IDomainEntitiesProvider>();
                configuration = domainEntitiesProvider.CreateSequoiaEntity<IEnterpriseOceanDocumentationConfiguration>();
            }

            m_ViewObject = new OceanDocumentationConfigurationViewObject(configuration);

            // Resetting the flag after construction makes IsDirty reflect only the user's later
            // edits.
            m_ViewObject.IsDirty = false;

            m_ViewObject.InitialiseImage();
            m_ConfigurationView.SetBinding(m_ViewObject);

            m_ConfigurationView.TradingConditions = m_ViewObject.TradingConditions;
        }

        #region Implementation of IMmcHostedPresenter
        public bool Save()
        {
            if (!m_ConfigurationView.Validate())
            { // Oops- user input isn't OK, so don't save.
                return true;
            }

            // Only a non-null value that differs from the view object's current one is copied
            // back.
            if (m_ConfigurationView.TradingConditions != null && m_ConfigurationView.TradingConditions != m_ViewObject.TradingConditions)
            {
                m_ViewObject.TradingConditions = m_ConfigurationView.TradingConditions;
            }

            // A view object that is not dirty is never sent to the service.
            if (m_ViewObject.IsDirty)
            {
                m_TransportationConfigurationServiceClient
                    .SaveEnterpriseOceanDocumentationConfiguration(m_ViewObject.EnterpriseOceanDocumentationConfiguration);
            }

            return true;
        }

        /// <summary>
        /// Always returns an empty collection, because no errors are gathered here.
        /// </summary>
        public Collection<string> GetErrorList()
        {
            var errors = new Collection<string>();
            return errors;
        }

        #endregion
    }
}
