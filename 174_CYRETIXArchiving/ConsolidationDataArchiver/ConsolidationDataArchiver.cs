/*
 * Moves consolidations from Sequoia into the archive, one identifier at a time.
 * ArchiveConsolidations checks the cancellation token before each item and counts every item in
 * the client progress. ArchiveConsolidation fetches the consolidation, builds job reports, saves
 * the archive document and copies documents. It then deletes the source hierarchy, the source
 * documents and the related data warehouse declarations. Database and I/O failures end the whole
 * batch, while other failures are logged and reported per item so the list continues.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using CYRETIX.Archiving.ClientNotification;
using CYRETIX.Archiving.DataProvider.Contracts;
using CYRETIX.Archiving.ServiceInterface.GenerateReports;
using CYRETIX.Archiving.ServiceModel.Types;
using CYRETIX.Common.Logging;
using CYRETIX.Archiving.MongoArchivesDataProvider;
using System.IO;

namespace CYRETIX.Archiving.ServiceInterface.ConsolidationDataArchiver
{
    public class ConsolidationDataArchiver : IConsolidationDataArchiver
    {
        /// <summary>
        /// Shared by all instances and keyed on this class's type, found by reflection from the
        /// static initializer.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        private readonly ISequoiaDataProvider m_SequoiaDataProvider;
        private readonly IArchivesDataProvider m_ArchivesDataProvider;
        private readonly IDocumentsManager m_DocumentsManager;
        private readonly IGenerateReports m_GenerateReports;
        private readonly IArchivingClientNotificationProcess m_ArchivingClientNotificationProcess;
        private readonly ISequoiaDataWarehouseDataProvider m_DataWarehouseDataProvider;

        public ConsolidationDataArchiver(ISequoiaDataProvider sequoiaDataProvider, IArchivesDataProvider archivesDataProvider, IDocumentsManager documentsManager, IGenerateReports generateReports, IArchivingClientNotificationProcess archivingClientNotificationProcess, ISequoiaDataWarehouseDataProvider dataWarehouseDataProvider)
        {
            m_SequoiaDataProvider = sequoiaDataProvider;
            m_ArchivesDataProvider = archivesDataProvider;
            m_DocumentsManager = documentsManager;
            m_GenerateReports = generateReports;
            m_ArchivingClientNotificationProcess = archivingClientNotificationProcess;
            m_DataWarehouseDataProvider = dataWarehouseDataProvider;
        }

        public void ArchiveConsolidations(IList<IArchiveIdentifier> consolidationIdentifiers, CancellationToken cancellationToken)
        {
            Logger.Debug(string.Format("Processing request to archive {0} Consolidations", consolidationIdentifiers.Count));
            // Archive Consolidations
            foreach (var consolidationIdentifier in consolidationIdentifiers)
            {
                try
                {
                    // Checked before each item, so an item already in progress always finishes;
                    // the break still passes through the finally below.
                    if (cancellationToken.IsCancellationRequested)
                    {
                        break;
                    }
                    ArchiveConsolidation(consolidationIdentifier);
                }
                catch (MongoDatabaseFailureException)
                {
                    // Mongo and I/O failures escape the loop and end the batch, leaving the later
                    // identifiers unprocessed.
                    throw;
                }
                catch (IOException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    // Any other failure, including the InvalidOperationException for a missing
                    // consolidation, is logged and added to the client errors. The entity ID's
                    // hash code is the REF# linking the notification to this log entry.
                    Logger.Error(x => x.Message(string.Format("REF#: {0} - An unexpected exception occured while archiving Consolidation with ID: [{1}]", consolidationIdentifier.EntityId.GetHashCode(), consolidationIdentifier.EntityId)).Exception(ex));
                    m_ArchivingClientNotificationProcess.AddError(string.Format("An error occured processing a Consolidation. Refer to error log with REF#: {0} at {1}", consolidationIdentifier.EntityId.GetHashCode(), DateTime.Now));
                }
                finally
                {
                    // Counts the item whether it was archived, failed with a logged error, rethrew
                    // or hit the cancellation break.
                    m_ArchivingClientNotificationProcess.IncrementCurrentlyArchivedRecords();
                }
            }

            // Once the loop has exited, a cancelled run becomes an OperationCanceledException, so
            // the caller sees it as cancelled and not completed.
            if (cancellationToken.IsCancellationRequested)
                cancellationToken.ThrowIfCancellationRequested();
        }

        private void ArchiveConsolidation(IArchiveIdentifier consolidationIdentifier)
        {
            Logger.Debug(string.Format("About to archive consolidation with consolidation ID [{0}]", consolidationIdentifier.EntityId));
            var archiveData = m_SequoiaDataProvider.GetArchivableConsol(consolidationIdentifier.EntityId);

            if (archiveData == null)
            {
                Logger.Error(x => x.Message(string.Format("Nothing was returned by the database for ConsolidationID: [{0}]", consolidationIdentifier.EntityId)));
                throw new InvalidOperationException(string.Format("Unable to find Consolidation in database with ID: [{0}]", consolidationIdentifier.EntityId));
            }

            // The decision date comes from the identifier rather than the fetched record, and is
            // set before report generation and the archive insert.
            archiveData.DecisionDate = consolidationIdentifier.DecisionDate;

            try
            {
                Logger.Debug(x => x.Message(string.Format("Generating Job Reports for all Jobs associated to Consolidation ID [{0}]", consolidationIdentifier.EntityId)));
                // The returned object replaces archiveData and is what every later step saves,
                // migrates or deletes.
                archiveData = m_GenerateReports.CreateReports(archiveData);

                Logger.Debug(x => x.Message(string.Format("Saving archive data for Consolidation ID [{0}]", consolidationIdentifier.EntityId)));
                // The archive copy and the document migration finish before any Sequoia deletion.
                // An exception skips every later step, so source data is removed only after it has
                // been copied.
                m_ArchivesDataProvider.InsertArchiveDocument(archiveData);

                Logger.Debug(x => x.Message(string.Format("Migrating Documents associated with Consolidation ID [{0}]", consolidationIdentifier.EntityId)));
                m_DocumentsManager.MigrateSequoiaDocuments(archiveData);

                Logger.Debug(x => x.Message(string.Format("Deleting archived data from Sequoia for Consolidation ID [{0}]", consolidationIdentifier.EntityId)));
                m_SequoiaDataProvider.DeleteConsolidationHierarchy(consolidationIdentifier.EntityId);

                Logger.Debug(x => x.Message(string.Format("Deleting the migrated Documents associated with Consolidation ID [{0}]", consolidationIdentifier.EntityId)));
                m_DocumentsManager.DeleteSequoiaDocuments(archiveData);

                // Without shipments there are no declarations to remove from the data warehouse,
                // so that call is skipped.
                if (archiveData.Shipments == null)
                    return;

                // Skips null job or declaration lists and declarations with neither ID, and
                // DeclarationId wins. A declaration with IDs A and B yields A; one with only
                // CdsDeclarationId B yields B.
                IList<Guid> declarationIdentifiers = archiveData.Shipments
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
                    }).ToList();

                Logger.Debug(x => x.Message("Invoking Data Warehouse Data Provider to Delete Declarations"));
                m_DataWarehouseDataProvider.DeleteDeclarations(declarationIdentifiers);
            }
            catch (JobReportNotGeneratedException)
            {
                // Handled here, so the method returns normally and the outer loop reports no
                // second error; the steps after the throwing call are skipped.
                Logger.Error(x => x.Message(string.Format("REF#: {0} - Job report not generated for ConsolidationID: [{1}]", consolidationIdentifier.EntityId.GetHashCode(), consolidationIdentifier.EntityId)));
                m_ArchivingClientNotificationProcess.AddError(string.Format("REF#: {0} - Unable to generate a job report for a job related to a consolidation. See error log.", consolidationIdentifier.EntityId.GetHashCode()));
            }
        }
    }
}
