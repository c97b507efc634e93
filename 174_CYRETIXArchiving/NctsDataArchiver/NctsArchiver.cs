/*
 * Archives NCTS movements one identifier at a time. For each movement it loads the movement and
 * collects the archivable hierarchies reached through its shipments and agent inventories, and it
 * stamps the movement's details onto the matching shipments. It then builds reports, inserts an
 * archive document and migrates documents for each hierarchy, and only after that deletes the
 * source documents, the movement hierarchy and the data warehouse declarations. Mongo and IO
 * failures stop the whole batch. Other failures are logged and reported for that movement only,
 * and the batch carries on. A progress counter rises once for every identifier the loop reaches.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using CYRETIX.Archiving.DataProvider.Contracts;
using CYRETIX.Archiving.DataProvider.Contracts.Model;
using CYRETIX.Archiving.MongoArchivesDataProvider;
using CYRETIX.Archiving.ServiceInterface.GenerateReports;
using CYRETIX.Archiving.ServiceModel.Types;
using CYRETIX.Common.Logging;
using IArchivingClientNotificationProcess = CYRETIX.Archiving.ClientNotification.IArchivingClientNotificationProcess;


namespace CYRETIX.Archiving.ServiceInterface.NctsDataArchiver
{
    /// <summary>
    /// Holds no per-call state apart from its dependencies. Lists built during one movement are
    /// local, so one movement's data never leaks into the next.
    /// </summary>
    public class NctsArchiver : INctsDataArchiver
    {
        #region Dependencies

        private readonly ISequoiaDataProvider m_SequoiaDataProvider;
        private readonly ISequoiaDataWarehouseDataProvider m_DataWarehouseDataProvider;
        private readonly IGenerateReports m_GenerateReports;
        private readonly IArchivesDataProvider m_ArchivesDataProvider;
        private readonly IDocumentsManager m_DocumentManagerMigrator;
        private readonly IArchivingClientNotificationProcess m_ArchivingClientNotificationProcess;

        #endregion

        public NctsArchiver( ISequoiaDataProvider sequoiaDataProvider, ISequoiaDataWarehouseDataProvider dataWarehouseDataProvider, IGenerateReports generateReports, IArchivesDataProvider archivesDataProvider, IDocumentsManager documentManagerMigrator, IArchivingClientNotificationProcess archivingClientNotificationProcess )
        {
            m_SequoiaDataProvider = sequoiaDataProvider;
            m_DataWarehouseDataProvider = dataWarehouseDataProvider;
            m_GenerateReports = generateReports;
            m_ArchivesDataProvider = archivesDataProvider;
            m_DocumentManagerMigrator = documentManagerMigrator;
            m_ArchivingClientNotificationProcess = archivingClientNotificationProcess;
        }

        #region INctsDataArchiver

        /// <summary>
        /// Walks the identifiers in order and reports each failure separately. Cancellation is
        /// checked before each movement and again after the loop, so a movement that has started
        /// always runs to completion before the cancel takes effect.
        /// </summary>
        public void ArchiveNctsMovements( IList<IArchiveIdentifier> nctsMovementIdentifiers, CancellationToken cancellationToken )
        {
            Logger.Debug( x => x.Message( "Processing request to archive {0} NCTS Movements", nctsMovementIdentifiers.Count ) );

            foreach ( var nctsMovementIdentifier in nctsMovementIdentifiers )
            {
                try
                {
                    // Breaking inside the try still runs the finally block. The counter therefore
                    // rises once for the identifier at which the cancel was seen, even though that
                    // movement was not archived.
                    if ( cancellationToken.IsCancellationRequested )
                        break;

                    ArchiveNctsMovement( nctsMovementIdentifier );
                }
                catch ( MongoDatabaseFailureException )
                {
                    throw;
                }
                catch ( IOException )
                {
                    throw;
                }
                catch ( Exception ex )
                {
                    // The REF# is the hash code of the entity id. The log entry and the client
                    // message carry the same REF#, so a reported error can be matched to its log
                    // line.
                    Logger.Error( x => x.Message( "REF#: {0} - An unexpected exception occured while archiving Ncts Movement with ID: [{1}]", nctsMovementIdentifier.EntityId.GetHashCode(), nctsMovementIdentifier.EntityId ).Exception( ex ) );
                    m_ArchivingClientNotificationProcess.AddError( string.Format( "An error occured processing an Ncts Movement. Refer to error log with REF#: {0} at {1}", nctsMovementIdentifier.EntityId.GetHashCode(), DateTime.Now ) );
                }
                finally
                {
                    // Runs on success, on a handled error and on break, so the counter tracks
                    // identifiers visited rather than identifiers archived.
                    m_ArchivingClientNotificationProcess.IncrementCurrentlyArchivedRecords();
                }
            }

            // Raises OperationCanceledException only when a cancel was requested. A batch that
            // finishes without a cancel returns normally.
            if ( cancellationToken.IsCancellationRequested )
                cancellationToken.ThrowIfCancellationRequested();
        }

        #endregion

        /// <summary>
        /// Builds every archive for one movement before deleting anything. If the lookup finds
        /// nothing, the InvalidOperationException reaches the caller's general catch and is
        /// reported there.
        /// </summary>
        private void ArchiveNctsMovement( IArchiveIdentifier nctsMovementIdentifier )
        {
            Logger.Debug( x => x.Message( "Processing NctsMovement with ID: [{0}]", nctsMovementIdentifier.EntityId ) );

            var nctsMovement = m_SequoiaDataProvider.GetArchivableNctsMovement( nctsMovementIdentifier.EntityId );
            if ( nctsMovement == null )
            {
                Logger.Error( x => x.Message( "Nothing was returned by the database for NctsMovementID: [{0}]", nctsMovementIdentifier.EntityId ) );
                throw new InvalidOperationException( string.Format( "Unable to find Ncts Movement in database with ID: [{0}]", nctsMovementIdentifier.EntityId ) );
            }

            var archives = new List<ArchiveDataPoco>();
            // Shipments are gathered before agent inventories. GetAssociatedShipmentsToArchive
            // removes ids from the movement's AssociatedShipmentIds list as it consumes them.
            archives.AddRange( GetAssociatedShipmentsToArchive( nctsMovement.AssociatedShipmentIds, nctsMovement ) );
            archives.AddRange( GetAssociatedAgentInventoriesToArchive( nctsMovement.AssociatedAgentInventoryIds, nctsMovement ) );

            // With no linked shipments or inventories, a single archive is built whose only
            // shipment carries the movement's details. This keeps the insert and delete steps
            // below uniform.
            if ( !archives.Any() )
            {
                archives.Add( new ArchiveDataPoco
                {
                    Shipments = new List<ShipmentDataPoco>
                    {
                        new ShipmentDataPoco
                        {
                            NctsMovement = new NctsMovementPoco
                            {
                                NctsMovementId = nctsMovement.NctsMovementId,
                                Lrn = nctsMovement.Lrn,
                                Mrn = nctsMovement.Mrn,
                                Consignor = nctsMovement.Consignor,
                                Consignee = nctsMovement.Consignee,
                                Documents = nctsMovement.Documents,
                                CreatedOn = nctsMovement.CreatedOn
                            }
                        }
                    }
                } );
            }

            Logger.Debug( x => x.Message( "Number of Archives to insert associated to NctsMovementID: [{0}] is [{1}]", nctsMovementIdentifier.EntityId, archives.Count ) );

            // Only JobReportNotGeneratedException is handled here. When it is thrown, the
            // remaining archives and all deletions are skipped and the method returns normally.
            // Any other exception goes up to ArchiveNctsMovements.
            try
            {
                foreach ( var archiveData in archives )
                {
                    // Every archive takes the decision date from the identifier, not from the
                    // database.
                    archiveData.DecisionDate = nctsMovementIdentifier.DecisionDate;
                    Logger.Debug( x => x.Message( "Processing archive with ConsolidationID: " + string.Format( "[{0}]", archiveData.ConsolidationId.HasValue ? archiveData.ConsolidationId.ToString() : "NULL" ) ) );

                    if ( archiveData.Shipments == null || !archiveData.Shipments.Any() )
                    {
                        Logger.Debug( x => x.Message( "Archive contains 0 Shipments or AgentInventories" ) );
                    }
                    else
                    {
                        // Only shipments with a ShipmentId are listed, so the id list can be
                        // shorter than the count.
                        Logger.Debug( x => x.Message( string.Format( "Archive contains [{0}] Shipment(s) / AgentInventories ", archiveData.Shipments.Count ) + string.Format( "with IDs: [{0}]", string.Join( ", ", archiveData.Shipments.Where( z => z.ShipmentId.HasValue ).Select( y => y.ShipmentId.Value ) ) ) ) );
                    }

                    Logger.Debug( x => x.Message( "About to process Job Reports" ) );
                    // Reports are created before the insert, so a report failure stops this
                    // archive before anything is written for it.
                    m_GenerateReports.CreateReports( archiveData );

                    Logger.Debug( x => x.Message( "About to Insert Archive Document into MongoDB" ) );
                    m_ArchivesDataProvider.InsertArchiveDocument( archiveData );

                    Logger.Debug( x => x.Message( "About to Migrate Documents from Sequoia to Archive repository" ) );
                    m_DocumentManagerMigrator.MigrateSequoiaDocuments( archiveData );
                }

                Logger.Debug( x => x.Message( "Data successfully migrated for NctsMovementID: [{0}] Will now attempt to delete Sequoia Data", nctsMovementIdentifier.EntityId ) );

                Logger.Debug( x => x.Message( "About to attempt to Delete Sequoia Documents associated to NctsMovement and its related entities" ) );
                // Source documents are deleted only after every archive has been inserted and
                // migrated. A failure partway through therefore leaves the source data in place.
                foreach ( var archive in archives )
                {
                    m_DocumentManagerMigrator.DeleteSequoiaDocuments( archive );
                }

                Logger.Debug( x => x.Message( "About to delete Ncts Movement Hierarchy" ) );
                m_SequoiaDataProvider.DeleteNctsMovementHierarchy( nctsMovementIdentifier.EntityId );

                // Collects one id per declaration across all archives, shipments and jobs,
                // skipping any null collection along the way. DeclarationId is preferred, and
                // CdsDeclarationId is used only when DeclarationId is missing. For example, a
                // declaration with both ids yields its DeclarationId, one with only a CDS id
                // yields that id, and one with neither is left out. Duplicates are kept.
                var declarations = archives.Where( archive => archive.Shipments != null ).SelectMany( archive => archive.Shipments ).Where( ship => ship.Jobs != null ).SelectMany( ship => ship.Jobs ).Where( job => job.Declarations != null ).SelectMany( job => job.Declarations ).Where( decln => decln.DeclarationId.HasValue || decln.CdsDeclarationId.HasValue ).Select( decln => decln.DeclarationId.HasValue ? decln.DeclarationId.Value : decln.CdsDeclarationId.Value ).ToList();

                Logger.Debug( x => x.Message( "Invoking Data Warehouse Data Provider to Delete Declarations" ) );
                m_DataWarehouseDataProvider.DeleteDeclarations( declarations );
            }
            catch ( JobReportNotGeneratedException )
            {
                // Logged and reported with the same REF# scheme as the caller, but no exception is
                // rethrown, so the caller counts the movement as processed.
                Logger.Error( x => x.Message( "REF#: {0} - Job report not generated for a job related to Ncts Movement ID: [{1}]", nctsMovementIdentifier.EntityId.GetHashCode(), nctsMovementIdentifier.EntityId ) );
                m_ArchivingClientNotificationProcess.AddError( string.Format( "Unable to generate a job report when processing an Ncts Movement. See error log with reference REF#: {0} at {1}", nctsMovementIdentifier.EntityId.GetHashCode(), DateTime.Now ) );
            }
        }

        /// <summary>
        /// Consumes the given id list until it is empty. Each pass takes the first remaining id and
        /// loads its whole consolidation when one is linked, or else the single shipment. It then
        /// stamps and removes every id from that result that is still pending. For example, ids A
        /// and B in consolidation C are handled by one pass that loads C, stamps both shipments and
        /// removes both ids, which yields one archive. This keeps a consolidation from being loaded
        /// twice.
        /// </summary>
        private List<ArchiveDataPoco> GetAssociatedShipmentsToArchive( IList<Guid> movementShipmentIds, INctsMovementArchiveData movement )
        {
            if ( !movementShipmentIds.Any() )
            {
                Logger.Debug( x => x.Message( "No Shipments found which are associated to Ncts Movement" ) );
                return new List<ArchiveDataPoco>();
            }

            var archives = new List<ArchiveDataPoco>();
            while ( movementShipmentIds.Any() )
            {
                var shipmentId = movementShipmentIds.First();

                var consolidationId = m_SequoiaDataProvider.GetConsolidationIdLinkedToShipment( shipmentId );

                ArchiveDataPoco archiveData;
                if ( consolidationId.HasValue )
                {
                    archiveData = m_SequoiaDataProvider.GetArchivableConsol( consolidationId.Value );

                    // A consolidation that comes back null or without shipments is treated as a
                    // hard failure for the whole movement.
                    if ( archiveData?.Shipments == null || !archiveData.Shipments.Any() )
                    {
                        Logger.Error( x => x.Message( string.Format( "REF#: {0} - Whilst processing Ncts Movement with ID: [{1}]. ", movement.NctsMovementId.GetHashCode(), movement.NctsMovementId ) +
                                                      string.Format( "Attempted to fetch associated consolidation with ID: [{0}] from the database, however the return value was null. Unable to proceed.", consolidationId.Value ) ) );

                        throw new InvalidOperationException( string.Format( "Unable to retrieve Consolidation with ID: [{0}] from the database", consolidationId.Value ) );
                    }
                }
                else
                {
                    archiveData = m_SequoiaDataProvider.GetArchivableShipment( shipmentId );

                    if ( archiveData?.Shipments == null || !archiveData.Shipments.Any() )
                    {
                        // Unlike the consolidation branch, this branch also adds a client error
                        // here. The caller's general catch then adds its own.
                        m_ArchivingClientNotificationProcess.AddError( string.Format( "An unexpected error occured when attempting to process an Ncts Movement. Refer to error log with REF#: {0} at {1}", movement.NctsMovementId.GetHashCode(), DateTime.Now ) );
                        Logger.Error( x => x.Message( string.Format( "REF#: {0} - Whilst processing Ncts Movement with ID: [{1}]. ", movement.NctsMovementId.GetHashCode(), movement.NctsMovementId ) +
                                                      string.Format( "Attempted to fetch associated shipment with ID: [{0}] from the database, however the return value was null. Unable to proceed.", shipmentId ) ) );

                        throw new InvalidOperationException( string.Format( "Unable to retrieve Shipment with ID: [{0}] from the database", shipmentId ) );
                    }
                }

                foreach ( var shipment in archiveData.Shipments )
                {
                    if ( !shipment.ShipmentId.HasValue )
                        continue;

                    // Shipments in a consolidation that do not belong to this movement are left
                    // unstamped but stay in the archive.
                    if ( !movementShipmentIds.Contains( shipment.ShipmentId.Value ) )
                        continue;

                    shipment.NctsMovement = new NctsMovementPoco
                    {
                        NctsMovementId = movement.NctsMovementId,
                        Lrn = movement.Lrn,
                        Mrn = movement.Mrn,
                        Consignee = movement.Consignee,
                        Consignor = movement.Consignor,
                        Documents = movement.Documents,
                        CreatedOn = movement.CreatedOn
                    };

                    // Removing the id here is what moves the while loop forward.
                    movementShipmentIds.Remove( shipment.ShipmentId.Value );
                }

                archives.Add( archiveData );
            }

            return archives;
        }

        /// <summary>
        /// Resolves each agent inventory through its job or, when it has no job, through its
        /// declaration. An inventory linked to neither is skipped. Several inventories under the
        /// same job share one loaded job hierarchy, and that hierarchy appears in the result only
        /// once.
        /// </summary>
        private List<ArchiveDataPoco> GetAssociatedAgentInventoriesToArchive( IList<Guid> movementAgentInventoryIds, INctsMovementArchiveData movement )
        {
            if ( !movementAgentInventoryIds.Any() )
            {
                Logger.Debug( x => x.Message( "No Agent Inventories found which are associated to Ncts Movement" ) );
                return new List<ArchiveDataPoco>();
            }

            var archives = new List<ArchiveDataPoco>();
            // Maps a job id to the hierarchy already loaded for it. Later inventories of the same
            // job stamp that same object instead of loading the job again.
            var archivedJobs = new Dictionary<Guid, ArchiveDataPoco>();
            foreach ( var agentInventoryId in movementAgentInventoryIds )
            {
                var jobId = m_SequoiaDataProvider.GetJobIdLinkedToAgentInventory( agentInventoryId );

                ArchiveDataPoco archiveData;
                var jobAlreadyArchived = false;

                if ( jobId.HasValue )
                {
                    jobAlreadyArchived = archivedJobs.TryGetValue( jobId.Value, out archiveData );
                    if ( !jobAlreadyArchived )
                    {
                        archiveData = m_SequoiaDataProvider.GetArchivableJob( jobId.Value );

                        if ( archiveData?.Shipments == null || !archiveData.Shipments.Any() )
                        {
                            Logger.Error( x => x.Message( "Expected database to return a Job Hierarchy, however the return value was null. Unable to proceed." ) );
                            throw new InvalidOperationException( string.Format( "Unable to retrieve Job with ID: [{0}] from the database", jobId.Value ) );
                        }

                        archivedJobs.Add( jobId.Value, archiveData );
                    }
                }
                else
                {
                    var declarationId = m_SequoiaDataProvider.GetDeclarationIdLinkedToAgentInventory( agentInventoryId );

                    if ( !declarationId.HasValue )
                    {
                        Logger.Debug( x => x.Message( string.Format( "AgentInventory with ID: [{0}] is not linked to a job or a declaration. Nothing can be archived.", agentInventoryId ) ) );
                        continue;
                    }

                    // If the declaration hierarchy has no shipments, a second query that takes
                    // both the inventory and declaration ids is tried before giving up.
                    archiveData = m_SequoiaDataProvider.GetArchivableDeclaration( declarationId.Value );

                    if ( archiveData?.Shipments == null || !archiveData.Shipments.Any() )
                    {
                        archiveData = m_SequoiaDataProvider.GetArchivableAgentInventoryAndRemovalDeclaration( agentInventoryId, declarationId.Value );

                        if ( archiveData?.Shipments == null || !archiveData.Shipments.Any() )
                        {
                            Logger.Error( x => x.Message( "Expected database to return a Declaration Hierarchy, however the return value was null. Unable to proceed." ) );
                            throw new InvalidOperationException( string.Format( "Unable to retrieve Declaration with ID: [{0}] from the database", declarationId.Value ) );
                        }
                    }
                }

                // Agent inventories appear as shipments whose ShipmentId equals the inventory id.
                // First throws InvalidOperationException when no such entry exists, and that
                // exception reaches the caller's general catch.
                archiveData.Shipments.First( x => x.ShipmentId == agentInventoryId ).NctsMovement = new NctsMovementPoco
                {
                    NctsMovementId = movement.NctsMovementId,
                    Lrn = movement.Lrn,
                    Mrn = movement.Mrn,
                    Consignee = movement.Consignee,
                    Consignor = movement.Consignor,
                    Documents = movement.Documents,
                    CreatedOn = movement.CreatedOn
                };

                // A reused job hierarchy was already added when it was first loaded, so adding it
                // again would archive it twice.
                if ( !jobAlreadyArchived )
                    archives.Add( archiveData );
            }

            return archives;
        }

        /// <summary>
        /// A single static logger is shared by all instances and named after the declaring type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService( MethodInfo.GetCurrentMethod().DeclaringType );
    }
}
