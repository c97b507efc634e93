/*
 * Exposes a web service that configures, starts, cancels, monitors, searches and deletes archives
 * of records copied from SQL Server databases into a MongoDB-backed store and a folder of
 * documents. Configuration is read at construction and on request. It is validated by opening each
 * SQL connection and checking folders, then pushed into the data providers and the document
 * manager. An archive run starts under a shared lock: prerequisites are checked, then the IDs of
 * six kinds of archivable record are fetched on the request thread, and the six archivers run one
 * after another on a thread-pool thread. Run state lives in the notification process object and a
 * static cancellation token source, which the status and cancel requests read. Deletion removes
 * archived records, their files on disk and their document metadata in batches of 500.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using CYRETIX.Archiving.ClientNotification;
using CYRETIX.Archiving.Common.Security;
using CYRETIX.Archiving.ConfigurationDataProvider;
using CYRETIX.Archiving.DataProvider.Contracts;
using CYRETIX.Archiving.DataProvider.Contracts.Model;
using CYRETIX.Archiving.MongoArchivesDataProvider;
using CYRETIX.Archiving.ServiceInterface.Properties;
using CYRETIX.Archiving.ServiceModel.DataContract;
using CYRETIX.Archiving.ServiceModel.Types;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Threading;
using Omu.ValueInjecter;
using ServiceStack;

namespace CYRETIX.Archiving.ServiceInterface
{
    /// <summary>
    /// ServiceStack routes each request DTO to the method whose parameter type matches it, and the
    /// method name selects the HTTP verb, with Any accepting every verb.
    /// </summary>
    public class SequoiaArchivingServices : Service
    {
        /// <summary>
        /// Created once for the declaring type and shared by every instance of the service.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IConfigurationDataProvider m_ConfigurationDataProvider;
        private readonly ISequoiaDataProvider m_SequoiaDataProvider;
        private readonly ISequoiaDataWarehouseDataProvider m_SequoiaDataWarehouseDataProvider;
        private readonly IDocumentsManager m_DocumentsManager;
        private readonly IConsolidationDataArchiver m_ConsolidationDataArchiver;
        private readonly INctsDataArchiver m_NctsDataArchiver;
        private readonly IShipmentDataArchiver m_ShipmentDataArchiver;
        private readonly IJobDataArchiver m_JobDataArchiver;
        private readonly IDeclarationDataArchiver m_DeclarationDataArchiver;
        private readonly ICdsDeclarationDataArchiver m_CdsDeclarationDataArchiver;
        private readonly IArchivingClientNotificationProcess m_ArchivingClientNotificationProcess;
        private readonly IFileSystemFactory m_FileSystemFactory;
        private readonly IArchivesDataProvider m_ArchivesDataProvider;
        private readonly IProcessWrapper m_ProcessWrapper;
        /// <summary>
        /// Static so that a cancel request handled by a different instance can reach the token of
        /// the running archive. It is null before a run creates it and again after the run's
        /// finally block.
        /// </summary>
        private static CancellationTokenSource m_TokenSource;
        private readonly IThreadPoolWrapper m_ThreadPoolWrapper;
        /// <summary>
        /// Static lock shared by all instances; it makes the in-progress check and the status
        /// change one step, so two create requests cannot both start a run.
        /// </summary>
        private static readonly object Locker = new object();

        /// <summary>
        /// Stores the injected collaborators, then pushes configuration into them.
        /// LoadConfigurationData runs first and falls back to local defaults where no value is
        /// stored; the block below then assigns the stored values directly, including the
        /// data-warehouse connection string, which LoadConfigurationData does not set.
        /// </summary>
        public SequoiaArchivingServices(
            IConfigurationDataProvider configurationDataProvider,
            ISequoiaDataProvider sequoiaDataProvider,
            ISequoiaDataWarehouseDataProvider sequoiaDataWarehouseDataProvider,
            IDocumentsManager documentsManager,
            IConsolidationDataArchiver consolidationDataArchiver,
            INctsDataArchiver nctsDataArchiver,
            IShipmentDataArchiver shipmentDataArchiver,
            IJobDataArchiver jobDataArchiver,
            IDeclarationDataArchiver declarationDataArchiver,
            ICdsDeclarationDataArchiver cdsDeclarationDataArchiver,
            IArchivingClientNotificationProcess archivingClientNotificationProcess,
            IFileSystemFactory fileSystemFactory,
            IArchivesDataProvider archivesDataProvider,
            IProcessWrapper processWrapper,
            IThreadPoolWrapper threadPoolWrapper)
        {
            m_ConfigurationDataProvider = configurationDataProvider;
            m_SequoiaDataProvider = sequoiaDataProvider;
            m_SequoiaDataWarehouseDataProvider = sequoiaDataWarehouseDataProvider;
            m_DocumentsManager = documentsManager;
            m_ConsolidationDataArchiver = consolidationDataArchiver;
            m_NctsDataArchiver = nctsDataArchiver;
            m_ShipmentDataArchiver = shipmentDataArchiver;
            m_JobDataArchiver = jobDataArchiver;
            m_DeclarationDataArchiver = declarationDataArchiver;
            m_CdsDeclarationDataArchiver = cdsDeclarationDataArchiver;
            m_ArchivingClientNotificationProcess = archivingClientNotificationProcess;
            m_FileSystemFactory = fileSystemFactory;
            m_ArchivesDataProvider = archivesDataProvider;
            m_ProcessWrapper = processWrapper;
            m_ThreadPoolWrapper = threadPoolWrapper;

            LoadConfigurationData();

            var configurationData = m_ConfigurationDataProvider.GetConfigurationData();
            if (configurationData != null)
            {
                m_SequoiaDataProvider.ConnectionString = configurationData.SequoiaDbConnectionString;
                m_SequoiaDataWarehouseDataProvider.ConnectionString = configurationData.SequoiaDataWarehoustorleLixionString;
                m_DocumentsManager.ArchiveDocumentRepository = configurationData.DocumentRepository;
            }
        }

        /// <summary>
        /// This is the request used to support alternative HTML5 routing that lets the HTML5 history API decide whether to change the URL or use #!
        /// Alternative Fallback to allow HTML5 mode URLs, acts as a catch-all any unhandled paths and serves the index.html
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public object Any(FallbackForClientRoutes request)
        {
            return new HttpResult(VirtualFileSources.GetFile("index.html"));
        }

        /// <summary>
        /// The null-conditional reads cover both a missing configuration object and an empty field;
        /// either one yields the hard-coded default.
        /// </summary>
        private void LoadConfigurationData()
        {
            var configurationData = m_ConfigurationDataProvider.GetConfigurationData();
            m_SequoiaDataProvider.ConnectionString = string.IsNullOrEmpty(configurationData?.SequoiaDbConnectionString) ? "Integrated Security=SSPI;Persist Security Info=False;Initial Catalog=SequoiaDB;Data Source=." : configurationData.SequoiaDbConnectionString;
            m_DocumentsManager.ArchiveDocumentRepository = string.IsNullOrEmpty(configurationData?.DocumentRepository) ? "C:\\ArchiveDocuments" : configurationData.DocumentRepository;
        }

        /// <summary>
        /// Reports the effective configuration. Where a value is missing it substitutes the same
        /// defaults the constructor path uses, plus a data-warehouse default, so a client sees
        /// values even when nothing has been stored.
        /// </summary>
        public object Get(ServiceModel.DataContract.GetConfigurationRequest request)
        {
            var response = new GetConfigurationResponse();
            var configurationData = m_ConfigurationDataProvider.GetConfigurationData();
            response.SequoiaDbConnectionString = string.IsNullOrEmpty(configurationData?.SequoiaDbConnectionString) ? "Integrated Security=SSPI;Persist Security Info=False;Initial Catalog=SequoiaDB;Data Source=." : configurationData.SequoiaDbConnectionString;
            response.SequoiaDataWarehoustorleLixionString = string.IsNullOrEmpty(configurationData?.SequoiaDataWarehoustorleLixionString) ? "Integrated Security=SSPI;Persist Security Info=False;Initial Catalog=SequoiaDataWarehouseDB;Data Source=." : configurationData.SequoiaDataWarehoustorleLixionString;
            response.DocumentRepository = string.IsNullOrEmpty(configurationData?.DocumentRepository) ? "C:\\ArchiveDocuments" : configurationData.DocumentRepository;
            // No default applies here; a missing configuration or an unset folder comes back as
            // null or empty.
            response.GemsDataLocationFolder = configurationData?.GemsDataLocationFolder;
            // Read from application settings rather than from the stored configuration, so it
            // cannot be changed through SetConfigurationRequest.
            response.WebSocketUrl = Settings.Default.WebSocketUrl;
            return response;
        }

        /// <summary>
        /// Copies the submitted configuration, validates it, and only then persists it and applies
        /// it to the providers. The client learns of a failure from ErrorMessage; no exception
        /// reaches the caller.
        /// </summary>
        public object Post(ServiceModel.DataContract.SetConfigurationRequest request)
        {
            var response = new SetConfigurationResponse();
            var configurationData = new ConfigurationData();
            // ValueInjecter copies properties that match by name and type from the request's
            // configuration object into a new ConfigurationData.
            configurationData.InjectFrom(request.Configuration);
            var message = ValidateConfigData(configurationData);
            // Any validation text stops the request before anything is stored. Validation can
            // still have created the document repository folder as a side effect.
            if (!string.IsNullOrEmpty(message))
            {
                response.ErrorMessage = message;
                return response;
            }

            try
            {
                // Persisted before the providers are updated. If SetConfigurationData throws, the
                // assignments below are skipped and the providers keep their previous values.
                m_ConfigurationDataProvider.SetConfigurationData(configurationData);
                m_SequoiaDataProvider.ConnectionString = configurationData.SequoiaDbConnectionString;
                m_SequoiaDataWarehouseDataProvider.ConnectionString = configurationData.SequoiaDataWarehoustorleLixionString;
                m_DocumentsManager.ArchiveDocumentRepository = configurationData.DocumentRepository;
            }
            catch (InvalidOperationException exception)
            {
                response.ErrorMessage = exception.Message;
            }
            catch (Exception ex)
            {
                response.ErrorMessage = ex.Message;
            }

            return response;
        }

        /// <summary>
        /// Builds one line per failed check and returns the text; an empty string means the
        /// configuration is valid. For example, two unreachable databases plus an empty repository
        /// produce three lines.
        /// </summary>
        private string ValidateConfigData(ConfigurationData configurationData)
        {
            var validationMessage = new StringBuilder();
            if (!IsSqlConnectionValid(configurationData.SequoiaDbConnectionString))
            {
                validationMessage.AppendLine(
                    $"SequoiaDbConnectionString [{configurationData.SequoiaDbConnectionString}] is not valid");
            }

            if (!IsSqlConnectionValid(configurationData.SequoiaDataWarehoustorleLixionString))
            {
                validationMessage.AppendLine(
                    $"SequoiaDataWarehoustorleLixionString [{configurationData.SequoiaDataWarehoustorleLixionString}] is not valid");
            }

            // The GEMS folder is optional. It is checked only when given, and it is never created.
            if (!string.IsNullOrEmpty(configurationData.GemsDataLocationFolder) &&
                !m_FileSystemFactory.GetDirectoryWrapper(configurationData.GemsDataLocationFolder).Exists)
            {
                validationMessage.AppendLine(
                    $"GemsDataLocationFolder [{configurationData.GemsDataLocationFolder}] does not exist");
            }

            // Returns early because there is no path to check or create.
            if (string.IsNullOrEmpty(configurationData.DocumentRepository))
            {
                validationMessage.AppendLine("DocumentRepository cannot be empty");
                return validationMessage.ToString();
            }
            else
            {
                // This check creates the folder when it is missing, so the folder can appear even
                // when the connection checks above have already failed.
                if (!ValidateDocumentRepositoryFolder(configurationData.DocumentRepository))
                {
                    validationMessage.AppendLine(
                        $"Invalid DocumentRepository [{configurationData.DocumentRepository}]");
                }
            }

            return validationMessage.ToString();
        }

        /// <summary>
        /// Treats a connection string as valid only if a real connection to the server opens right
        /// now. A malformed string, an unreachable server and a failed login all end in the catch
        /// and return false. The using block closes the connection at once.
        /// </summary>
        private bool IsSqlConnectionValid(string connectionString)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    conn.Open();
                }

                return true;
            }
            catch (Exception ex)
            {
                Logger.Error("Connection string is invalid", ex);
                return false;
            }
        }

        /// <summary>
        /// Returns true when the folder already exists or was created. Any exception from the
        /// wrapper, such as a bad path or denied access, is logged and turns into false.
        /// </summary>
        private bool ValidateDocumentRepositoryFolder(string documentRepositoryFolderPath)
        {
            try
            {
                var documentRepositoryFolder = m_FileSystemFactory.GetDirectoryWrapper(documentRepositoryFolderPath);
                if (!documentRepositoryFolder.Exists)
                {
                    documentRepositoryFolder.Create();
                }

                return true;
            }
            catch (Exception ex)
            {
                Logger.Error($"Exception occurred when creating DocumentRepository path [{documentRepositoryFolderPath}]", ex);
                return false;
            }
        }

        /// <summary>
        /// Starts an archive run unless one is already running. The whole check-and-start sequence
        /// runs under Locker.
        /// </summary>
        public object Any(ServiceModel.DataContract.CreateArchiveRequest request)
        {
            lock (Locker)
            {
                // A concurrent or repeated request gets the current run's total instead of
                // starting a second run.
                if (m_ArchivingClientNotificationProcess.IsArchivingInProgress)
                {
                    Logger.Debug("Archiving already in progress");
                    return new CreateArchiveResponse
                    {
                        TotalNumberOfRecordsToArchive = m_ArchivingClientNotificationProcess.TotalRecordsToArchive
                    };
                }

                // Set inside the lock and before the slow checks, so any request arriving
                // meanwhile sees a run in progress.
                m_ArchivingClientNotificationProcess.SetArchivingStatusToInProgress();
                try
                {
                    CheckPrerequisites();
                }
                catch (ArchivingPreRequisiteFailureException)
                {
                    // Resets the status so a later request can try again; the rethrow lets
                    // ServiceStack return the failure to the caller.
                    m_ArchivingClientNotificationProcess.SetArchivingStatusToStopped();
                    throw;
                }

                // Returns as soon as the work is queued. The lock is released while archiving
                // continues, and the status stays in progress until BeginArchiving's finally block
                // stops it.
                DoBeginArchiving(SetArchiveDate(request.ArchiveToMonth, request.ArchiveToYear));

                // Read after DoBeginArchiving has stored the sum of the six ID lists, so it
                // reflects this run.
                return new CreateArchiveResponse
                {
                    TotalNumberOfRecordsToArchive = m_ArchivingClientNotificationProcess.TotalRecordsToArchive
                };
            }
        }

        /// <summary>
        /// Gives the last second of the requested month. Month "2" and year "2024" give 2024-02-01;
        /// adding a month gives 2024-03-01, and taking off one second gives 2024-02-29 23:59:59.
        /// Non-numeric text makes int.Parse throw, and a month outside 1–12 makes the DateTime
        /// constructor throw.
        /// </summary>
        private DateTime SetArchiveDate(string month, string year)
        {
            var firstDayOfMonth = new DateTime(int.Parse(year), int.Parse(month), 1);
            return firstDayOfMonth.AddMonths(1).AddSeconds(-1);
        }

        /// <summary>
        /// Runs on the request thread: it records the start, collects every archivable ID up to the
        /// cut-off, publishes the total, then hands the lists to a thread-pool work item.
        /// </summary>
        private void DoBeginArchiving(DateTime requestArchiveToDate)
        {
            try
            {
                m_ArchivesDataProvider.RecordArchiveHistory($"Started to archive Sequoia data up to {requestArchiveToDate:dd/MM/yyyy}");

                Logger.Debug("Getting all archivable Ncts Movement IDs");
                var nctsIds = m_SequoiaDataProvider.GetArchivableNctsMovementIds(requestArchiveToDate);

                Logger.Debug("Getting all archivable Consolidation IDs");
                var consolIds = m_SequoiaDataProvider.GetArchivableConsolidationIds(requestArchiveToDate);

                Logger.Debug("Getting all archivable Shipment IDs");
                var shipmentIds = m_SequoiaDataProvider.GetArchivableShipmentIds(requestArchiveToDate);

                Logger.Debug("Getting all archivable Job IDs");
                var jobIds = m_SequoiaDataProvider.GetArchivableJobIds(requestArchiveToDate);

                Logger.Debug("Getting all archivable Declaration IDs");
                var declarationIds = m_SequoiaDataProvider.GetArchivableDeclarationIds(requestArchiveToDate);

                Logger.Debug("Getting all archivable CDS Declaration IDs");
                var cdsDeclarationIds = m_SequoiaDataProvider.GetArchivableCdsDeclarationIds(requestArchiveToDate);

                // The client's progress is measured against this sum. For example, 5 NCTS
                // movements, 2 consolidations, 10 shipments, 8 jobs, 3 declarations and 0 CDS
                // declarations give 28.
                m_ArchivingClientNotificationProcess.TotalRecordsToArchive = nctsIds.Count + consolIds.Count + shipmentIds.Count + jobIds.Count + declarationIds.Count + cdsDeclarationIds.Count;

                Logger.Info(x => x.Message("About to process: {0} NCTS Movements; {1} Consolidations; {2} Shipments; {3} Jobs; {4} Declarations; {5} CDS Declarations;",
                    nctsIds.Count,
                    consolIds.Count,
                    shipmentIds.Count,
                    jobIds.Count,
                    declarationIds.Count,
                    cdsDeclarationIds.Count));

                // The closure captures the six lists, so the background run works on exactly the
                // IDs counted above.
                m_ThreadPoolWrapper.QueueUserWorkItem(o => this.BeginArchiving(
                    requestArchiveToDate,
                    nctsIds,
                    consolIds,
                    shipmentIds,
                    jobIds,
                    declarationIds,
                    cdsDeclarationIds));
            }
            catch (MongoDatabaseFailureException ex)
            {
                // The error is shown to the client and rethrown. This handler and the IO handler
                // below do not change the archiving status.
                m_ArchivingClientNotificationProcess.NotifyClientUnresovableError(ex.Message);
                throw;
            }
            catch (IOException fileEx)
            {
                //Any exceptions when dealing with the file system will leave both the file system and MongoDB in an inconsistent state
                m_ArchivingClientNotificationProcess.NotifyClientUnresovableError(fileEx.Message);
                throw;
            }
            catch (Exception ex)
            {
                // A failure in any other step is logged, reported to the client and stops the run
                // before it is queued; the rethrow sends the failure back to the caller.
                Logger.Error(x => x.Message("An unexpected exception occured causing the archiving process to be aborted")
                    .Exception(ex));

                m_ArchivingClientNotificationProcess.AddError("An error occured causing the archiving process to be aborted. If this problem persists, please contact the CYRETIX helpdesk.");
                m_ArchivingClientNotificationProcess.SetArchivingStatusToStopped();
                throw;
            }
        }

        /// <summary>
        /// The service check runs first, so a missing service throws before the MongoDB store is
        /// touched.
        /// </summary>
        private void CheckPrerequisites()
        {
            CheckSequoiaServicesAreRunning();
            SetupMongo();
        }

        /// <summary>
        /// Checks each of the sixteen required services before throwing, so the single exception
        /// message lists every one that is down, one per line.
        /// </summary>
        private void CheckSequoiaServicesAreRunning()
        {
            var serviceNotRunningMessageBuilder = new StringBuilder();

            if (!IsServiceRunning("asmagentinventorysvc", "CYRETIX.Sequoia.AgentInventoryService"))
            {
                serviceNotRunningMessageBuilder.AppendLine("CYRETIX Sequoia Agent Inventory Service is not running.");
            }

            if (!IsServiceRunning("asmcachesvc", "CYRETIX.Sequoia.CacheService"))
            {
                serviceNotRunningMessageBuilder.AppendLine("CYRETIX Sequoia Cache Service is not running.");
            }

            if (!IsServiceRunning("asmcrmsvc", "CYRETIX.Sequoia.CrmService"))
            {
                serviceNotRunningMessageBuilder.AppendLine("CYRETIX Sequoia CRM Service is not running.");
            }

            if (!IsServiceRunning("asmcustwaresvc", "CYRETIX.Sequoia.CustomsWarehousingService"))
            {
                serviceNotRunningMessageBuilder.AppendLine("CYRETIX Sequoia Customs Warehousing Service is not running.");
            }

            if (!IsServiceRunning("asmdeclnsvc", "CYRETIX.Sequoia.DeclarationService"))
            {
                serviceNotRunningMessageBuilder.AppendLine("CYRETIX Sequoia Declaration Service is not running.");
            }

            if (!IsServiceRunning("asmdepsvc", "CYRETIX.Sequoia.DepService"))
            {
                serviceNotRunningMessageBuilder.AppendLine("CYRETIX Sequoia Dep Service is not running.");
            }

            if (!IsServiceRunning("asmdocumentstoresvc", "CYRETIX.Sequoia.DocumentStoreService"))
            {
                serviceNotRunningMessageBuilder.AppendLine("CYRETIX Sequoia Document Store Service is not running.");
            }

            if (!IsServiceRunning("asmentitylinkingsvc", "CYRETIX.Sequoia.EntityLinkingService"))
            {
                serviceNotRunningMessageBuilder.AppendLine("CYRETIX Sequoia Entity Linking Service is not running.");
            }

            if (!IsServiceRunning("asmjobsvc", "CYRETIX.Sequoia.JobService"))
            {
                serviceNotRunningMessageBuilder.AppendLine("CYRETIX Sequoia Job Service is not running.");
            }

            if (!IsServiceRunning("asmjobcostingsvc", "CYRETIX.Sequoia.JobCostingService"))
            {
                serviceNotRunningMessageBuilder.AppendLine("CYRETIX Sequoia JobCosting Service is not running.");
            }

            if (!IsServiceRunning("asmlookupsvc", "CYRETIX.Sequoia.LookupService"))
            {
                serviceNotRunningMessageBuilder.AppendLine("CYRETIX Sequoia Lookup Service is not running.");
            }

            if (!IsServiceRunning("asmpubsvc", "CYRETIX.Sequoia.PublicationService"))
            {
                serviceNotRunningMessageBuilder.AppendLine("CYRETIX Sequoia Publication Service is not running.");
            }

            if (!IsServiceRunning("asmreportsvc", "CYRETIX.Sequoia.Reporting.ReportEngine"))
            {
                serviceNotRunningMessageBuilder.AppendLine("CYRETIX Sequoia Report Engine Service is not running.");
            }

            if (!IsServiceRunning("asmshipmentsvc", "CYRETIX.Sequoia.ShipmentService"))
            {
                serviceNotRunningMessageBuilder.AppendLine("CYRETIX Sequoia Shipment Service is not running.");
            }

            if (!IsServiceRunning("asmusersvc", "CYRETIX.Sequoia.UserService"))
            {
                serviceNotRunningMessageBuilder.AppendLine("CYRETIX Sequoia User Service is not running.");
            }

            if (!IsServiceRunning("asmcdsdeclarationsvc", "CYRETIX.Sequoia.CdsDeclarationService"))
            {
                serviceNotRunningMessageBuilder.AppendLine("CYRETIX Sequoia CDS Declaration Service is not running.");
            }

            if (serviceNotRunningMessageBuilder.Length > 0)
            {
                Logger.Error(o => o.Message("The following CYRETIX Sequoia services required by the archiving process are not running{0}{1}", Environment.NewLine, serviceNotRunningMessageBuilder));
                throw new ArchivingPreRequisiteFailureException(serviceNotRunningMessageBuilder.ToString());
            }
        }

        /// <summary>
        /// A service counts as running if the Windows service reports Running. Otherwise the
        /// process name is checked as well; for example, a service that is not installed but whose
        /// executable runs as a plain process still passes.
        /// </summary>
        private bool IsServiceRunning(string serviceName, string processName)
        {
            var windowsServiceStatus = GetServiceStatus(serviceName);
            if (windowsServiceStatus != null && windowsServiceStatus.Value == ServiceControllerStatus.Running)
            {
                return true;
            }

            return m_ProcessWrapper.IsProcessRunning(processName);
        }

        /// <summary>
        /// Any failure to query the service, such as a service name that is not installed, is
        /// turned into null so that IsServiceRunning falls back to the process check.
        /// </summary>
        private ServiceControllerStatus? GetServiceStatus(string serviceName)
        {
            try
            {
                var serviceController = new ServiceControllerWrapper(serviceName);
                return serviceController.GetServiceStatus();
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Converts any setup failure into ArchivingPreRequisiteFailureException, which
        /// CreateArchiveRequest catches to reset the status. It also adds an error the client can
        /// see.
        /// </summary>
        private void SetupMongo()
        {
            try
            {
                m_ArchivesDataProvider.Setup();
            }
            catch (Exception ex)
            {
                m_ArchivingClientNotificationProcess.AddError("An unexpected error occured when attempting to setup the Mongo Database. See error log...");
                Logger.Error(x => x.Message("Failed to setup MongoDb with the following exception")
                    .Exception(ex));
                throw new ArchivingPreRequisiteFailureException("The archiving database is not running");
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread, where there is no caller to receive exceptions, so every
        /// failure is turned into a client notification and the finally block always stops the run.
        /// </summary>
        private void BeginArchiving(
            DateTime archiveToDate,
            IList<IArchiveIdentifier> nctsIdsToArchive,
            IList<IArchiveIdentifier> consolIdsToArchive,
            IList<IArchiveIdentifier> shipmentIdsToArchive,
            IList<IArchiveIdentifier> jobIdsToArchive,
            IList<IArchiveIdentifier> declarationIdsToArchive,
            IList<IArchiveIdentifier> cdsDeclarationIdsToArchive)
        {
            // A fresh source for each run, published through the static field so
            // CancelArchivingRequest can signal it.
            m_TokenSource = new CancellationTokenSource();
            var token = m_TokenSource.Token;

            Logger.Info("About to start archiving data");

            try
            {
                // Stops before the first archiver if a cancel was already signalled. Each archiver
                // also receives the token so it can stop part-way through.
                token.ThrowIfCancellationRequested();
                // The archivers run in a fixed order, and an exception in one skips all the later
                // ones.
                m_NctsDataArchiver.ArchiveNctsMovements(nctsIdsToArchive, token);
                m_ConsolidationDataArchiver.ArchiveConsolidations(consolIdsToArchive, token);
                m_ShipmentDataArchiver.ArchiveShipments(shipmentIdsToArchive, token);
                m_JobDataArchiver.ArchiveJobs(jobIdsToArchive, token);
                m_DeclarationDataArchiver.ArchiveDeclarations(declarationIdsToArchive, token);
                m_CdsDeclarationDataArchiver.ArchiveDeclarations(cdsDeclarationIdsToArchive, token);
                // Completion is recorded only when all six archivers finish without an exception.
                m_ArchivesDataProvider.RecordArchiveHistory($"Completed archiving Sequoia data up to {archiveToDate:dd/MM/yyyy}");
            }
            catch (MongoDatabaseFailureException ex)
            {
                m_ArchivingClientNotificationProcess.NotifyClientUnresovableError(ex.Message);
            }
            catch (IOException fileEx)
            {
                //Any exceptions when dealing with the file system will leave both the file system and MongoDB in an inconsistent state
                m_ArchivingClientNotificationProcess.NotifyClientUnresovableError($"Unable to migrate Sequoia documents: [{fileEx.Message}]");
            }
            catch (OperationCanceledException operationCancel)
            {
                // Only a cancellation raised by this run's token marks the run as cancelled and is
                // written to history. Any other OperationCanceledException is dropped with nothing
                // logged.
                if (operationCancel.CancellationToken == token)
                {
                    m_ArchivingClientNotificationProcess.SetArchivingCancelled();
                    Logger.Info("This operation was aborted by the user");
                    m_ArchivesDataProvider.RecordArchiveHistory($"Archiving of Sequoia data up to {archiveToDate:dd/MM/yyyy} cancelled");
                }
            }
            catch (Exception ex)
            {
                // No history entry is written for an unexpected failure; only the client error and
                // the log record it.
                m_ArchivingClientNotificationProcess.AddError("An error occured causing the archiving process to be aborted. If this problem persists, please contact the CYRETIX helpdesk.");
                Logger.Error(x => x.Message("Unexpected exception occurred")
                    .Exception(ex));
            }
            finally
            {
                // Disposing and clearing the static source means a later cancel request finds null
                // and does nothing; the run is then marked stopped so a new one can start.
                m_TokenSource.Dispose();
                m_TokenSource = null;
                m_ArchivingClientNotificationProcess.SetArchivingStatusToStopped();
            }
        }

        /// <summary>
        /// Signals the running archive to stop and returns at once; the response does not say
        /// whether anything was cancelled. The null-conditional skips the call when the background
        /// thread has not yet created its token source or has already cleared it.
        /// </summary>
        public object Any(ServiceModel.DataContract.CancelArchivingRequest request)
        {
            var response = new CancelArchivingResponse();
            Logger.Info(x => x.Message("Archiving process cancellation invoked"));
            if (m_ArchivingClientNotificationProcess.IsArchivingInProgress)
            {
                m_TokenSource?.Cancel();
            }

            return response;
        }

        /// <summary>
        /// IsLoggedIn stays at its default unless a non-empty password hashes to the stored
        /// administrator hash. An empty password or an unset hash returns that default at once.
        /// </summary>
        public object Get(ServiceModel.DataContract.LoginRequest request)
        {
            var response = new LoginResponse();
            
            if (string.IsNullOrEmpty(request.Password))
            {
                Logger.Debug("Password is empty");
                return response;
            }

            var hash = m_ConfigurationDataProvider.GetAdministratorHash();
            if (string.IsNullOrEmpty(hash))
            {
                Logger.Debug("Password is empty in config file");
                return response;
            }

            // Hashes the supplied password with HashGeneration and compares the result to the
            // stored hash string with ordinary string equality.
            var isPasswordCorrect = hash == new HashGeneration().GenerateHash(request.Password);
            if (isPasswordCorrect)
            {
                response.IsLoggedIn = true;
            }
            else
            {
                Logger.Debug("Password is not valid");
            }

            return response;
        }

        /// <summary>
        /// Returns one page of matching archive records. The total count query runs only for the
        /// first page.
        /// </summary>
        public object Any(ServiceModel.DataContract.SearchArchiveRequest request)
        {
            var response = new SearchArchiveResponse();

            // With an offset of 0 or below the total is computed; with an offset of, say, 50
            // TotalMatchingRecords is left at its default, and the client is expected to keep the
            // total it got for the first page.
            if (request.Offset <= 0)
            {
                Logger.Debug($"About to fetch number of records for search string [{request.Query}] and from date [{request.DateFrom}] and to date [{request.DateTo}]");
                response.TotalMatchingRecords = m_ArchivesDataProvider.GetTotalMatchingRecords(request.Query, request.DateFrom, request.DateTo);
            }

            Logger.Debug($"About to fetch archival records for search string [{request.Query}] and from date [{request.DateFrom}] and to date [{request.DateTo}] and offset [{request.Offset}] pagesize [{request.Limit}]");
            response.Results = m_ArchivesDataProvider.Fetch(request.Offset, request.Limit, request.Query, request.DateFrom, request.DateTo);
            return response;
        }

        /// <summary>
        /// The returned Stream is written to the HTTP response by ServiceStack. An ID that is not a
        /// GUID makes the Guid constructor throw a FormatException.
        /// </summary>
        public Stream Post(ServiceModel.DataContract.GetFileRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to get archived document with ID [{0}]", request.DocumentId));
            return m_DocumentsManager.GetDocumentStream(new Guid(request.DocumentId));
        }

        public object Post(ServiceModel.DataContract.DeleteArchiveRequest request)
        {
            // The cut-off is the last second of the given month, as in CreateArchiveRequest; month
            // "6" and year "2020" delete everything up to 2020-06-30 23:59:59.
            var dateToDeleteMongoDatabaseRecords = SetArchiveDate(request.DeleteArchiveToMonth, request.DeleteArchiveToYear);

            Logger.Info(x => x.Message("Processing request to delete archive data up to: [{0}]", dateToDeleteMongoDatabaseRecords));
            // The repository is checked before anything is deleted, so a missing folder leaves
            // both the MongoDB store and the disk untouched.
            if (string.IsNullOrEmpty(m_DocumentsManager?.ArchiveDocumentRepository) || !m_FileSystemFactory.GetDirectoryWrapper(m_DocumentsManager.ArchiveDocumentRepository).Exists)
            {
                throw new InvalidOperationException("Archive Document Repository is not set or does not exist. Unable to proceed with Delete");
            }

            //get mongo archives to delete in chunks of 500
            Logger.Debug(x => x.Message("Processing deletion in chunks of [{0}]", 500));
            var processedSoFar = 0;
            // The loop ends only when a fetch returns nothing, which depends on each pass deleting
            // the records it fetched. With 1,200 matching archives the passes see 500, 500 and 200
            // records, then none, and processedSoFar ends at 1,200.
            while (true)
            {
                Logger.Debug(x => x.Message("Invoking mongo data provider to GetArchivesToDate {0:d} for chunk of [{1}]", dateToDeleteMongoDatabaseRecords, 500));
                var archivesToDelete = m_ArchivesDataProvider.GetArchivesToDate(dateToDeleteMongoDatabaseRecords, 500);
                if (!archivesToDelete.Any())
                {
                    Logger.Debug(x => x.Message("Data provider returned 0 records, the process will now end"));
                    break;
                }

                processedSoFar += archivesToDelete.Count();
                Logger.Debug(x => x.Message("Data provider returned [{0}] records. Continuing deletion...", archivesToDelete.Count));
                //get list of all hashes
                Logger.Debug(x => x.Message("Invoking mongo data provider to delete archived records using archive data hash"));
                // Records are removed by ArchiveDataHash first; the fetched objects stay in
                // memory, so their document metadata can still be read below.
                m_ArchivesDataProvider.DeleteArchivedRecords(archivesToDelete.Select(x => x.ArchiveDataHash).ToList());

                //flatten list of any doc meta data
                var docMetaDataList = FlattenDocumentMetaDataFromArchiveHierarchy(archivesToDelete);

                //delete files on there
                Logger.Debug(x => x.Message("Invoking document manager to delete archived documents from disk"));
                // Files on disk are deleted before their metadata, and the metadata is then
                // deleted by DocumentId.
                m_DocumentsManager.DeleteArchivedDocuments(docMetaDataList);

                //delete doc meta data in mongo
                Logger.Debug(x => x.Message("Invoking mongo data provider to DeleteDocumentMetaData"));
                m_ArchivesDataProvider.DeleteDocumentMetaData(docMetaDataList.Select(x => x.DocumentId).ToList());

                Logger.Debug(x => x.Message("Iteration completed for deletion of {0} records. Total records deleted so far is {1}", archivesToDelete.Count, processedSoFar));
            }

            // Written even when nothing matched, in which case the response reports zero.
            m_ArchivesDataProvider.RecordArchiveHistory($"Deleted all archived data up to {dateToDeleteMongoDatabaseRecords:dd/MM/yyyy}");
            return new DeleteArchiveResponse
            {
                NumberOfRecordsDeleted = processedSoFar
            };
        }

        /// <summary>
        /// Collects document metadata from every level of the fetched hierarchy: the archives,
        /// their shipments, each shipment's NCTS movement, the shipments' jobs and the jobs'
        /// declarations. A null collection at any level is skipped. For example, one archive with 2
        /// documents and one shipment holding 1 document, an NCTS movement with 1 document and 2
        /// jobs, each job with 1 document and one declaration with 1 document, gives 2+1+1+2+2 = 8
        /// records.
        /// </summary>
        private IList<DocumentMetaData> FlattenDocumentMetaDataFromArchiveHierarchy(IList<ArchiveDataPoco> archives)
        {
            Logger.Debug(x => x.Message("Filtering out document meta data from archive heirarchy"));
            var documentMetaDataRecords = archives
                .Where(arc => arc.Documents != null)
                .SelectMany(docs => docs.Documents).ToList(); // it has to be materialized at the end of this

            // Materialised because the shipments are enumerated three times below, once each for
            // documents, NCTS movement documents and jobs.
            List<ShipmentDataPoco> shipments = archives
                .Where(arc => arc.Shipments != null)
                .SelectMany(arc => arc.Shipments)
                .ToList(); //it has to be materialized at the end of this

            documentMetaDataRecords.AddRange(shipments
                .Where(ship => ship.Documents != null)
                .SelectMany(ship => ship.Documents));

            documentMetaDataRecords.AddRange(shipments
                .Where(ship => ship.NctsMovement?.Documents != null)
                .SelectMany(ship => ship.NctsMovement.Documents));

            List<JobDataPoco> jobs = shipments
                .Where(ship => ship.Jobs != null)
                .SelectMany(ship => ship.Jobs)
                .ToList(); //it has to be materialized at the end of this

            documentMetaDataRecords.AddRange(jobs
                .Where(job => job.Documents != null)
                .SelectMany(job => job.Documents));

            List<DeclarationDataPoco> declarations = jobs
                .Where(job => job.Declarations != null)
                .SelectMany(job => job.Declarations)
                .ToList(); //it has to be materialized at the end of this

            documentMetaDataRecords.AddRange(declarations
                .Where(dec => dec.Documents != null)
                .SelectMany(dec => dec.Documents));

            Logger.Debug(x => x.Message("Located {0} documents in {1} archives", documentMetaDataRecords.Count, archives.Count));

            return documentMetaDataRecords;
        }
        
        /// <summary>
        /// Reports the live run state from the notification process. A null error list becomes an
        /// empty list so the client always receives a collection.
        /// </summary>
        public object Get(ArchivingProcessStatusRequest request)
        {
            return new ArchivingProcessStatusResponse
            {
                IsArchiveInProgress = m_ArchivingClientNotificationProcess.IsArchivingInProgress,
                NumberOfRecordsToArchive = m_ArchivingClientNotificationProcess.TotalRecordsToArchive,
                NumberOfRecordsArchived = m_ArchivingClientNotificationProcess.TotalRecordsArchived,
                ErrorMessages = m_ArchivingClientNotificationProcess.Errors ?? new List<string>()
            };
        }

        /// <summary>
        /// Maps the stored history into response objects and orders them newest first by
        /// TimeOfMessage.
        /// </summary>
        public object Get(ArchiveHistoryRequest request)
        {
            Logger.Debug(x=>x.Message("Processing request to get the history of this archive"));
            var historicalRecords = m_ArchivesDataProvider.GetArchiveHistory();

            return new ArchiveHistoryResponse
            {
                ArchiveMessages = historicalRecords.Select(
                    historicalData => new ArchiveHistoryPoco
                    {
                        Message = historicalData.Message,
                        TimeOfMessage = historicalData.TimeOfMessage
                    })
                    .OrderByDescending(o => o.TimeOfMessage)
                    .ToList()
            };

        }
    }
}
