using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Transactions;
using CYRETIX.Sequoia.Common.AopPatterns.Aspects;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Configuration.Crm.Model;
using CYRETIX.Sequoia.Configuration.DataProviders;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CrmService.Mappers;

namespace CYRETIX.Sequoia.Configuration.Crm
{
    /// <summary>
    /// PerCall makes WCF build a new instance for each call, so the injected providers are never
    /// shared between concurrent requests.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [ServiceBoundaryErrorHandler]
    public class CrmConfigurationService : ICrmConfigurationService
    {
        /// <summary>
        /// Static, so it is shared by every instance and named after the declaring type,
        /// CrmConfigurationService.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ICrmConfigurationDataProvider m_DataProvider;

        public CrmConfigurationService(IDomainEntitiesProvider domainEntitiesProvider, ICrmConfigurationDataProvider dataProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_DataProvider = dataProvider;
        }

        /// <summary>
        /// Transactions are switched off both by the aspect attribute and at the WCF operation
        /// level, so both settings must change together.
        /// </summary>
        [TransactionallyScoped(TransactionType = TransactionType.Disabled)]
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetItemFavouritesConfigurationResponse GetItemFavouritesConfiguration(GetItemFavouritesConfigurationRequest request)
        {
            Logger.Debug(x => x.Message("Received request to fetch item favourites configuration"));

            Logger.Debug(x => x.Message("Invoking data provider to see if item favourites are used"));
            // This is a nullable flag, and a null result is turned into false when the response is
            // built.
            var useItemFavourites = m_DataProvider.AreItemFavourotesConfiguredForUse();

            Logger.Debug(x => x.Message("Invoking data provider to fetch configured item data"));
            var configurationItemsData = m_DataProvider.GetConfigurationItemData();
            // A null record sequence is turned into an empty list, so the DTO's ConfigurationItems
            // is never null.
            var configurationItems = configurationItemsData == null
                ? null
                : configurationItemsData.Select(x => x.ToDomain(m_DomainEntitiesProvider)).ToList();
            if (configurationItems == null)
            {
                configurationItems = new System.Collections.Generic.List<IItemFavouritesConfigurationItem>();
            }

            var response = new GetItemFavouritesConfigurationResponse
            {
                ItemFavouritesConfiguration = new ItemFavouritesConfigurationDto
                {
                    UseItemFavourites = useItemFavourites.HasValue ? useItemFavourites.Value : false,
                    ConfigurationItems = configurationItems.Select(x => x.ToDto()).ToList()
                }
            };
            return response;
        }
    }
}
