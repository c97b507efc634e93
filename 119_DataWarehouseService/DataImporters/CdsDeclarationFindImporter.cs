/*
 * Imports one CDS declaration, or all of them, into a declaration search record in the data
 * warehouse. ImportData and ImportAllData both go through DoImport, which retries DoImportData
 * after save failures and deadlocks. DoImportData fetches the declaration, builds the record
 * through SaveDeclarationSearch and its mapping helpers, then caches the request time. Service
 * clients are created lazily from the injected factory and kept for the life of the per-call
 * instance.
 */
namespace CYRETIX.Sequoia.DataWarehouseService.DataImporters
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.ServiceModel;
    using CYRETIX.Common.FileSystem;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.DataWarehouseService.DataImporters.Mappers;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.CacheService;
    using CYRETIX.Sequoia.Server.Client.CdsService;
    using CYRETIX.Sequoia.Service.Common.Extensions;
    using CYRETIX.Sequoia.Service.Contracts.DataWarehouseService;
    using CYRETIX.Sequoia.Service.Contracts.DataWarehouseService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.DataWarehouseService.ServiceContracts;
    using CYRETIX.Sequoia.Service.Contracts.JobService;
    using CYRETIX.Sequoia.Service.Common.FaultHandling;
    using CYRETIX.Sequoia.Service.Contracts.UserService;
    using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
    using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
    using CYRETIX.Sequoia.Server.Client.JobService;
    using CYRETIX.Sequoia.Server.Client.UserService;
    using FensaFen.Persistence;

    /// <summary>
    /// Imports a CDS Declaration that was a find result in the global search.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [ServiceBoundaryErrorHandler]
    public class CdsDeclarationFindImporter : IDataImporter, IDataWarehouseService
    {
        /// <summary>
        /// One logger shared by every instance, named after the declaring type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Backing fields for the lazily created service clients; each stays null until its
        /// property is first read.
        /// </summary>
        private ICdsDeclarationServiceClient m_CdsDeclarationService;

        private readonly IServiceClientFactory m_ServiceClientFactory;

        private IEntityLinkingServiceClient m_EntityLinkingService;

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        private readonly IFileSystemFactory m_FileSystemFactory;

        private IJobServiceClient m_JobService;

        private IUserServiceClient m_UserService;

        private ICacheServiceClient m_CacheServiceClient;

        /// <summary>
        /// Creates the CDS declaration client on first use, then returns the same client for the
        /// rest of this instance; the four properties below follow the same pattern.
        /// </summary>
        private ICdsDeclarationServiceClient CdsDeclarationService
        {
            get
            {
                if (m_CdsDeclarationService != null)
                {
                    return m_CdsDeclarationService;
                }

                m_CdsDeclarationService = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();

                return m_CdsDeclarationService;
            }
        }

        private IEntityLinkingServiceClient EntityLinkingService
        {
            get
            {
                if (m_EntityLinkingService != null)
                {
                    return m_EntityLinkingService;
                }

                m_EntityLinkingService = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();

                return m_EntityLinkingService;
            }
        }

        private IJobServiceClient JobService
        {
            get
            {
                if (m_JobService != null)
                {
                    return m_JobService;
                }

                m_JobService = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>();

                return m_JobService;
            }
        }

        private IUserServiceClient UserService
        {
            get
            {
                if (m_UserService != null)
                {
                    return m_UserService;
                }

                m_UserService = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>();

                return m_UserService;
            }
        }

        private ICacheServiceClient CacheServiceClient
        {
            get
            {
                if (m_CacheServiceClient != null)
                {
                    return m_CacheServiceClient;
                }

                m_CacheServiceClient = m_ServiceClientFactory.GetServiceClient<ICacheServiceClient>();

                return m_CacheServiceClient;
            }
        }

        /// <summary>
        /// Initializes a new instance of the CdsDeclarationFindImporter class.
        /// </summary>
        public CdsDeclarationFindImporter(IServiceClientFactory serviceClientFactory, 
                                          IDomainEntitiesProvider domainEntitiesProvider, 
                                          IFileSystemFactory fileSystemFactory)
        {
            // Only dependencies are stored here; no service client is created until a property
            // needs it.
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_FileSystemFactory = fileSystemFactory;
        }

        /// <summary>
        /// Imports data corresponding to a cds declaration.
        /// </summary>
        public void ImportData(DataWarehouseImportRequest request)
        {
            // This importer handles only the CDS declaration find import type, so any other type
            // is rejected before anything is fetched or saved.
            if (!request.ImportType.Equals(ImportTypeConstants.CdsDeclarationFind))
            {
                throw new ArgumentException(string.Format("This Importer:[{0}] cannot process ImportType:[{1}]", GetType(), request.ImportType));
            }

            // The request's RecordIdentifier is used as the CDS declaration id.
            DoImport(request.RecordIdentifier, request.ForceUpdate);
        }

        private void DoImport(Guid cdsDeclarationId, bool forceUpdate)
        {
            // This counter is shared by both retry branches, so save failures and deadlocks
            // together allow at most four retries, which is five attempts in total.
            int retryAttempts = 0;
            while (true)
            {
                try
                {
                    // Each attempt reruns the whole import, including a fresh fetch and a new
                    // persistence manager, so a retry does not reuse a failed unit of work.
                    DoImportData(cdsDeclarationId, forceUpdate);
                }
                catch (CdsDeclarationSearchSaveFailedException ex)
                {
                    // On the fifth failure retryAttempts is already 4, so the exception is logged
                    // and rethrown unchanged.
                    if (retryAttempts == 4)
                    {
                        Logger.Error(x => x.Message("Rethrowing exception after retrying 4 times").Exception(ex));
                        throw;
                    }

                    retryAttempts++;
                    Logger.Warn(x => x.Message(string.Format("Caught a DeclarationSearchSaveFailedException when trying to save the DeclarationSearch record, retrying the transaction. Retry Attempt {0}", retryAttempts)));

                    // A one-second pause before the next attempt gives competing work time to
                    // finish.
                    System.Threading.Thread.Sleep(1000);
                    continue;
                }
                catch (PersistenceServerException ex)
                {
                    // Only persistence errors whose message contains the deadlock text are
                    // retried; any other persistence error is rethrown at once.
                    if (!ex.Message.Contains("deadlocked on lock resources")
                        || retryAttempts == 4)
                    {
                        // This check tells the two rethrow cases apart only so the log message is
                        // accurate.
                        if (retryAttempts == 4)
                        {
                            Logger.Error(
                                x =>
                                x.Message("Rethrowing a deadlock exception after retrying 4 times")
                                 .Exception(ex));
                        }
                        else
                        {
                            Logger.Error(
                                x =>
                                x.Message("Caught a PersistenceServerException that is not related to a deadlock").Exception(ex));
                        }

                        throw;
                    }

                    retryAttempts++;
                    Logger.Warn(
                        x =>
                        x.Message("Caught a PersistenceServerException relating to a deadlock when trying to create a new CdsDeclarationSearch record, retrying the transaction. Retry Attempt {0}", retryAttempts));
                    
                    System.Threading.Thread.Sleep(1000);
                    continue;
                }

                // Reached only when DoImportData returns without throwing, ending the retry loop.
                break;
            }
        }

        private void DoImportData(Guid cdsDeclarationId, bool forceUpdate)
        {
            var cdsDeclarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(cdsDeclarationId);

            // The time is taken before the fetch, so the cached value is the time the request
            // began, not when the save finished.
            var requestTime = DateTime.Now;

            Logger.Debug(x => x.Message(string.Format("About to fetch CDS declaration with ID [{0}]", cdsDeclarationIdentifier.Id)));

            ICdsDeclaration cdsDeclaration = null;
            try
            {
                // Any failure while fetching is logged and swallowed, leaving cdsDeclaration null,
                // so a fetch error is not retried by DoImport.
                cdsDeclaration = CdsDeclarationService.GetDeclaration(cdsDeclarationIdentifier);
            }
            catch (Exception ex)
            {
                Logger.Warn(x => x.Message("Unable to retrieve CDS declaration with the ID:[{0}]", cdsDeclarationId).Exception(ex));
            }

            // When no declaration is found, nothing is saved and nothing is cached.
            if (cdsDeclaration == null)
            {
                Logger.Debug(x => x.Message(string.Format("No CDS declaration found with ID [{0}]", cdsDeclarationIdentifier.Id)));
                return;
            }

            var manager = new PersistenceManagerFactory().CreatePersistenceManager();

            SaveDeclarationSearch(cdsDeclaration, manager, cdsDeclarationIdentifier);

            // The key is the stored-declaration prefix followed by the declaration id, one entry
            // per declaration.
            var cacheKey = string.Format("{0}{1}", Constants.CacheKeyForStoredDeclaration, cdsDeclarationId);

            Logger.DebugFormat("Storing cached record for declaration ID:[{0}] for 30 minutes.", cdsDeclarationId);

            // The put happens only after the save returns, so a failed save never leaves a cache
            // entry; the value is the request time in the current culture and expires after 30
            // minutes.
            CacheServiceClient.Put(cacheKey, requestTime.ToString(CultureInfo.CurrentCulture), TimeSpan.FromMinutes(30));
        }

        /// <summary>
        /// Loads or creates the search record, fills it from the declaration, and saves it without
        /// a transaction.
        /// </summary>
        private void SaveDeclarationSearch(ICdsDeclaration cdsDeclaration, PersistenceManager manager, IEntityIdentifier cdsDeclarationIdentifier)
        {
            var declarationSearch = GetCdsDeclarationSearch(manager, cdsDeclaration.Id);

            // Id and creation date are set only when the record is new, so a re-import keeps the
            // original values.
            if (!declarationSearch.CdsDeclarationID.HasValue)
            {
                declarationSearch.CdsDeclarationID = cdsDeclaration.Id;
            }

            if (!declarationSearch.CreatedOn.HasValue)
            {
                declarationSearch.CreatedOn = cdsDeclaration.CreatedOn;
            }

            // Modification date and both user names are overwritten on every import.
            declarationSearch.ModifiedOn = cdsDeclaration.ModifiedOn;

            declarationSearch.CreatedBy = MapUser(cdsDeclaration.CreatedBy);

            declarationSearch.ModifiedBy = MapUser(cdsDeclaration.ModifiedBy);

            SetDeclarationType(cdsDeclaration, declarationSearch);

            MapDeclarationSearchRecordFromCdsDeclaration(cdsDeclaration, declarationSearch, cdsDeclarationIdentifier);

            try
            {
                Logger.Debug(x => x.Message("Saving changes...."));
                manager.SaveChanges(new SaveOptions { IsTransactional = false });
                Logger.Debug(x => x.Message("Sucessfully saved changes...."));
            }
            catch (Exception saveException)
            {
                Logger.Error(x => x.Message("Exception thrown when saving changes").Exception(saveException));

                // Any save error is replaced by this exception, which DoImport retries; the
                // original exception survives only in the log.
                throw new CdsDeclarationSearchSaveFailedException("Save failed");
            }
        }

        /// <summary>
        /// Exactly one flag is set: import when the internal type id is an import type, otherwise
        /// export, so any type that is not an import counts as an export.
        /// </summary>
        private static void SetDeclarationType(ICdsDeclaration cdsDeclaration, DeclarationSearch declarationSearch)
        {
            if (cdsDeclaration.InternalDeclarationType.Id.IsDeclarationImportType())
            {
                declarationSearch.IsImport = true;

                declarationSearch.IsExport = false;
            }
            else
            {
                declarationSearch.IsImport = false;

                declarationSearch.IsExport = true;
            }
        }

        private string MapUser(Guid? userId)
        {
            // A missing or empty user id gives an empty string, and the user service is not
            // called.
            if (!userId.HasValue || userId == Guid.Empty)
            {
                return string.Empty;
            }

            return UserService.GetUserInformationById(userId.Value).FullName;
        }

        private void MapDeclarationSearchRecordFromCdsDeclaration(ICdsDeclaration cdsDeclaration, DeclarationSearch declarationSearch, IEntityIdentifier cdsDeclarationIdentifier)
        {
            // A new mapper is built on each call from the same factory and entity provider as this
            // importer.
            var cdsDeclarationMapper = new MapCdsDeclarationDataToDeclarationSearch(m_ServiceClientFactory, m_DomainEntitiesProvider);

            var mappedDeclaration = cdsDeclarationMapper.MapData(cdsDeclaration, declarationSearch);

            // The job reference is set on the object the mapper returns, after the mapper has
            // filled the other fields.
            mappedDeclaration.JobReference = MapJobReference(cdsDeclarationIdentifier);
        }

        private string MapJobReference(IEntityIdentifier cdsDeclarationIdentifier)
        {
            var jobIdentifier = EntityLinkingService.GetJobLinkedToCdsDeclaration(cdsDeclarationIdentifier);

            // A declaration with no linked job gets an empty string as its job reference.
            if (jobIdentifier == null)
            {
                return string.Empty;
            }

            var job = JobService.GetJob(jobIdentifier.Id, m_DomainEntitiesProvider);

            // If a linked job id is found but the job service returns no job, the reference is
            // null instead of empty.
            return job == null ? null : job.JobReference;
        }

        /// <summary>
        /// Looks up the existing search record by CDS declaration id so a re-import updates it in
        /// place; if the query finds none, a new record is created in the same manager so
        /// SaveChanges inserts it.
        /// </summary>
        private DeclarationSearch GetCdsDeclarationSearch(PersistenceManager manager, Guid cdsDeclarationId)
        {
            var query = RdbLibrary.DeclarationSearchQueries.GetDeclarationSearchByCdsDeclarationId(cdsDeclarationId);

            var declarationSearch = manager.GetEntity<DeclarationSearch>(query);

            if (!declarationSearch.IsBusinessObjectNull())
            {
                return declarationSearch;
            }

            return DeclarationSearch.Create(manager);
        }

        /// <summary>
        /// Rebuild all the data warehouse records.
        /// </summary>
        public void ImportAllData(DataWarehouseImportAllRequest request)
        {
            Logger.Warn("*** Beginning to import all data ***");
            // Each declaration id returned here is imported with force update set.
            var allDeclarations = CdsDeclarationService.GetAllCdsDeclarations();

            // An empty or null result returns at once, so the completion log and the table version
            // update are both skipped.
            if (allDeclarations == null || !allDeclarations.Any())
            {
                return;
            }

            foreach (var declaration in allDeclarations)
            {
                // Each declaration gets its own retries; an exception that is still thrown after
                // them stops the loop, leaving later declarations unimported.
                DoImport(declaration, true);
            }

            Logger.Warn("*** Completed importing all data ***");

            // The table version is updated from XML only after every declaration has been
            // imported.
            var xmlFileUpdator = new TableVersionMaintainence(m_FileSystemFactory);
            xmlFileUpdator.UpdateTableVersionFromXml(request.ImportType);
        }

        public void DeleteCdsDeclaration(DeleteDataWarehouseCdsDeclarationRequest request)
        {
            throw new NotSupportedException();
        }

        private ICredential GetCredentialFromOperationContext(OperationContext context)
        {
            // Reads the credential from the WCF operation context, resolved through the domain
            // entities provider.
            var credential = context.GetCredential(m_DomainEntitiesProvider);
            return credential;
        }
    }
}
