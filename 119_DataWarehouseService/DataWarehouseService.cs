/*
 * Receives data-warehouse requests as a single WCF service instance and routes each one to an
 * importer resolved by name from the Unity container. A single-record import is skipped when the
 * cache holds a last-updated time at or after the request's creation time. Otherwise it waits
 * until the request is ImportDelaySeconds old before importing. Bulk imports are handed to the
 * thread pool so the call returns at once, while deletes go straight to the data provider. Every
 * rebuild populator from the container runs once during construction, before the host can accept
 * calls.
 */
using System;
using System.ServiceModel;
using System.Threading;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataWarehouseService.DataImporters.Factory;
using CYRETIX.Sequoia.DataWarehouseService.Properties;
using CYRETIX.Sequoia.Service.Contracts.DataWarehouseService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DataWarehouseService.ServiceContracts;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CacheService;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.DataWarehouseService
{
    /// <summary>
    /// Single instance mode lets the host hand an already built object to ServiceHost, so this one
    /// instance and its fields serve every call.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class DataWarehouseService : IDataWarehouseService
    {
        private static readonly ILoggingService Logger = new LoggerFactory().
            GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IUnityContainer m_InjectionContainer;
        private readonly IDataWarehouseDataProvider m_DataProvider;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private ICacheServiceClient m_CacheServiceClient;

        /// <summary>
        /// Resolves its collaborators from the container, so the container must already be
        /// configured; any exception from a rebuild populator escapes the constructor.
        /// </summary>
        public DataWarehouseService(IUnityContainer injectionContainer)
        {
            m_InjectionContainer = injectionContainer;
            m_DataProvider = m_InjectionContainer.Resolve<IDataWarehouseDataProvider>();
            m_DomainEntitiesProvider = m_InjectionContainer.Resolve<IDomainEntitiesProvider>();
            var serviceClientFactory = m_InjectionContainer.Resolve<IServiceClientFactory>();
            m_CacheServiceClient = serviceClientFactory.GetServiceClient<ICacheServiceClient>();

            ResolveAndInvokeAllConditionallyRebuildDataWarehousePopulators();
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public void ImportData(DataWarehouseImportRequest request)
        {
            Logger.DebugFormat("Processing ImportRequest:[{0}]", request.ToDebugString());

            try
            {
                // For record identifier 42 the key becomes
                // DataWarehouse_Declaration_Updated_ID_42.
                string cacheKey = string.Format(@"{0}{1}", Constants.CacheKeyForStoredDeclaration, request.RecordIdentifier);
                Logger.Debug(x => x.Message("Checking cache to see if declaration was updated recently for key: [{0}]", cacheKey));

                // Check Cache on load. See if a record exists which matches the ID below and use the Last Updated date stored in the cache.
                Logger.DebugFormat("Getting cache record for declaration ID:[{0}]", request.RecordIdentifier);
                var serializedDataWarehouseDeclarationUpdated = m_CacheServiceClient.Get(cacheKey);
                // A missing or empty cache entry means no update has been recorded, so the record
                // is imported unconditionally.
                if (string.IsNullOrEmpty(serializedDataWarehouseDeclarationUpdated) ||
                    ShouldUpdateDataWarehouse(request.CreatedDateTime, serializedDataWarehouseDeclarationUpdated))
                {
                    ImportRecordIntoDataWarehouse(request);
                }
                else
                {
                    Logger.DebugFormat(@"Cached record for declaration ID:[{0}] is up to date. Nothing to do.", request.RecordIdentifier);
                }
            }
            catch (Exception exception)
            {
                // Errors are logged here and not returned to the caller, including a failed
                // importer lookup or an unparseable cached date.
                Logger.ErrorFormat("Exception while performing ImportData on request:[{0}]", exception, request.ToDebugString());
            }
        }

        /// <summary>
        /// The cached value is parsed with DateTime.Parse under the current culture, which throws
        /// if the text cannot be parsed. Example: a cached 10:00:05 against a request created at
        /// 10:00:03 returns false and the import is skipped, while a request created at 10:00:07
        /// returns true and is imported. Equal times also skip.
        /// </summary>
        private static bool ShouldUpdateDataWarehouse(DateTime requestCreated, string serializedDataWarehouseDeclarationUpdated)
        {
            var dataWarehouseDeclarationUpdated = DateTime.Parse(serializedDataWarehouseDeclarationUpdated);

            return requestCreated > dataWarehouseDeclarationUpdated;
        }

        private void ImportRecordIntoDataWarehouse(DataWarehouseImportRequest request)
        {
            // Resolving before throttling means an unknown import type fails without first waiting
            // out the delay.
            IDataImporter importer = GetDataImporter(request.ImportType);

            ThrottleImport(request.CreatedDateTime);

            importer.ImportData(request);

        }
        [OperationBehavior(TransactionScopeRequired = false)]
        public void ImportAllData(DataWarehouseImportAllRequest request)
        {
            // Returns as soon as the work item is queued, so the outcome is visible only in the
            // log.
            ThreadPool.QueueUserWorkItem(ImportAllDataCallback, request);

            Logger.TraceFormat("Kicked off process on seperate thread");
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public void DeleteCdsDeclaration(DeleteDataWarehouseCdsDeclarationRequest request)
        {
            // There is no try/catch here, so mapping or delete exceptions flow back to the WCF
            // caller.
            var cdsDeclarationIdentifier = CYRETIX.Sequoia.Service.Contracts.Events.Mappers.EntityIdentifierDtoMapper.ToDomain(request.CdsDeclarationIdentifier, m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message(String.Format("Invoking Data Provider to Delete CDS declaration with ID: [{0}]", cdsDeclarationIdentifier.Id)));

            m_DataProvider.DeleteDeclaration(cdsDeclarationIdentifier.Id);
        }

        private void ResolveAndInvokeAllConditionallyRebuildDataWarehousePopulators()
        {
            var rebuilders = m_InjectionContainer.Resolve<IRebuildDataWarehouseFactory>().ResolveAll();
            foreach (var rebuilder in rebuilders)
            {
                rebuilder.PopulateData();
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread, where an unhandled exception would end the process, so
        /// every exception is caught and logged.
        /// </summary>
        private void ImportAllDataCallback(object state)
        {
            var request = (DataWarehouseImportAllRequest)state;

            Logger.DebugFormat("Processing Bulk ImportRequest:[{0}]", request.ToDebugString());

            try
            {
                IDataImporter dataImporter = GetDataImporter(request.ImportType);

                dataImporter.ImportAllData(request);

                Logger.TraceFormat("Commiting TransactionScope");

            }
            catch (Exception exception)
            {
                Logger.ErrorFormat("Exception while performing ImportData on request:[{0}]", exception, request.ToDebugString());
            }
        }

        /// <summary>
        /// Waits until the request is ImportDelaySeconds old, measured from its creation time
        /// against the local clock. With the default of 5 seconds, a request created 2 seconds ago
        /// sleeps for 3 seconds. One created 7 seconds ago gets a negative delay and proceeds at
        /// once. The sleep blocks the thread handling the call.
        /// </summary>
        private void ThrottleImport(DateTime createdDateTime)
        {
            TimeSpan elapsedTime = DateTime.Now.Subtract(createdDateTime);

            TimeSpan delayTime = TimeSpan.FromSeconds(Settings.Default.ImportDelaySeconds) - elapsedTime;
            Logger.TraceFormat("ElapsedTime:[{0}] DelayTime:[{1}]", elapsedTime.TotalMilliseconds, delayTime.TotalMilliseconds);

            if (delayTime.TotalMilliseconds > 0)
            {
                Logger.TraceFormat("Delaying for:[{0}]", delayTime.TotalMilliseconds);
                Thread.Sleep(delayTime);
            }
        }

        /// <summary>
        /// Looks up the named registration that matches the import type string. A missing name
        /// makes Resolve throw, and the exception is logged and then rethrown with its stack
        /// intact.
        /// </summary>
        private IDataImporter GetDataImporter(string importerType)
        {
            try
            {
                Logger.TraceFormat("Attempting to resolve an IDataImporter for importerType:[{0}]", importerType);
                var resolvedType = m_InjectionContainer.Resolve<IDataImporter>(importerType);
                Logger.TraceFormat("Resolved an IDataImporter to type:[{0}]", resolvedType.GetType().Name);

                return ((IDataImporter)resolvedType);
            }
            catch (Exception exception)
            {
                Logger.ErrorFormat("Could not resolve an IDataImporter for importerType:[{0}]", exception, importerType);
                throw;
            }

        }
    }
}
