/*
 * Looks up what is linked to a job header, shipment, consolidation or inventory record:
 * declaration ids, CDS declaration ids, movement reference numbers from completed offline export
 * tasks, and the linked job costing header id. Each method gets its own database from
 * m_DatabaseProvider, builds a parameterised query with Sql.Builder, maps the rows and disposes
 * the database before returning. Failures are handled differently: the first method logs and
 * returns an empty list, the MRN lookup logs and rethrows, and the rest let exceptions pass
 * straight to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco
{
    public partial class DataProvider : IEntityLinkingDataProvider
    {
        public IList<Guid> GetDeclarationsLinkedToJob(Guid jobIdentifier)
        {
            try
            {
                using (var connection = m_DatabaseProvider.GetDatabase())
                {
                    // The logging lambdas only build their message if debug logging is enabled, so
                    // the job id costs nothing when that level is off.
                    m_Logger.Debug(x => x.Message("About to query database to get declarations for job id [{0}]", jobIdentifier));

                    // WITH (NOLOCK) reads without taking shared locks, so rows from uncommitted
                    // transactions may appear; soft-deleted links are excluded by IsDeleted = 0,
                    // and @0 binds jobIdentifier as a parameter rather than concatenated text.
                    var sql = Sql.Builder
                         .Select("*")
                         .From("[System].[JobDeclaration] WITH (NOLOCK)")
                         .Where("[JobHeaderID] = @0 AND [IsDeleted] = 0", jobIdentifier);

                    var declarations = connection.Fetch<JobDeclarationPoco>(sql);

                    if (declarations != null && declarations.Any())
                    {
                        m_Logger.Debug(x => x.Message("The following declaration(s) were found for job id [{0}]", jobIdentifier));
                        // One Guid is returned per matching row, so two link rows with the same
                        // DeclarationId yield that id twice.
                        return declarations.Select(x => x.DeclarationId).ToList();
                    }

                    m_Logger.Debug(x => x.Message("No declaration(s) found for job id [{0}]", jobIdentifier));
                    return new List<Guid>();
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a connection failure, is logged and turned into an empty
                // list, so callers cannot tell an error apart from a job that has no declarations.
                m_Logger.Error(x => x.Message("An unexpected error occured whilst trying to fetch declarations linked to job").Exception(ex));
                return new List<Guid>();
            }
        }

        /// <summary>
        /// This method has no try/catch, so database errors reach the caller unlogged; an empty
        /// list means no links were found.
        /// </summary>
        public List<Guid> GetCdsDeclarationsLinkedToJob(Guid jobIdentifier)
        {
            m_Logger.Debug(x => x.Message("About to query database to get CDS declarations for job id [{0}]", jobIdentifier));

            // JobHeaderID and IsDeleted are unqualified, so SQL Server resolves each to whichever
            // joined table has that column, and the query fails as ambiguous if both tables have
            // it.
            var sql = Sql.Builder
                .Select("[CdsDeclarationID]")
                .From("[Job].[JobTaskStatusCdsDeclaration] [JTSCD] WITH (NOLOCK)")
                .InnerJoin("[Job].[JobTaskStatus] [JTS]")
                .On("[JTS].[JobTaskStatusID] = [JTSCD].[JobTaskStatusID]")
                .Where("[JobHeaderID] = @0 AND [IsDeleted] = 0", jobIdentifier);


            // Both usings dispose in reverse order, so the Enlist scope ends before the database
            // it came from is disposed.
            using (var connection = m_DatabaseProvider.GetDatabase())
            using (connection.Enlist())
            {
                // Fetch<Guid> maps the single selected column straight to a Guid per row.
                return connection.Fetch<Guid>(sql);
            }
        }

        public IList<string> GetCdsOfflineExportAssociatedMovementReferenceNumbersLinkedToJob(Guid jobHeaderId)
        {
            m_Logger.Debug(x => x.Message("Looking for MRN's associated with Job Header ID {0}", jobHeaderId));

            try
            {
                using (var connection = m_DatabaseProvider.GetDatabase())
                using (connection.Enlist())
                {
                    // The chain keeps a CDS declaration only when its
                    // AssociatedOfflineExportDeclarationID matches an offline export attached to a
                    // completed task status, that task is one of the three export customs action
                    // tasks, and the owning job header is not deleted; @1 passes false, which
                    // binds as bit 0.
                    var sql = Sql.Builder
                         .Select("[Cds].[CdsDeclaration].MovementReferenceNumber")
                         .From("[Cds].[CdsDeclaration]")
                         .InnerJoin("[Job].[JobTaskStatusCdsOfflineExport]")
                         .On("[Cds].[CdsDeclaration].[AssociatedOfflineExportDeclarationID] =  [Job].[JobTaskStatusCdsOfflineExport].[CdsOfflineExportDeclarationID]")
                         .InnerJoin("[Job].[JobTaskStatus]")
                         .On("[Job].[JobTaskStatusCdsOfflineExport].JobTaskStatusID = [Job].[JobTaskStatus].JobTaskStatusID AND [Job].[JobTaskStatus].IsCompleted = 1")
                         .InnerJoin("[Job].[JobHeader]")
                         .On("[Job].[JobTaskStatus].JobHeaderID = [Job].JobHeader.JobHeaderID")
                         .Where("[Job].[JobHeader].[JobHeaderID] = @0 AND [Job].[JobHeader].IsDeleted = @1 AND [Job].[JobTaskStatus].[JobTaskID] IN (@2,@3,@4)", jobHeaderId, false, ExportAirCustomsActionTaskId, ExportOceanCustomsActionTaskId, ExportRoadCustomsActionTaskId);

                     var movementRefenceNumbers = connection.Fetch<string>(sql);

                    if (movementRefenceNumbers != null && movementRefenceNumbers.Any())
                    {
                        // The fetched list itself is returned; an empty result falls through to a
                        // fresh list so the debug message is logged.
                        return movementRefenceNumbers;
                    }

                    m_Logger.Debug(x => x.Message("No MRN's found matching job header ID: [{0}]", jobHeaderId));
                    return new List<string>();
                }

            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Unexpected error occurred when attempting to get MRNs for job header ID:[{0}]", jobHeaderId).Exception(ex));
                // A bare throw rethrows with the original stack trace, so, unlike
                // GetDeclarationsLinkedToJob, callers see the failure after it is logged.
                throw;
            }
        }

        /// <summary>
        /// Gets the Job Costing Header that is currently associated with a given Job Header.
        /// </summary>
        /// <param name="jobHeaderId">The Id of the Job header</param>
        /// <returns>Returns null if no linked Job Costing record is found</returns>
        public Guid? GetJobCostingHeaderAssociatedToJobHeader(Guid jobHeaderId)
        {
            m_Logger.Debug(x => x.Message("Looking for Job Costing Header record associated with Job Header ID {0}", jobHeaderId));

            // This stays null unless a link row is found, which is how the documented null return
            // for an unlinked job is produced.
            Guid? jobCostingHeaderId = null;

            using (var connection = m_DatabaseProvider.GetDatabase())
            using (connection.Enlist())
            {
                // Selecting * across the join returns columns from both tables, and PetaPoco fills
                // only the poco properties whose names match.
                var sql = Sql.Builder
                     .Select("*")
                     .From("[Job].[JobTaskStatusJobCosting]")
                     .InnerJoin("[Job].[JobTaskStatus]")
                     .On("[Job].[JobTaskStatusJobCosting].JobTaskStatusID = [Job].[JobTaskStatus].JobTaskStatusID")
                     .Where("[Job].[JobTaskStatus].[JobHeaderID] = @0 AND [Job].[JobTaskStatus].IsDeleted = @1", jobHeaderId, false);

                // SingleOrDefault returns null for no row but throws if more than one non-deleted
                // task status of the job has a costing link, so the method relies on at most one
                // such link per job.
                var jobCostingHeader = connection.SingleOrDefault<JobTaskStatusJobCostingPoco>(sql);

                if (jobCostingHeader != null)
                {
                    jobCostingHeaderId = jobCostingHeader.JobCostingHeaderId;
                }
            }

            return jobCostingHeaderId;
        }

        /// <summary>
        /// Gets the Job Costing Header that is currently associated with a given Shipment.
        /// </summary>
        /// <param name="shipmentId">The Shipment Identifier of the Shipment header</param>
        /// <returns>Returns null if no linked Job Costing record is found</returns>
        public Guid? GetJobCostingHeaderAssociatedToShipment(Guid shipmentId)
        {
            m_Logger.Debug(x => x.Message("Looking for Job Costing Header record associated with Shipment ID {0}", shipmentId));

            Guid? jobCostingHeaderId = null;

            using (var connection = m_DatabaseProvider.GetDatabase())
            using (connection.Enlist())
            {
                // The join filters on Shipment.IsDeleted, so a link to a soft-deleted shipment
                // returns null as if no link existed.
                var sql = Sql.Builder
                     .Select("*")
                     .From("[System].[ShipmentJobCosting]")
                     .InnerJoin("[Shipment].[Shipment]")
                     .On("[System].[ShipmentJobCosting].ShipmentID = [Shipment].[Shipment].ShipmentID")
                     .Where("[Shipment].[Shipment].ShipmentID = @0 AND [Shipment].[Shipment].IsDeleted = @1", shipmentId, false);

                // As with the job header lookup, two ShipmentJobCosting rows for one shipment make
                // SingleOrDefault throw instead of choosing one.
                var shipmentJobCosting = connection.SingleOrDefault<ShipmentJobCostingPoco>(sql);

                if (shipmentJobCosting != null)
                {
                    jobCostingHeaderId = shipmentJobCosting.JobCostingHeaderId;
                }
            }

            return jobCostingHeaderId;
        }

        /// <summary>
        /// Gets the Job Costing Header that is currently associated with a given Consolidation.
        /// </summary>
        /// <param name="consolidationId">The Consolidation Identifier of the Consolidation header</param>
        /// <returns>Returns null if no linked Job Costing record is found</returns>
        public Guid? GetJobCostingHeaderAssociatedToConsolidation(Guid consolidationId)
        {
            m_Logger.Debug(x => x.Message("Looking for Job Costing Header record associated with Consolidation ID {0}", consolidationId));

            Guid? jobCostingHeaderId = null;

            using (var connection = m_DatabaseProvider.GetDatabase())
            using (connection.Enlist())
            {
                // Same pattern as the shipment lookup: a soft-deleted consolidation yields null,
                // and more than one link row makes SingleOrDefault throw.
                var sql = Sql.Builder
                     .Select("*")
                     .From("[System].[ConsolidationJobCosting]")
                     .InnerJoin("[Consolidation].[Consolidation]")
                     .On("[System].[ConsolidationJobCosting].ConsolidationID = [Consolidation].[Consolidation].ConsolidationID")
                     .Where("[Consolidation].[Consolidation].ConsolidationID = @0 AND [Consolidation].[Consolidation].IsDeleted = @1", consolidationId, false);

                var consolidationJobCosting = connection.SingleOrDefault<ConsolidationJobCostingPoco>(sql);

                if (consolidationJobCosting != null)
                {
                    jobCostingHeaderId = consolidationJobCosting.JobCostingHeaderId;
                }
            }

            return jobCostingHeaderId;
        }

        /// <summary>
        /// Gets the Job Costing Header that is currently associated with a given Quanebex Inventory.
        /// </summary>
        /// <param name="quanebexInventoryId">The Quanebex Inventory Identifier</param>
        /// <returns>Returns null if no linked Job Costing record is found</returns>
        public Guid? GetJobCostingHeaderAssociatedToQuanebexInventory(Guid quanebexInventoryId)
        {
            m_Logger.Debug(x => x.Message("Looking for Job Costing Header record associated with Quanebex Inventory ID {0}", quanebexInventoryId));

            Guid? jobCostingHeaderId = null;

            using (var connection = m_DatabaseProvider.GetDatabase())
            using (connection.Enlist())
            {
                // The Ccsuk.ErtsInventory join has no IsDeleted condition, so it only requires
                // that the inventory row exists, and quanebexInventoryId is matched against
                // ErtsInventoryID.
                var sql = Sql.Builder
                     .Select("*")
                     .From("[System].[QuanebexInventoryJobCosting]")
                     .InnerJoin("[Ccsuk].[ErtsInventory]")
                     .On("[System].[QuanebexInventoryJobCosting].[ErtsInventoryID] = [Ccsuk].[ErtsInventory].[ErtsInventoryID]")
                     .Where("[Ccsuk].[ErtsInventory].[ErtsInventoryID] = @0", quanebexInventoryId);

                // A null result means no link row, or no matching ErtsInventory row for the id;
                // more than one link row makes SingleOrDefault throw.
                var quanebexInventoryJobCosting = connection.SingleOrDefault<QuanebexInventoryJobCostingPoco>(sql);

                if (quanebexInventoryJobCosting != null)
                {
                    jobCostingHeaderId = quanebexInventoryJobCosting.JobCostingHeaderId;
                }
            }

            return jobCostingHeaderId;
        }
    }
}
