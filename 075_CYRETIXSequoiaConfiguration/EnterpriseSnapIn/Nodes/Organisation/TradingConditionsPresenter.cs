/*
 * Edits the trading conditions text printed on collection notes through a hosted panel. The
 * constructor builds the view, sets its description and caption, then fetches the current text
 * from the transportation configuration service and shows it in the view. Save compares the view's
 * text with the last loaded or saved copy and calls the service only when they differ, then
 * updates the copy. GetErrorList always returns an empty list, so no validation errors are ever
 * reported.
 */
using System;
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
    /// <summary>
    /// Presenter for managing Collection Note Trading conditions
    /// </summary>
    public class CollectionNoteTradingConditionsPresenter : ITradingConditionsPresenter, IMmcHostedPresenter
    {
        private readonly TradingConditionsView m_TradingConditionsView;
        /// <summary>
        /// Created in GetExistingTradingConditions and reused by Save, so Save depends on the
        /// constructor having run that method first.
        /// </summary>
        private ITransportationConfigurationServiceClient m_TransportationConfigurationServiceClient;
        /// <summary>
        /// Last text known to the server; Save uses it to detect edits.
        /// </summary>
        private string m_CollectionNoteConditions;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public object View
        {
            get { return m_TradingConditionsView; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CollectionNoteTradingConditionsPresenter" /> class.
        /// </summary>
        public CollectionNoteTradingConditionsPresenter()
        {
            m_TradingConditionsView = new TradingConditionsView(this);
            m_TradingConditionsView.SetDescription("Trading Conditions to be printed on the reverse of Collection notes");
            m_TradingConditionsView.Text = "Collection Note Trading Conditions";

            GetExistingTradingConditions();
        }

        /// <summary>
        /// Gets the current collection note trading conditions from the server.
        /// </summary>
        private void GetExistingTradingConditions()
        {
            var serviceClientFactory = new UnityContainerFactory().GetContainer().Resolve<IServiceClientFactory>();
            m_TransportationConfigurationServiceClient = serviceClientFactory.GetServiceClient<ITransportationConfigurationServiceClient>();
            m_CollectionNoteConditions = m_TransportationConfigurationServiceClient.GetTradingConditions(TradingConditionsType.CollectionNote);
            m_TradingConditionsView.TradingConditions = m_CollectionNoteConditions;
        }

        /// <summary>
        /// Saves this instance.
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            // A null or empty stored copy always triggers a save, even when the view is empty too,
            // because the comparison is only reached for a non-empty copy. Example: stored "A" and
            // view "A" skips the service; stored "A" and view "B" saves "B".
            if (string.IsNullOrEmpty(m_CollectionNoteConditions) ||  !m_CollectionNoteConditions.Equals(m_TradingConditionsView.TradingConditions))
            {
                Logger.Debug(x => x.Message("Invoking Transportation Configuration service to save Trading Conditions for Collection Notes"));
                m_TransportationConfigurationServiceClient.SaveTradingConditions(m_TradingConditionsView.TradingConditions, TradingConditionsType.CollectionNote);
                m_CollectionNoteConditions = m_TradingConditionsView.TradingConditions;
            }
            // Returns true whether or not anything was sent.
            return true;
        }

        /// <summary>
        /// Returns a collection of validation errors.
        /// </summary>
        /// <returns></returns>
        public System.Collections.ObjectModel.Collection<string> GetErrorList()
        {
            return new System.Collections.ObjectModel.Collection<string>();
        }
    }
}
