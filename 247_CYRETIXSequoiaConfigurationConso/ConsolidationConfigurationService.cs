/*
 * Exposes consolidation configuration over WCF as two operations that translate between contract
 * DTOs and the data provider's model. Reads look up the configuration by the request's site entity
 * id and map the provider's result into a DTO. When the provider returns null, the response
 * carries a null configuration. Saves copy the DTO's fields into a ConsolidationConfigurationData,
 * hand it to the provider and return an empty response. A new service instance is created for each
 * call, and both operations run inside a transaction scope.
 */
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Configuration.DataProviders;
using CYRETIX.Sequoia.ConfigurationService.Model;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.ServiceContracts;

namespace CYRETIX.Sequoia.Configuration.Consolidation {
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [ServiceBoundaryErrorHandler]
    public class ConsolidationConfigurationService: IConsolidationConfigurationService {
        /// <summary>
        /// Static logger shared by all per-call instances, resolved through reflection for the
        /// declaring class when the type is initialised.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Injected provider that every read and write goes through.
        /// </summary>
        private readonly IConsolidationConfigurationDataProvider m_DataProvider;

        public ConsolidationConfigurationService(IConsolidationConfigurationDataProvider dataProvider) {
            m_DataProvider = dataProvider;
        }

        #region IConsolidationConfigurationService Members
        /// <summary>
        /// WCF runs this operation inside a transaction scope, so the provider's read takes part in
        /// that transaction.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetConfigurationResponse GetConfiguration(GetConfigurationRequest request) {
            Logger.Debug(x => x.Message("Processing request to get Consolidation Configuration for Site ID [{0}]", request.SiteIdentifier));

            // Only the entity id of the site identifier is passed to the provider.
            var data = m_DataProvider.GetConfiguration(request.SiteIdentifier.EntityId);

            return new GetConfigurationResponse {
                                                    ConsolidationConfiguration = data == null
                                                        ? null
                                                        : new ConsolidationConfigurationDto {
                                                                                                ManifestImage = data.ManifestImage,
                                                                                                SiteId = data.SiteId,
                                                                                                ConsolidationConfigurationId = data.SiteConfigurationId
                                                                                            }
                                                };
        }

        /// <summary>
        /// Like GetConfiguration, the provider's save runs inside the operation's transaction
        /// scope.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        public SaveConfigurationResponse SaveConfiguration(SaveConfigurationRequest request) {
            Logger.Debug(x => x.Message("Processing Request to Save Consolidation Configuration for ID[{0}]",request.ConsolidationConfiguration.ConsolidationConfigurationId));

            // The DTO's ConsolidationConfigurationId maps to SiteConfigurationId, the reverse of
            // the mapping in GetConfiguration.
            m_DataProvider.SaveConfiguration(new ConsolidationConfigurationData {
                                                                    SiteConfigurationId = request.ConsolidationConfiguration.ConsolidationConfigurationId,
                                                                    ManifestImage = request.ConsolidationConfiguration.ManifestImage,
                                                                    SiteId = request.ConsolidationConfiguration.SiteId
                                                                });

            // The response carries no data, so success is signalled only by returning without a
            // fault.
            return new SaveConfigurationResponse();
        }
        #endregion
    }
}
