/*
 * Records and removes links between CDS declarations, agent inventory records, shipments and
 * consolidations, and reads back inventory and offline-import declaration ids. Each method opens
 * its own database from m_DatabaseProvider; the three write methods also call Enlist on it, while
 * the two lookups read without enlisting. Four methods log at debug on entry, log any exception at
 * error level and rethrow it, so callers still receive the original exception. The
 * offline-declaration query has no catch, so its exceptions reach the caller without an error log.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco
{
    public partial class DataProvider : IEntityLinkingDataProvider
    {
        /// <summary>
        /// Inserts one AgentInventoryCdsDeclaration row joining the two ids. Nothing checks for an
        /// existing pair, so calling this twice creates two rows with different keys.
        /// </summary>
        public void LinkCdsDeclarationToAgentInventory(Guid cdsDeclarationId, Guid agentInventoryId)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Linking AgentInventoryID [{0}] to Cds Declaration ID [{1}]", agentInventoryId, cdsDeclarationId));

                using (var db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    // The row's key is generated here in code rather than by the database, so it
                    // is already known when the next debug line logs it.
                    var newPoco = new AgentInventoryCdsDeclarationPoco
                    {
                        AgentInventoryDeclarationId = GuidComb.NewComb(),
                        AgentInventoryId = agentInventoryId,
                        DeclarationId = cdsDeclarationId
                    };

                    m_Logger.Debug(x => x.Message("Creating new AgentInventoryCdsDeclaration record with ID [{0}]", newPoco.AgentInventoryDeclarationId));

                    db.Insert(newPoco);
                }

            }
            catch (Exception ex)
            {
                m_Logger.Error(
                    x =>
                        x.Message(
                            "Unexpected error occurred when attempting to link AgentInventory record with AgentInventory ID [{0}] to Cds Declaration ID [{1}]"
                            , agentInventoryId, cdsDeclarationId)
                            .Exception(ex));


                //rethrow will preserve stacktrace
                throw;
            }
        }

        /// <summary>
        /// Removes every link row for the declaration, whichever agent inventory it points to. A
        /// declaration with no links simply deletes zero rows and raises no error.
        /// </summary>
        public void UnlinkCdsDeclarationFromAgentInventory(Guid cdsDeclarationId)
        {

            try
            {
                m_Logger.Debug(x => x.Message(string.Format("Unlinking Cds Declaration ID [{0}] from Agent Inventory record", cdsDeclarationId)));

                using (var db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    // Builds a parameterised statement equivalent to DELETE FROM the link table
                    // WHERE DeclarationID equals the given id, so the id is passed as @0 rather
                    // than concatenated into the SQL.
                    var query =
                        Sql.Builder.Append("Delete").From("[System].[AgentInventoryCdsDeclaration]")
                            .Where("[DeclarationID] = @0", cdsDeclarationId);

                    m_Logger.Debug(x => x.Message(string.Format("About to execute the following query:[{0}]", query) + string.Format("With args: Cds Declaration ID: [{0}] and Agent Inventory record", cdsDeclarationId)));

                    db.Execute(query);
                }

            }
            catch (Exception ex)
            {
                m_Logger.Error(
                    x =>
                        x.Message("Unexpected error occurred when attempting to unlink Cds Declaration ID [{0}] from Agent Inventory record"
                            , cdsDeclarationId)
                            .Exception(ex));


                //rethrow will preserve stacktrace
                throw;
            }
        }

        /// <summary>
        /// Clears a shipment's consolidation only when the shipment currently belongs to the
        /// consolidation given.
        /// </summary>
        public void UnlinkShipmentFromConsolidation(Guid shipmentId, Guid consolidationId)
        {
            try
            {
                m_Logger.Debug(x => x.Message("About to update row from [Shipment].[Shipment] where ShipmentID: [{0}] AND ConsolidationID: [{1}]", shipmentId, consolidationId));

                using (var db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {

                    var shipment = db.FirstOrDefault<ShipmentPoco>("Where ShipmentID = @0 and ConsolidationID = @1", shipmentId, consolidationId);
                    // A missing shipment, or one attached to a different consolidation, only
                    // produces a warning and an early return, so the caller cannot tell from the
                    // result whether anything changed.
                    if (shipment == null)
                    {
                        m_Logger.Warn(string.Format("Unable to find shipment with ID [{0}] linked to consolidation ID matching: [{1}]", shipmentId, consolidationId));
                        return;
                    }

                    m_Logger.Debug(x => x.Message(string.Format("About to unlink shipment matching ID: [{0}] by setting ConsolidationID:[{1}] to null", shipmentId, consolidationId)));

                    shipment.ConsolidationId = null;
                    // DateTime.Now records local server time, not UTC.
                    shipment.ModifiedOn = DateTime.Now;

                    //update rowversion since we are updating row manually
                    shipment.RowVersion++;

                    // Update writes the changed poco back to the row identified by its primary
                    // key, including the null consolidation, new timestamp and incremented row
                    // version.
                    db.Update(shipment);
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("An unexpected error occured whilst trying to update from [Shipment].[Shipment] where ShipmentID: [{0}] AND ConsolidationID: [{1}]", shipmentId, consolidationId)
                                .Exception(ex));

                //rethrow will preserve stacktrace
                throw;
            }
        }

        /// <summary>
        /// Returns the ErtsInventoryID of the agent inventory row only when that row is not marked
        /// deleted. The result is null both when no matching row exists and when the column itself
        /// holds null.
        /// </summary>
        public Guid? GetQuanebexInventoryIdAssociatedToAgentInventory(Guid agentInventoryId)
        {
            try
            {
                m_Logger.Debug(x => x.Message("About to get quanebex Inventory id for agentInventory ID [{0}]", agentInventoryId));

                // IsDeleted is compared through a parameter set to false, so soft-deleted
                // inventory rows are skipped.
                var sql = Sql.Builder.Select("[AI].[ErtsInventoryID]").From("[Ccsuk].[AgentInventory] [AI]")
                   .Where("[AI].[AgentInventoryID] = @0 and [AI].[IsDeleted] = @1", agentInventoryId, false);

                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    return db.FirstOrDefault<Guid?>(sql);
                }


            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message(string.Format("An unexpected exception occured when trying to get quanebex inventory  id for agentInventory ID [{0}]", agentInventoryId))
                    .Exception(ex));

                //rethrow will preserve stacktrace
                throw;
            }
        }

        /// <summary>
        /// Find all the CDS declarations for a given job that were
        /// imported via offline import
        /// </summary>
        /// <param name="jobIdentifier">The job identifier.</param>
        public List<Guid> GetOfflineCdsDeclarationsLinkedToJob(Guid jobIdentifier)
        {
            // Unlike the other methods, this one has no try/catch, so database failures propagate
            // without an error being logged here.
            m_Logger.Debug(x => x.Message(string.Format("About to query database to get CDS declarations for job id [{0}]", jobIdentifier)));

            // Finds the job's offline-import declarations through their task status rows. NOLOCK
            // applies only to the JTSCOI table, so rows from it can be read before they are
            // committed. JobHeaderID and IsDeleted are unqualified and resolve to whichever joined
            // table has those columns.
            var sql = Sql.Builder.Select("[CdsOfflineImportDeclarationID]")
                .From("[Job].[JobTaskStatusCdsOfflineImport] [JTSCOI] WITH (NOLOCK)")
                .InnerJoin("[Job].[JobTaskStatus] [JTS]")
                    .On("[JTS].[JobTaskStatusID] = [JTSCOI].[JobTaskStatusID]")
                .Where("[JobHeaderID] = @0 AND [IsDeleted] = 0", jobIdentifier);

            using (var db = m_DatabaseProvider.GetDatabase())
            {
                // Fetch returns an empty list rather than null when the job has no offline
                // declarations.
                return db.Fetch<Guid>(sql);
            }
        }
    }
}
