/*
 * Loads the enterprise shipment configuration from the configuration service, wraps it in a view
 * object bound to the view, and saves it back only when it has changed and passes validation. The
 * constructor resolves its dependencies from a Unity container, then loads and binds the data
 * before registering itself with the view, so the bindings already exist when the view receives
 * its presenter. The view object is the shared state: SaveShipmentConfiguration reads its dirty
 * flag and fields and sends its wrapped entity to the service.
 */
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Configuration.Properties;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.ShipmentConfiguration
{
    public class ShipmentConfigurationPresenter : IShipmentConfigurationPresenter
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IShipmentConfigurationServiceClient m_ShipmentConfigurationServiceClient;
        private readonly ShipmentConfigurationView m_View;
        private ShipmentConfigurationViewObject m_ViewObject;
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public ShipmentConfigurationViewObject ViewObject
        {
            get { return m_ViewObject; }
        }

        public Control View
        {
            get { return m_View; }
        }

        public ShipmentConfigurationPresenter(ShipmentConfigurationView view)
        {
            var container = new UnityContainerFactory().GetContainer();
            IServiceClientFactory serviceClientFactory = container.Resolve<IServiceClientFactory>();

            m_DomainEntitiesProvider = container.Resolve<IDomainEntitiesProvider>();
            m_ShipmentConfigurationServiceClient = serviceClientFactory.GetServiceClient<IShipmentConfigurationServiceClient>();

            m_View = view;
            SetViewObject();
            m_View.SetPresenter(this);
        }

        private void SetViewObject()
        {
            // If the service returns null, a new entity is created through the domain entities
            // provider instead, so a first-time setup still has an object to edit and bind.
            Logger.Debug(x => x.Message("About to get enterprise congifuration from configuration service"));
            // Load shipment configuration
            IShipmentEnterpriseConfiguration shipmentConfiguration = 
                m_ShipmentConfigurationServiceClient.GetEnterpriseConfiguration() ?? m_DomainEntitiesProvider.CreateSequoiaEntity<IShipmentEnterpriseConfiguration>();

            m_ViewObject = new ShipmentConfigurationViewObject(shipmentConfiguration);
            m_View.SetBindings(m_ViewObject);

            // Reset after binding so the freshly loaded data counts as unchanged; a save straight
            // after loading then returns early without calling the service.
            m_ViewObject.IsDirty = false;
        }

        public void SaveShipmentConfiguration()
        {
            if (!m_ViewObject.IsDirty)
            {
                return;
            }
            
            // Attempt to save
            if(ValidateSaveCommand() == true)
                m_ShipmentConfigurationServiceClient.SaveEnterpriseConfiguration(m_ViewObject.WrappedEntity);
        }

        /// <summary>
        /// The rules apply only when the job reference is used as the house reference: a length
        /// must then be set and the padding character must be non-empty. Each failure shows a
        /// message box and returns false, which stops the save.
        /// </summary>
        private bool ValidateSaveCommand()
        {
            if (!m_ViewObject.DefaultJobReferenceAsHouseReference)
            {
                return true;
            }
            if (!m_ViewObject.LengthOfJobReference.HasValue)
            {
                MessageBox.Show(Resources.ShipmentConfigurationLengthOfReferenceShipmentCaption, Resources.ShipmentConfigurationPresenterUnableToSaveTitle, MessageBoxButtons.OK);
                return false;
            }
            if (string.IsNullOrEmpty(m_ViewObject.PaddingCharacter))
            {
                MessageBox.Show(Resources.ShipmentConfigurationPresenterPaddingCaption, Resources.ShipmentConfigurationPresenterUnableToSaveTitle, MessageBoxButtons.OK);
                    return false;
                    
            }
            return true;

        }     
    }
}
