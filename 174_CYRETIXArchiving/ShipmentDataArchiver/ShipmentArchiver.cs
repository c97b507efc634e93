/*
 * Archives shipments one at a time. For each identifier it loads the shipment, stamps its decision
 * date and generates job reports. It then writes the archive document, migrates documents, and
 * deletes the source hierarchy, the migrated documents and the matching data-warehouse
 * declarations. ArchiveShipments drives the loop, checks for cancellation before each item, and
 * reports progress and errors through the client notification process. Mongo database and IO
 * failures abort the whole batch, while other exceptions are logged with a reference number and
 * the loop continues.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using CYRETIX.Archiving.ClientNotification;
using CYRETIX.Archiving.DataProvider.Contracts;
using CYRETIX.Archiving.MongoArchivesDataProvider;
using CYRETIX.Archiving.ServiceInterface.GenerateReports;
using CYRETIX.Archiving.ServiceModel.Types;
using CYRETIX.Common.Logging;

namespace CYRETIX.Archiving.ServiceInterface.ShipmentDataArchiver
{
    public class ShipmentArchiver : IShipmentDataArchiver
    {
        // Construct a logging instance for this class
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        private readonly ISequoiaDataProvider            m_SequoiaDataProvider;
        private readonly IArchivesDataProvider            m_ArchiveDataProvider;
        /// <summary>
        /// The same manager both migrates documents and later deletes the migrated source documents
        /// for a shipment.
        /// </summary>
        private readonly IDocumentsManager                m_DocumentManagerMigrator;
        private readonly IGenerateReports                 m_ReportGenerator;
        private readonly IArchivingClientNotificationProcess m_ArchivingClientNotificationProcess;
        private readonly ISequoiaDataWarehouseDataProvider m_DataWarehouseDataProvider;

        public ShipmentArchiver(ISequoiaDataProvider sequoiaDataProvider,
                                   IArchivesDataProvider archiveDataProvider,
                                   IDocumentsManager documentManagerMigrator,
                                   IGenerateReports reportGenerator,
                                   IArchivingClientNotificationProcess archivingClientNotificationProcess,
                                   ISequoiaDataWarehouseDataProvider dataWarehouseDataProvider )
        {
            m_SequoiaDataProvider             = sequoiaDataProvider;
            m_ArchiveDataProvider             = archiveDataProvider;
            m_DocumentManagerMigrator         = documentManagerMigrator;
            m_ReportGenerator                 = reportGenerator;
            m_ArchivingClientNotificationProcess = archivingClientNotificationProcess;
            m_DataWarehouseDataProvider       = dataWarehouseDataProvider;
        }

        public void ArchiveShipments( IList<IArchiveIdentifier> shipmentIdentifiers, CancellationToken cancellationToken)
        {
            Logger.Debug( x => x.Message( "Process request to archive {0} Shipments", shipmentIdentifiers.Count));
            foreach (var shipmentIdentifier in shipmentIdentifiers)
            {
                try
                {
                    // Because this check sits inside the try, breaking still runs the finally
                    // block, so the counter also advances once for the item at which cancellation
                    // was seen.
                    if (cancellationToken.IsCancellationRequested) break;
                    ArchiveShipment(shipmentIdentifier);
                }
                catch (MongoDatabaseFailureException)
                {
                    // Log handled in called class.
                    throw; // Abort archiving operation, bubble up
                }
                catch (IOException)
                {
                    // Log handled in called class.
                    throw; // Abort archiving operation, bubble up
                }
                catch (Exception ex)
                {
                    // The REF# is the hash code of the entity id, and the same value goes into the
                    // client message below, so a user-facing error can be matched to this log
                    // entry.
                    Logger.Error(x => x.Message("REF#: {0} - An unexpected exception occured while archiving Shipment with ID: [{1}]",
                                                shipmentIdentifier.EntityId.GetHashCode(), shipmentIdentifier.EntityId).Exception(ex));

                    m_ArchivingClientNotificationProcess.AddError(
                        $"An error occured processing a shipment. Refer to error log with REF#: {shipmentIdentifier.EntityId.GetHashCode()} at {DateTime.Now}");
                }
                finally
                {
                    // Runs for successes, for handled errors and also just before a Mongo or IO
                    // exception is rethrown, so every attempted item is counted.
                    m_ArchivingClientNotificationProcess.IncrementCurrentlyArchivedRecords();
                }
            }
            
            // Throws OperationCanceledException even if every item was already processed, as long
            // as the token was cancelled by the time the loop ends.
            if (cancellationToken.IsCancellationRequested) cancellationToken.ThrowIfCancellationRequested();
        }

        private void ArchiveShipment(IArchiveIdentifier shipmentIdentifier)
        {
            Logger.Debug(x => x.Message("Archiving Shipment with ID [{0}]", shipmentIdentifier));

            var shipment = m_SequoiaDataProvider.GetArchivableShipment(shipmentIdentifier.EntityId);

            // The InvalidOperationException is not caught in this method; the general catch in
            // ArchiveShipments logs and reports it, and the batch continues with the next
            // identifier.
            if (shipment == null)
            {
                Logger.Error(x => x.Message("Nothing was returned by the database for ShipmentID: [{0}]", shipmentIdentifier.EntityId));
                throw new InvalidOperationException($"Unable to find Shipment in database with ID: [{shipmentIdentifier.EntityId}]");
            }

            // The decision date comes from the identifier and is set before reports are generated
            // and the archive is saved, so both carry it.
            shipment.DecisionDate = shipmentIdentifier.DecisionDate;

            try
            {

                Logger.Debug(x => x.Message("Generating Job Reports for all Jobs associated to Shipment ID [{0}]", shipmentIdentifier.EntityId));
                // Later steps use the shipment instance returned here rather than the one that was
                // loaded.
                shipment = m_ReportGenerator.CreateReports(shipment);

                Logger.Debug(x => x.Message("Saving archive data for Shipment ID [{0}]", shipmentIdentifier.EntityId));
                m_ArchiveDataProvider.InsertArchiveDocument(shipment);

                Logger.Debug(x => x.Message("Migrating Documents associated with Shipment ID [{0}]", shipmentIdentifier.EntityId));
                m_DocumentManagerMigrator.MigrateSequoiaDocuments(shipment);

                Logger.Debug(x => x.Message("Deleting archived data from Sequoia for Shipment ID [{0}]", shipmentIdentifier.EntityId));
                // Source data is deleted only after the archive insert and the document migration
                // have returned; if either throws, these deletes are skipped.
                m_SequoiaDataProvider.DeleteShipmentHierarchy(shipmentIdentifier.EntityId);

                Logger.Debug(x => x.Message("Deleting the migrated Documents associated with Shipment ID [{0}]", shipmentIdentifier.EntityId));
                m_DocumentManagerMigrator.DeleteSequoiaDocuments(shipment);

                // Build list of declaration ids

                IList<Guid> declnIds = shipment.Shipments
                                               .Where( ship => ship.Jobs     != null)
                                               .SelectMany( ship => ship.Jobs)
                                               .Where( job => job.Declarations != null)
                                               .SelectMany( job => job.Declarations)
                                               .Where( decln => (decln.DeclarationId.HasValue) || (decln.CdsDeclarationId.HasValue))
                                               .Select( decln =>
                                                {
                                                    // When a declaration has both ids, only
                                                    // DeclarationId is used: one with DeclarationId A
                                                    // and CdsDeclarationId B contributes A. Declarations
                                                    // with neither id, and jobs or shipments with null
                                                    // collections, are skipped by the filters above.
                                                    if (decln.DeclarationId.HasValue) return decln.DeclarationId.Value;
                                                    else                              return decln.CdsDeclarationId.Value;
                                                }).ToList();
                Logger.Debug(x => x.Message("Invoking Data Warehouse Data Provider to Delete Declarations"));
                // Called even when the list is empty, for example when no job has declarations.
                m_DataWarehouseDataProvider.DeleteDeclarations(declnIds);
            }
            catch (JobReportNotGeneratedException)
            {
                // Whichever step in the try block throws this, the remaining steps are skipped and
                // the method returns normally. ArchiveShipments therefore counts the item and
                // moves on without reaching its own catch blocks.
                Logger.Error(x => x.Message("REF#: {0} - Job report not generated for a job related to Shipment ID: [{1}]", 
                                            shipmentIdentifier.EntityId.GetHashCode(), shipmentIdentifier.EntityId));
                m_ArchivingClientNotificationProcess.AddError(
                    $"Unable to generate a job report when processing an Shipment. See error log with reference REF#: {shipmentIdentifier.EntityId.GetHashCode()} at {DateTime.Now}");
            }
        }
    }
}
