/*
 * Implements a per-call WCF service for scheduled reports. Its read operations take records from
 * the scheduled report data provider, turn them into domain entities and then DTOs, and most of
 * them filter by the user whose credential comes from the operation context. Saving validates the
 * submitted reports, deletes every existing report for that user, writes the new set and queues a
 * scheduler reset on the thread pool without waiting for it. The email configuration client is
 * created lazily and is only needed when a saved report is enabled. Downloads stream a file only
 * after checking that it lies inside the configured report folder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;
using System.ServiceModel;
using CYRETIX.Common.Extensions;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Threading;
using CYRETIX.Sequoia.Common.Domain.Entities.Email;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Reporting;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Reporting.ScheduledReportService.Contracts;
using CYRETIX.Sequoia.Reporting.ScheduledReportService.Model;
using CYRETIX.Sequoia.Reporting.ScheduledReportService.Properties;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using CYRETIX.Sequoia.Service.Common.Extensions;
using CYRETIX.Sequoia.Service.Contracts.ScheduledReportService.Dto;
using CYRETIX.Sequoia.Service.Contracts.ScheduledReportService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ScheduledReportService.ServiceContracts;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Contracts.ScheduledReportService.DataContacts;


namespace CYRETIX.Sequoia.Reporting.ScheduledReportService
{
    /// <summary>
    /// PerCall gives each call a fresh instance, so the lazily created email client in the fields
    /// below belongs to a single request and is never shared between callers.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [ServiceBoundaryErrorHandler]
    public class ScheduledReportService : IScheduledReportService
    {
        /// <summary>
        /// Static, so one logger serves every per-call instance; GetCurrentMethod().DeclaringType
        /// inside the static initializer resolves to this class.
        /// </summary>
        static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IScheduledReportDataProvider m_DataProvider;
        private readonly IThreadPoolWrapper m_ThreadPoolWrapper;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Backing field for the property below; it stays null until validation first needs the
        /// email configuration.
        /// </summary>
        private IEmailConfigurationServiceClient m_EmailConfigurationServiceClient;
        /// <summary>
        /// Creates the client through the factory on first access and reuses it afterwards, so
        /// calls that never check email configuration never build a client.
        /// </summary>
        private IEmailConfigurationServiceClient EmailConfigurationServiceClient
        {
            get
            {
                if (m_EmailConfigurationServiceClient == null)
                {
                    m_EmailConfigurationServiceClient = m_ServiceClientFactory.GetServiceClient<IEmailConfigurationServiceClient>();
                }

                return m_EmailConfigurationServiceClient;
            }
        }


        private readonly IScheduledReportScheduler m_ScheduledReportScheduler;
        private readonly IFileSystemFactory m_FileSystemFactory;

        public ScheduledReportService(IDomainEntitiesProvider domainEntitiesProvider,
            IScheduledReportDataProvider dataProvider,
            IScheduledReportScheduler scheduledReportScheduler,
            IThreadPoolWrapper threadPoolWrapper,
            IServiceClientFactory serviceClientFactory,
            IFileSystemFactory fileSystemFactory)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_DataProvider = dataProvider;
            m_ThreadPoolWrapper = threadPoolWrapper;
            m_ServiceClientFactory = serviceClientFactory;
            m_FileSystemFactory = fileSystemFactory;
            m_ScheduledReportScheduler = scheduledReportScheduler;
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetAllSavedSearchCriteriaResponse GetAllSavedSearchCriteria(GetAllSavedSearchCriteriaRequest request)
        {
            Logger.Debug(x => x.Message("Received a request to Get all saved search criteria"));

            // Every operation that reads or writes user-owned data needs the caller's identity;
            // without it the call fails before any data access.
            var credential = GetCredentialFromOperationContext(OperationContext.Current);
            if (credential == null)
            {
                throw new InvalidOperationException("Unable to proceed without user context");
            }

            Logger.Debug(x => x.Message("Invoking data provider to fetch all search criteria"));
            IList<ISavedSearchCriteriaData> savedSearchCriteriaDataList = m_DataProvider.GetAllSavedSearchCriteria(credential.UserId);

            // A null result and an empty list are handled the same way, giving a response with its
            // list left at whatever default the response type sets.
            if (savedSearchCriteriaDataList == null || !savedSearchCriteriaDataList.Any())
            {
                Logger.Debug(x => x.Message("Unable to find any search criteria records"));
                return new GetAllSavedSearchCriteriaResponse();
            }

            Logger.Debug(x => x.Message("{0} records found", savedSearchCriteriaDataList.Count));

            // Select is deferred here, so the data-to-domain mapping only runs when ToList below
            // builds the DTO list, in one pass.
            IEnumerable<ISavedSearchCriteria> savedSearchCriteria = savedSearchCriteriaDataList
                .Select(x => x.ToDomain(m_DomainEntitiesProvider));

            return new GetAllSavedSearchCriteriaResponse
            {
                AllSavedSearchCriteria = savedSearchCriteria
                                        .Select(x => x.ToDto())
                                        .ToList()
            };
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetScheduledReportColumnsResponse GetScheduledReportColumns(GetScheduledReportColumnsRequest request)
        {
            Logger.Debug(x => x.Message("Received a request to fetch scheduled report columns"));
            Logger.Debug(x => x.Message("Invoking data provider to fetch schedule report columns"));
            
            // Columns depend only on the report type, so this operation reads no credential and
            // works without user context.
            var reportColumns = m_DataProvider.GetScheduledReportColumns(request.ScheduledReportType);

            if (reportColumns == null || !reportColumns.Any())
            {
                Logger.Debug(x => x.Message("No scheduled report columns found"));
                return new GetScheduledReportColumnsResponse();
            }

            Logger.Debug(x => x.Message("{0} records found", reportColumns.Count));

            var scheduledReportColumns = reportColumns
                .Select(x => x.ToDomain(m_DomainEntitiesProvider));

            return new GetScheduledReportColumnsResponse
            {
                ScheduledReportColumns = scheduledReportColumns
                                            .Select(x => x.ToDto())
                                            .ToList()
            };
        }

        /// <summary>
        /// Get the credential from the operation context
        /// </summary>
        /// <param name="context">The operation context</param>
        /// <returns>The <see cref="ICredential"/> or null</returns>
        private ICredential GetCredentialFromOperationContext(OperationContext context)
        {
            // The credential is built from the current operation context with the domain entities
            // provider; a null result is logged and passed back for the caller to reject.
            ICredential credential = context.GetCredential(m_DomainEntitiesProvider);
            if (credential == null)
            {
                Logger.Debug("No Credentials found in the request headers.");
            }
            return credential;
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public SaveScheduledReportsResponse SaveScheduledReports(SaveScheduledReportsRequest request)
        {
            Logger.Debug(x => x.Message("Received request to save scheduled reports", request.ScheduledReports));

            var credential = GetCredentialFromOperationContext(OperationContext.Current);
            if (credential == null)
            {
                throw new InvalidOperationException("Unable to proceed without user context");
            }

            // ToList materialises the domain reports once, so validation and the later ToData
            // mapping work on the same instances.
            var reportsToSave = request.ScheduledReports
                .Select(x => x.ToDomain(m_DomainEntitiesProvider))
                .ToList();

            // Validation runs before the delete, so a request that fails validation or the email
            // configuration check leaves the user's stored reports untouched.
            ValidateScheduledReports(reportsToSave);

            Logger.Debug(x => x.Message("About to delete all scheduled reports"));
            // Saving replaces rather than merges: the request carries the user's full set. For
            // example, a user with three stored reports who submits one ends up with only that
            // one.
            m_DataProvider.DeleteScheduledReports(credential.UserId);
            Logger.Debug(x => x.Message("All scheduled reports deleted"));

            // An empty request still deletes everything and resets the scheduler, so reports the
            // user removed stop being scheduled.
            if (!request.ScheduledReports.Any())
            {
                Logger.Debug(x => x.Message("Request contains no scheduled report data. Looks as though all reports have been disabled"));
                PerformScheduledReportSchedulerResetForUserAsync(credential.UserId);
                return new SaveScheduledReportsResponse();
            }

            var reportDataToSave = reportsToSave.Select(x =>x.ToData())
                .ToList();

            try
            {
                // The delete and this save both run inside the transaction scope that
                // TransactionScopeRequired = true creates, provided the data provider enlists in
                // it.
                m_DataProvider.SaveScheduledReports(reportDataToSave);

                // The reset is only queued and the response returns without waiting for it, so an
                // error inside the reset does not reach this try block.
                PerformScheduledReportSchedulerResetForUserAsync(credential.UserId);
            }
            catch (Exception e)
            {
                // The error is logged and then rethrown with throw; alone, which keeps the
                // original stack trace for the boundary error handling.
                Logger.Error(x => x.Message("An unexpected error occurred saving scheduled reports. See error logs").Exception(e));
                throw;
            }

            return new SaveScheduledReportsResponse();
        }

        /// <summary>
        /// Queues the scheduler reset on the thread pool wrapper; the lambda captures the user id
        /// and ignores the work item's state argument.
        /// </summary>
        private void PerformScheduledReportSchedulerResetForUserAsync(Guid credentialUserId)
        {
            m_ThreadPoolWrapper.QueueUserWorkItem(obj =>
                                                  {
                                                      Logger.Debug(x => x.Message("Calling Scheduled Report Scheduler to Reset reports for user ID:[{0}]",  credentialUserId));
                                                      m_ScheduledReportScheduler.ResetScheduledReports(credentialUserId);
                                                  });
        }

        private void ValidateScheduledReports(List<IScheduledReport> reportsToSave)
        {
            //Do validation against configured values for CRM Email config for real time validation. This will uncover cases where an email configuration is 
            //no longer valid and the scheduled report will fail execution
            var context = new ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel,
                ValidationType = ValidationType.Commit,
            };

            // SelectMany gathers the errors from every report, so one fault lists all problems
            // across the request, not just those of the first failing report.
            var validationErrors = reportsToSave
                .SelectMany(x => x.Validate(context))
                .ToList();

            if (validationErrors.Any())
            {
                // A typed fault lets WCF clients catch
                // FaultException<ScheduledReportValidationFault> and read each error message.
                throw new FaultException<ScheduledReportValidationFault>(new ScheduledReportValidationFault
                                                                         {
                                                                             ValidationErrors = validationErrors
                                                                                                .Select(x => x.ErrorMessage)
                                                                                                .ToList()
                                                                         }, new FaultReason("Scheduled Report is Invalid"));
            }

            // Only reports whose frequency is something other than NotSet need email delivery. If
            // every report is NotSet, no remote configuration call is made and saving goes ahead.
            var hasReportsEnabled = reportsToSave.Any(x => x.Frequency != Sequoia.Common.Domain.Enum.ReportFrequencyEnum.NotSet);

            if (hasReportsEnabled)
            {
                // This remote call goes through the lazily created client. A missing configuration
                // and a configuration without SMTP settings both produce the same typed fault.
                var crmEmailConfiguration = EmailConfigurationServiceClient.GetCrmEmailConfiguration();
                if (crmEmailConfiguration == null || crmEmailConfiguration.SmtpConfiguration == null)
                {
                    throw new FaultException<EmailConfigurationDoesNotExistFault>(new EmailConfigurationDoesNotExistFault(), "No CRM Email configuration exists. Unable to create scheduled reports");
                }
            }
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetScheduledReportsResponse GetScheduledReports(GetScheduledReportsRequest request)
        {
            Logger.Debug(x => x.Message("Received a request to fetch scheduled reports"));

            var credential = GetCredentialFromOperationContext(OperationContext.Current);
            if (credential == null)
            {
                throw new InvalidOperationException("Unable to proceed without user context");
            }

            Logger.Debug(x => x.Message("Invoking data provider to fetch schedule reports"));
            // Reports are filtered by both type and user, and the same report type is passed into
            // the domain mapping below.
            IList<IScheduledReportData> scheduledReportDataList = m_DataProvider.GetScheduledReports(request.ScheduledReportType, credential.UserId);
            if (scheduledReportDataList == null || !scheduledReportDataList.Any())
            {
                Logger.Debug(x => x.Message("No scheduled reports found"));
                return new GetScheduledReportsResponse();
            }

            var scheduledReports = scheduledReportDataList
                .Select(x => x.ToDomain(m_DomainEntitiesProvider, request.ScheduledReportType))
                .ToList();

            return new GetScheduledReportsResponse
            {
                ScheduledReports = scheduledReports
                                            .Select(x => x.ToDto())
                                            .ToList()
            };
        }


        [OperationBehavior(TransactionScopeRequired = false)]
        public GetScheduledReportHistoryResponse GetScheduledReportHistory(GetScheduledReportHistoryRequest request)
        {
            Logger.Debug(x => x.Message("Received a request to fetch scheduled reports"));

            var credential = GetCredentialFromOperationContext(OperationContext.Current);
            if (credential == null)
            {
                throw new InvalidOperationException("Unable to proceed without user context");
            }

            Logger.Debug(x => x.Message("About to invoke GetLast60DaysScheduledReportHistory for userid: [{0}]", credential.UserId));
            // The provider decides which history records fall into the returned period; this
            // method only maps what comes back.
            IList< IScheduledReportHistoryData> scheduledReportHistoryDataList = m_DataProvider.GetLast60DaysScheduledReportHistory(credential.UserId);
            if (scheduledReportHistoryDataList == null || !scheduledReportHistoryDataList.Any())
            {
                Logger.Debug(x => x.Message("No scheduled report history found"));
                return new GetScheduledReportHistoryResponse();
            }

            // History records are copied field by field into DTOs here instead of going through
            // the mapper extensions used by the other operations.
            List<ScheduledReportHistoryDto> scheduledReports = new List<ScheduledReportHistoryDto>();
            foreach (IScheduledReportHistoryData scheduledReport in scheduledReportHistoryDataList)
            {
                ScheduledReportHistoryDto dto = new ScheduledReportHistoryDto();
                dto.ScheduledReportHistoryId = scheduledReport.ScheduledReportHistoryId;
                dto.SearchCriteriaName = scheduledReport.SearchCriteriaName;
                dto.ReportType = scheduledReport.ReportType;
                dto.ReportStatus = scheduledReport.ReportStatus;
                dto.UserId = scheduledReport.UserId;
                dto.StartDateTime = scheduledReport.StartDateTime;

                // EndDateTime is nullable on the data record; when it has no value the DTO keeps
                // its own default end time.
                if (scheduledReport.EndDateTime.HasValue)
                {
                    dto.EndDateTime = scheduledReport.EndDateTime.Value;
                }
                scheduledReports.Add(dto);            
            }

            return new GetScheduledReportHistoryResponse
            {
                ScheduledReports = scheduledReports.ToList()
            };
        }


        /// <summary>
        /// Returns an open stream, and ownership passes to the caller, which must close it; the
        /// path checks below keep reads inside the configured report folder.
        /// </summary>
        public Stream DownloadScheduledReport(DownloadScheduledReportRequest request)
        {
            Logger.Debug(x => x.Message("Received request to DownloadScheduledReport to: [{0}]", request.FilePath));
            
            // The base path is normalised and always ends in a backslash, so the prefix test
            // cannot match a sibling folder. For example, a base of C:\Reports becomes
            // C:\Reports\, which C:\Reports2\a.pdf does not start with.
            var basePath = Path.GetFullPath(Settings.Default.ScheduledReportBaseFilePath).TrimEnd('\\') + "\\";
            // Backslashes are trimmed from both ends of the requested path so Combine does not
            // treat it as rooted, and GetFullPath resolves any .. segments. For example, ..\x.txt
            // under C:\Reports resolves to C:\x.txt and fails the prefix check.
            var filePath = Path.GetFullPath(PathWrapper.Combine(Settings.Default.ScheduledReportBaseFilePath, request.FilePath?.Trim('\\')));

            // The comparison ignores case because Windows paths are case-insensitive, so
            // C:\reports\a.pdf still matches a base of C:\Reports\.
            if (!filePath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            {
                Logger.Error(x => x.Message("Scheduled Report file path is outside the report location [{0}]", request.FilePath));
                throw new InvalidOperationException("Scheduled Report file path is outside the report location.");
            }

            Logger.Debug(x => x.Message("About to invoke GetFileWrapper for: [{0}]", filePath));
            // The file wrapper comes from the file system factory; a path inside the folder that
            // does not exist is rejected with an error instead of letting OpenRead fail.
            IFileWrapper file = m_FileSystemFactory.GetFileWrapper(filePath);

            if (!file.Exists)
            {
                Logger.Error(x => x.Message("Scheduled Report file is missing from the location [{0}]", request.FilePath));
                throw new InvalidOperationException("Scheduled Report file is missing from disk location specified.");
            }

            return file.OpenRead();
        }
    }
}
