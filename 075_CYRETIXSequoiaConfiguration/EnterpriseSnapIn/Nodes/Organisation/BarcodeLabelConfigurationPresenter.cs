/*
 * Builds the MMC-hosted barcode label configuration page and saves it. The constructor creates the
 * view, sets its caption, and then loads the configuration from the transportation configuration
 * service. If the service returns nothing, a new entity is created instead. The presenter wraps
 * the entity in a view object, decodes its image and binds the view to it. Save sends the entity
 * back to the service only when the view validates and the view object is dirty.
 */
using System.Collections.ObjectModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation
{
    public class BarcodeLabelConfigurationPresenter : IMmcHostedPresenter
    {
        private readonly BarcodeLabelConfigurationView m_ConfigurationView;
        private ITransportationConfigurationServiceClient m_TransportationConfigurationServiceClient;
        private BarcodeLabelConfigurationViewObject m_ViewObject;

        public object View { get { return m_ConfigurationView; } }

        public BarcodeLabelConfigurationPresenter()
        {
            m_ConfigurationView = new BarcodeLabelConfigurationView(this);
            ((Control) View).Text = "Barcode Label Configuration";
            // Runs after the view exists, because setup ends by binding that view.
            SetupPresenter();
        }
        private void SetupPresenter()
        {
            // The service client factory and the entity provider both come from this named Unity
            // container.
            var container = new UnityContainerFactory().GetContainer("OneContainerToRuleThemAll");

            IServiceClientFactory serviceClientFactory = container.Resolve<IServiceClientFactory>();
            m_TransportationConfigurationServiceClient = serviceClientFactory.GetServiceClient<ITransportationConfigurationServiceClient>();

            // Called while the constructor runs, and nothing here catches a failure, so a service
            // error stops the presenter from being constructed.
            IBarcodeLabelConfiguration barcodeLabelConfiguration = m_TransportationConfigurationServiceClient.GetEnterpriseBarcodeLabelConfiguration();

            // Null means no configuration is stored yet, so a fresh entity is created. Saving it
            // later stores it for the first time.
            if (barcodeLabelConfiguration == null)
            {
                var domainEntitiesProvider = container.Resolve<IDomainEntitiesProvider>();
                barcodeLabelConfiguration = domainEntitiesProvider.CreateSequoiaEntity<IBarcodeLabelConfiguration>();
            }

            m_ViewObject = new BarcodeLabelConfigurationViewObject(barcodeLabelConfiguration);
            // Must come before SetBinding, which shows the decoded Image in the picture control.
            m_ViewObject.InitialiseImage();
            
            m_ConfigurationView.SetBinding(m_ViewObject);
        }

        /// <summary>
        /// Returns true on every path. When validation fails or nothing has changed, the service is
        /// not called.
        /// </summary>
        public bool Save()
        {
            if(!m_ConfigurationView.Validate()) return true; // prevent node deselecting
            if(!m_ViewObject.IsDirty) return true; // no need to proceed
            m_TransportationConfigurationServiceClient.SaveEnterpriseBarcodeLabelConfiguration(m_ViewObject.BarcodeLabelConfiguration);
            return true;
        }

        /// <summary>
        /// Always returns an empty collection.
        /// </summary>
        public Collection<string> GetErrorList()
        {
            return new Collection<string>();
        }
    }
}
