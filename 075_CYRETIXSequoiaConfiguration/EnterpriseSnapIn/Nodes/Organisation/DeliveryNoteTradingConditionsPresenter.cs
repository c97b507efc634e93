/*
 * Shows the delivery-note trading conditions text in an editable view and writes it back through
 * the transportation configuration service. The constructor builds the view, sets its description
 * and title, then resolves the service client through the Unity container and loads the current
 * text into both the view and a cached copy. Save compares the view's text with that cache and
 * calls the service only when they differ or nothing was stored, then updates the cache.
 */
using System;
using System.Collections.ObjectModel;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation
{
    public class DeliveryNoteTradingConditionsPresenter : ITradingConditionsPresenter, IMmcHostedPresenter
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        public object View { get { return m_TradingConditionsView; } }
        private readonly TradingConditionsView m_TradingConditionsView;

        private ITransportationConfigurationServiceClient m_TransportationConfigurationServiceClient;
        /// <summary>
        /// Last text loaded from or saved to the service; Save compares the view against it to skip
        /// unchanged text.
        /// </summary>
        private string m_DeliveryNoteConditions;

        public DeliveryNoteTradingConditionsPresenter()
        {
            m_TradingConditionsView = new TradingConditionsView(this);
            m_TradingConditionsView.SetDescription("Trading Conditions to be printed on the reverse of Delivery notes");
            ((TradingConditionsView)View).Text = "Delivery Note Trading Conditions";

            // Loading runs in the constructor, and it also assigns the service client that Save
            // relies on.
            GetExistingTradingConditions();
        }

        private void GetExistingTradingConditions()
        {
            IUnityContainer container = new UnityContainerFactory().GetContainer("OneContainerToRuleThemAll");

            var serviceClientFactory = container.Resolve<IServiceClientFactory>();
            m_TransportationConfigurationServiceClient = serviceClientFactory.GetServiceClient<ITransportationConfigurationServiceClient>();
            
            m_DeliveryNoteConditions = m_TransportationConfigurationServiceClient.GetTradingConditions(TradingConditionsType.DeliveryNote);
            m_TradingConditionsView.TradingConditions = m_DeliveryNoteConditions;
        }

        public bool Save()
        {
            // Example: cached "A" and view "A" skips the call; view "B" saves. A null or empty
            // cached value always saves, even when the view is also empty.
            if (string.IsNullOrEmpty(m_DeliveryNoteConditions) || !m_DeliveryNoteConditions.Equals(m_TradingConditionsView.TradingConditions))
            {
                Logger.Debug(prop => prop.Message("Invoking Transportation Configuration service to save Trading Conditions for Delivery Notes"));
                m_TransportationConfigurationServiceClient.SaveTradingConditions(m_TradingConditionsView.TradingConditions, TradingConditionsType.DeliveryNote);
                // The cache is updated only after the service call returns, so a repeat Save with
                // no edits is skipped.
                m_DeliveryNoteConditions = m_TradingConditionsView.TradingConditions;
            }
            // Returns true whether or not a call was made.
            return true;
        }

        public Collection<string> GetErrorList()
        {
            return new Collection<string>();
        }
    }
}
