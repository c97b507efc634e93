/*
 * Archives a batch of jobs one at a time. For each identifier it loads the job from the live
 * provider, stamps the decision date, builds reports, saves the archive record and moves its
 * documents, then deletes the live job, its documents and its warehouse declarations. ArchiveJobs
 * drives the loop and reports errors and progress to the client notification process, while
 * ArchiveJob runs the per-job steps in a fixed order. Mongo database failures and IO exceptions
 * end the whole batch, but other failures are logged and the loop goes on to the next job.
 */
using CYRETIX.Archiving.DataProvider.Contracts;
using CYRETIX.Archiving.ServiceInterface.GenerateReports;
using CYRETIX.Common.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace CYRETIX.Archiving.ServiceInterface.JobDataArchiver
{
    public class JobArchiver : IJobDataArchiver
    {
        /// <summary>
        /// The logger is keyed by the declaring type, found through reflection on the static
        /// initializer.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        private readonly ISequoiaDataProvider m_SequoiaDataProvider;
        private readonly IArchivesDataProvider m_ArchivesDataProvider;
        private readonly IDocumentsManager m_DocumentsManager;
        private readonly IGenerateReports m_GenerateReports;
        private readonly ClientNotification.IArchivingClientNotificationProcess m_ArchivingClientNotificationProcess;
        private readonly ISequoiaDataWarehouseDataProvider m_DataWarehouseDataProvider;

        public JobArchiver(ISequoiaDataProvider sequoiaDataProvider, IArchivesDataProvider archivesDataProvider, IDocumentsManager documentsManager, IGenerateReports generateReports, ClientNotification.IArchivingClientNotificationProcess archivingClientNotificationProcess, ISequoiaDataWarehouseDataProvider dataWarehouseDataProvider)
        {
            m_SequoiaDataProvider = sequoiaDataProvider;
            m_ArchivesDataProvider = archivesDataProvider;
            m_DocumentsManager = documentsManager;
            m_GenerateReports = generateReports;
            m_ArchivingClientNotificationProcess = archivingClientNotificationProcess;
            m_DataWarehouseDataProvider = dataWarehouseDataProvider;
        }

        public void ArchiveJobs(IList<IArchiveIdentifier> jobIdentifiers, CancellationToken cancellationToken)
        {
            Logger.Debug(x => x.Message("Processing request to archive {0} Jobs", jobIdentifiers.Count));
            foreach (var jobIdentifier in jobIdentifiers)
            {
                try
                {
                    // Cancellation is checked only between jobs, so a job that has started runs
                    // all its steps. Jobs left after the break are not counted as archived.
                    if (cancellationToken.IsCancellationRequested)
                    {
                        break;
                    }

                    ArchiveJob(jobIdentifier);
                }
                catch (CYRETIX.Archiving.MongoArchivesDataProvider.MongoDatabaseFailureException)
                {
                    // Rethrowing stops the batch. The finally block still counts the current job
                    // before the exception leaves the method.
                    throw;
                }
                catch (System.IO.IOException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    // The reference number is the hash code of EntityId, so this log entry and the
                    // client message below carry the same REF#.
                    Logger.Error(x => x.Message("REF#: {0} - An unexpected exception occured while archiving Job Header with ID: [{1}]", jobIdentifier.EntityId.GetHashCode(), jobIdentifier.EntityId).Exception(ex));
                    m_ArchivingClientNotificationProcess.AddError($"An error occured processing a job. Refer to error log with REF#: {jobIdentifier.EntityId.GetHashCode()} at {DateTime.Now}");
                }
                finally
                {
                    // This runs on success, on a handled error and on a rethrown one, so the
                    // progress count covers every job that was attempted.
                    m_ArchivingClientNotificationProcess.IncrementCurrentlyArchivedRecords();
                }
            }

            if (cancellationToken.IsCancellationRequested)
            {
                // After a cancelled loop this throws OperationCanceledException, so the caller
                // can't mistake a partial batch for a finished one.
                cancellationToken.ThrowIfCancellationRequested();
            }
        }

        private void ArchiveJob(IArchiveIdentifier jobIdentifier)
        {
            Logger.Debug(x => x.Message($"About to archive job with jo ID [{jobIdentifier.EntityId}]"));

            var archiveData = m_SequoiaDataProvider.GetArchivableJob(jobIdentifier.EntityId);

            if (archiveData is null)
            {
                Logger.Error(x => x.Message("Nothing was returned by the database for JobHEaderID: [{0}]", jobIdentifier.EntityId));
                // This is caught by the general handler in ArchiveJobs, so a missing job is logged
                // and counted and the batch continues.
                throw new InvalidOperationException(string.Format("Unable to find job in database with ID: [{0}]", jobIdentifier.EntityId));
            }

            // The decision date comes from the identifier and is set before reports are built or
            // the archive record is saved.
            archiveData.DecisionDate = jobIdentifier.DecisionDate;

            try
            {                
                {
                    Logger.Debug(x => x.Message($"Generating job report with job ID [{jobIdentifier.EntityId}] "));
                    
                    // Every later step uses the archive data returned here, not the loaded
                    // instance.
                    archiveData = m_GenerateReports.CreateReports(archiveData);
                }

                Logger.Debug(x => x.Message("Saving archive data for job ID [{0}]", jobIdentifier.EntityId));

                // The archive record is saved and the documents migrated before anything is
                // deleted, so live data is removed only after it has been copied.
                m_ArchivesDataProvider.InsertArchiveDocument(archiveData);

                Logger.Debug(x => x.Message("Migrating Sequoia documents to archive repository with job ID [{0}]", jobIdentifier.EntityId));

                m_DocumentsManager.MigrateSequoiaDocuments(archiveData);

                {
                    Logger.Debug(x => x.Message($"Deleting job with job ID [{jobIdentifier}]"));

                    m_SequoiaDataProvider.DeleteJobHierarchy(jobIdentifier.EntityId);
                }

                {
                    Logger.Debug(x => x.Message($"Deleting Sequoia documents relating to job ID [{jobIdentifier.EntityId}] from current document store"));

                    m_DocumentsManager.DeleteSequoiaDocuments(archiveData);
                }

                // Each declaration gives one id, DeclarationId if it has one, otherwise
                // CdsDeclarationId. For example, a declaration with both ids gives its
                // DeclarationId, and one with neither id is dropped.
                IList<Guid> declarationIdList = archiveData.Shipments
                    .Where(ship => ship.Jobs != null)
                    .SelectMany(ship => ship.Jobs)
                    .Where(job => job.Declarations != null)
                    .SelectMany(job => job.Declarations)
                    .Where(decln => decln.DeclarationId.HasValue || decln.CdsDeclarationId.HasValue)
                    .Select(decln => 
                    {
                        if (decln.DeclarationId.HasValue) 
                            return decln.DeclarationId.Value;

                        return decln.CdsDeclarationId.Value;
                     })
                    .ToList();

                {
                    Logger.Debug(x => x.Message("Invoking Data Warehouse Data Provider to Delete Declarations"));

                    m_DataWarehouseDataProvider.DeleteDeclarations(declarationIdList);
                }
            }
            catch (JobReportNotGeneratedException)
            {
                // Whichever step throws this, the steps after it are skipped. The exception is not
                // rethrown, so ArchiveJobs counts the job without logging its own error.
                Logger.Error(x => x.Message("REF#: {0} - Job report not generated for JobHeaderID: [{1}]", jobIdentifier.EntityId.GetHashCode(), jobIdentifier.EntityId));
                m_ArchivingClientNotificationProcess.AddError($"Unable to generate a job report when processing a job. See error log with reference REF#: {jobIdentifier.EntityId.GetHashCode()} at {DateTime.Now}");
            }
        }
    }
}
