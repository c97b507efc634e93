/*
 * Loads the enterprise air waybill configuration from the transportation configuration service
 * when constructed, or creates a new entity when the service returns null, then wraps it in a view
 * object that the view binds to. Save validates the view, copies any changed trading conditions
 * back into the view object, and calls the service only when the view object reports changes. Both
 * the service client and the entities provider are resolved from the same named Unity container.
 */
using System.Collections.ObjectModel;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation
{
    /// <summary>
    /// Presenter that handles the Airwaybill configuration. 
    /// </summary>
    public class AirWaybillConfigurationPresenter : PanelHost.IMmcHostedPresenter
    {
        /// <summary>
        /// Created once in the constructor with this presenter passed in; View exposes it as an
        /// object.
        /// </summary>
        private readonly AirWaybillConfigurationView m_ConfigurationView;
        private ITransportationConfigurationServiceClient m_TransportationConfigurationServiceClient;
        private AirWaybillConfigurationViewObject m_ViewObject;

        /// <summary>
        /// Gets the configuration view as an object.
        /// </summary>
        public object View
        {
            get
            {
                return m_ConfigurationView;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AirWaybillConfigurationPresenter" /> class.
        /// </summary>
        public AirWaybillConfigurationPresenter()
        {
            m_ConfigurationView = new AirWaybillConfigurationView(this);
            ((AirWaybillConfigurationView) View).Text = "AirWaybill Configuration";
            // Runs after the view exists, because setup binds the view and sets its trading
            // conditions.
            SetupPresenter();
        }

        private void SetupPresenter()
        {
            var container = new UnityContainerFactory().GetContainer("OneContainerToRuleThemAll");

            var serviceClientFactory = container.Resolve<IServiceClientFactory>();
            m_TransportationConfigurationServiceClient = serviceClientFactory.GetServiceClient<ITransportationConfigurationServiceClient>();

            IEnterpriseAirWaybillConfiguration getEnterpriseAirwaybillConfiguration = m_TransportationConfigurationServiceClient.GetEnterpriseAirWaybillConfiguration();
            // A null result means no stored configuration, so a new entity is created and the view
            // always has something to bind.
            if (getEnterpriseAirwaybillConfiguration == null)
            {
                var entitiesProvider = container.Resolve<IDomainEntitiesProvider>();
                getEnterpriseAirwaybillConfiguration = entitiesProvider.CreateSequoiaEntity<IEnterpriseAirWaybillConfiguration>();
            }

            m_ViewObject = new AirWaybillConfigurationViewObject(getEnterpriseAirwaybillConfiguration);

            m_ViewObject.InitialiseHeaderImage();
            m_ConfigurationView.SetBinding(m_ViewObject);
            // Trading conditions are handed over apart from the binding; Save reads them back from
            // the view.
            m_ConfigurationView.TradingConditions = m_ViewObject.TradingConditions;
        }

        /// <summary>
        /// Saves this instance.
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            // validate view
            bool validate = m_ConfigurationView.Validate();

            // Failed validation returns false before the view object or service is touched.
            if (!validate)
            {
                return false;
            }

            // Only a non-null value that is a different reference replaces the view object's
            // trading conditions; a null from the view keeps the existing ones.
            if (m_ConfigurationView.TradingConditions != null && m_ConfigurationView.TradingConditions != m_ViewObject.TradingConditions)
            {
                m_ViewObject.TradingConditions = m_ConfigurationView.TradingConditions;
            }

            // A valid but unchanged configuration counts as saved and skips the service call.
            if (!m_ViewObject.IsDirty)
            {
                return true;
            }

            m_TransportationConfigurationServiceClient.SaveEnterpriseAirWaybillConfiguration(m_ViewObject.EnterpriseAirWaybillConfiguration);
            
            return true;
        }

        /// <summary>
        /// Gets the error list.
        /// </summary>
        /// <returns></returns>
        public Collection<string> GetErrorList()
        {
            // Always a new empty collection, so this presenter reports no errors.
            return new Collection<string>();
        }
    }
}
