/*
 * Archives a batch of declarations one by one. For each one it reads the record from Sequoia, sets
 * its decision date and builds reports. It then writes the record to the archive store, migrates
 * its documents, and deletes the Sequoia data and documents. Last, it removes the related
 * declaration IDs from the data warehouse. The notification process is told of per-item errors and
 * counts each processed item.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Linq;

using CYRETIX.Archiving.ClientNotification;
using CYRETIX.Archiving.DataProvider.Contracts;
using CYRETIX.Archiving.MongoArchivesDataProvider;
using CYRETIX.Archiving.ServiceModel.Types;
using CYRETIX.Common.Logging;

namespace CYRETIX.Archiving.ServiceInterface.DeclarationDataArchiver
{
    public class DeclarationArchiver : IDeclarationDataArchiver
    {
        private readonly ISequoiaDataProvider        m_SequoiaDataProvider;
        private readonly IArchivesDataProvider       m_ArchiveDataProvider;
        private readonly IDocumentsManager           m_DocumentManagerMigrator;
        private readonly IArchivingClientNotificationProcess m_ArchivingClientNotificationProcess;
        private readonly ISequoiaDataWarehouseDataProvider m_DataWarehouseDataProvider;
        private readonly IGenerateReports m_GenerateReports;

        /// <summary>
        /// One static logger per type, keyed by the declaring class rather than by the instance.
        /// </summary>
        private static readonly ILoggingService    Logger        =
            new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        public DeclarationArchiver(ISequoiaDataProvider sequoiaDataProvider,
            IArchivesDataProvider archiveDataProvider,
            IDocumentsManager documentManagerMigrator,
            IArchivingClientNotificationProcess archivingClientNotificationProcess,
            ISequoiaDataWarehouseDataProvider dataWarehouseDataProvider,
            IGenerateReports generateReports)
        {
            m_SequoiaDataProvider        = sequoiaDataProvider;
            m_ArchiveDataProvider        = archiveDataProvider;
            m_DocumentManagerMigrator    = documentManagerMigrator;
            m_ArchivingClientNotificationProcess = archivingClientNotificationProcess;
            m_DataWarehouseDataProvider = dataWarehouseDataProvider;
            m_GenerateReports = generateReports;
        }

        /// <summary>
        /// Runs the identifiers in list order on the calling thread. Ordinary failures are logged
        /// and reported, and the loop goes on. Database and IO failures end the whole batch.
        /// </summary>
        public void ArchiveDeclarations(IList<IArchiveIdentifier> declarationIdentifiers, CancellationToken cancellationToken)
        {
            Logger.Debug(x => x.Message("Processing request to archive {0} Declarations", declarationIdentifiers.Count));

            foreach (var declarationIdentifier in declarationIdentifiers)
            {
                try
                {
                    // Cancellation is checked before each item, so an item already started always
                    // finishes. Because the break sits inside the try, the finally block still
                    // runs and counts the item where cancellation was seen.
                    if (cancellationToken.IsCancellationRequested)
                    {
                        break;
                    }

                    ArchiveDeclaration(declarationIdentifier);
                }
                catch (MongoDatabaseFailureException)
                {
                    // A database failure likely affects every later item too, so it is rethrown
                    // instead of being swallowed per item. The finally block still increments the
                    // counter first.
                    throw;
                }
                catch (IOException)
                {
                    // IO failures are rethrown for the same reason, which aborts the remaining
                    // identifiers.
                    throw;
                }
                catch (Exception ex)
                {
                    // The REF# is the hash code of EntityId. The same value goes into the log and
                    // the client message, so a reported error can be matched to its log entry.
                    Logger.Error(x => x.Message("REF#: {0} - An unexpected exception occured while archiving a declaration with ID: [{1}]", 
                                                                                                                  declarationIdentifier.EntityId.GetHashCode(), 
                                                                                                                  declarationIdentifier.EntityId).Exception(ex));

                    m_ArchivingClientNotificationProcess.AddError($"An error occured processing a declaration. Refer to error log with REF#: {declarationIdentifier.EntityId.GetHashCode()} at {DateTime.Now}");
                }
                finally
                {
                    // Runs for success, handled failure, rethrown failure and the cancellation
                    // break alike. The counter therefore tracks items attempted, not items
                    // archived.
                    m_ArchivingClientNotificationProcess.IncrementCurrentlyArchivedRecords();
                }
            }

            if (cancellationToken.IsCancellationRequested)
            {
                // Raises OperationCanceledException after the loop, so callers can tell a
                // cancelled batch from a completed one.
                cancellationToken.ThrowIfCancellationRequested();
            }

        }

        private void ArchiveDeclaration(IArchiveIdentifier declarationIdentifier)
        {
            Logger.Debug(x => x.Message("Archiving Declaration with ID [{0}]", declarationIdentifier.EntityId));

            var declarationRecord = m_SequoiaDataProvider.GetArchivableDeclaration(declarationIdentifier.EntityId);

            // A missing record throws here. ArchiveDeclarations catches it as a general exception,
            // reports it and moves on to the next identifier.
            if (declarationRecord == null)
            {
                Logger.Error(x => x.Message("Nothing was returned by the database for DeclarationID: [{0}]", 
                                    declarationIdentifier.EntityId));
                throw new InvalidOperationException(
                    string.Format("Unable to find a declaration in database with ID: [{0}]", declarationIdentifier.EntityId));
            }

            // The decision date comes from the identifier, not the database, and is set before
            // report generation.
            declarationRecord.DecisionDate = declarationIdentifier.DecisionDate;

            // CreateReports returns a record that replaces the local one. All later steps use the
            // returned instance.
            Logger.Debug("Generating reports");
            // Generate reports
            declarationRecord = m_GenerateReports.CreateReports(declarationRecord);

            Logger.Debug(x => x.Message("Saving archive data for Declaration ID [{0}]", declarationIdentifier.EntityId));
            // The archive copy is written before anything is deleted. If this step or the
            // migration throws, the Sequoia data and documents are left in place.
            m_ArchiveDataProvider.InsertArchiveDocument(declarationRecord);

            Logger.Debug(x => x.Message("Migrating Documents associated with Declaration ID [{0}]", declarationIdentifier.EntityId));
            m_DocumentManagerMigrator.MigrateSequoiaDocuments(declarationRecord);

            Logger.Debug(x => x.Message("Deleting archived data from Sequoia for Declaration ID [{0}]", declarationIdentifier.EntityId));
            // Source documents are deleted only after the hierarchy delete. A throw here keeps
            // both the documents and the warehouse rows.
            m_SequoiaDataProvider.DeleteDeclarationHierarchy(declarationIdentifier.EntityId);

            Logger.Debug(x => x.Message("Deleting the migrated Documents associated with Declaration ID [{0}]", declarationIdentifier.EntityId));
            m_DocumentManagerMigrator.DeleteSequoiaDocuments(declarationRecord);

            // Flattens shipments to jobs to declarations, skipping null job lists, null
            // declaration lists and null IDs. For example, a job holding declarations with IDs 5
            // and null yields [5].
            var declarations = declarationRecord.Shipments
                                             .Where(ship => ship.Jobs != null)
                                             .SelectMany(ship => ship.Jobs)
                                             .Where(job => job.Declarations != null)
                                             .SelectMany(job => job.Declarations)
                                             .Where(decln => decln.DeclarationId.HasValue)
                                             .Select(decln => decln.DeclarationId.Value)
                                             .ToList();

            Logger.Debug(x => x.Message("Invoking Data Warehouse Data Provider to Delete Declarations"));

            // Runs last, so a failure in any earlier step leaves the warehouse rows untouched.
            m_DataWarehouseDataProvider.DeleteDeclarations(declarations);
        }

    }
}
