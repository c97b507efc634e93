/*
 * Creates link rows that join a job costing header to a shipment, a consolidation or a Quanebex
 * inventory record, with one link table for each target. Each public method gets a database from
 * the injected provider and enters the scope returned by Enlist. It then looks for a row with the
 * same pair of IDs and returns early if one is found. Otherwise it inserts a new row keyed by a
 * fresh GuidComb value. Any failure is logged at error level with both IDs and rethrown to the
 * caller.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco
{
    internal class JobCostingHeaderLinkingImpl
    {
        /// <summary>
        /// A database is requested on every call and disposed when that call ends, so no connection
        /// is kept between calls.
        /// </summary>
        private readonly IDatabaseProvider m_DatabaseProvider;

        /// <summary>
        /// The field initializer runs inside the constructor, so GetCurrentMethod's DeclaringType
        /// resolves to this class and log entries are attributed to it.
        /// </summary>
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        public JobCostingHeaderLinkingImpl(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        public void LinkJobCostingHeaderToShipment(Guid jobCostingHeaderId, Guid shipmentId)
        {
            try
            {
                using (var con = m_DatabaseProvider.GetDatabase())
                {
                    // The nested using blocks unwind in reverse order, so Enlist's scope is
                    // disposed before the database itself.
                    using (con.Enlist())
                    {
                        m_Logger.Debug(x => x.Message(string.Format("Querying Database to get JobCostingHeaderID [{0}] linked to ShipmentID: [{1}]", jobCostingHeaderId, shipmentId)));
                        var query = Sql.Builder.From("[System].[ShipmentJobCosting]").Where("[JobCostingHeaderID] = @0 AND [ShipmentID] = @1", jobCostingHeaderId, shipmentId);
                        // PetaPoco's SingleOrDefault returns null when no row matches and throws
                        // when more than one matches; such a throw reaches the catch below and is
                        // rethrown.
                        if (con.SingleOrDefault<ShipmentJobCostingPoco>(query) != null)
                        {
                            m_Logger.Debug(x => x.Message(string.Format("A link in the database between JobCostingHeaderId [{0}] and ShipmentID: [{1}] already exists", jobCostingHeaderId, shipmentId)));
                            // Returning here leaves the table unchanged. Calling twice with header
                            // A and shipment B therefore ends with one link row, not two.
                            return;
                        }
                        //// insert the GUID
                        var linkPoco = new ShipmentJobCostingPoco
                        {
                            ShipmentJobCostingId = GuidComb.NewComb(),
                            JobCostingHeaderId = jobCostingHeaderId,
                            ShipmentId = shipmentId
                        };
                        // The logged record ID is the key just generated for the row about to be
                        // inserted, so the log line can be matched to the stored row.
                        m_Logger.Debug(x => x.Message(string.Format("Linking Job costing header with ID [{0}] to Shipment with ID ", jobCostingHeaderId) +
                                                                $"[{shipmentId}] (primary key of ShipmentJobCostingID record {linkPoco.ShipmentJobCostingId}"));
                        
                        // The row carries the same two IDs used in the existence query above, so a
                        // later call with this pair will find it and return early.
                        con.Insert(linkPoco);
                    }
                }
            }
            catch (Exception)
            {
                m_Logger.Error(x => x.Message(string.Format("An Unexpected error occured whilst linking Job costing header with ID [{0}] ", jobCostingHeaderId) +
                                          $"to shipment with ID [{shipmentId}]"));
                // A bare throw rethrows the original exception with its stack trace intact, after
                // the IDs have been logged.
                throw;
            }
        }

        /// <summary>
        /// Follows the shipment method step for step; only the link table, the POCO type and the
        /// second key column differ.
        /// </summary>
        public void LinkJobCostingHeaderToConsolidaion(Guid jobCostingHeaderId, Guid consolidationId)
        {
            try
            {
                using (var con = m_DatabaseProvider.GetDatabase())
                {
                    using (con.Enlist())
                    {
                        m_Logger.Debug(x => x.Message(string.Format("Querying Database to get JobCostingHeaderID [{0}] linked to ConsolidationID: [{1}]", jobCostingHeaderId, consolidationId)));
                        var query = Sql.Builder.From("[System].[ConsolidationJobCosting]").Where("[JobCostingHeaderID] = @0 AND [ConsolidationID] = @1", jobCostingHeaderId, consolidationId);
                        // As in the shipment method, no match gives null and lets the insert go
                        // ahead.
                        if (con.SingleOrDefault<ConsolidationJobCostingPoco>(query) != null)
                        {
                            m_Logger.Debug(x => x.Message(string.Format("A link in the database between JobCostingHeaderId [{0}] and ConsolidationID: [{1}] already exists", jobCostingHeaderId, consolidationId)));
                            return;
                        }
                        //// insert the GUID
                        var linkPoco = new ConsolidationJobCostingPoco
                        {
                            ConsolidationJobCostingId = GuidComb.NewComb(),
                            JobCostingHeaderId = jobCostingHeaderId,
                            ConsolidationId = consolidationId
                        };
                        m_Logger.Debug(x => x.Message(string.Format("Linking job costing header with ID [{0}] to consolidation with ID ", jobCostingHeaderId) +
                                                                $"[{consolidationId}] (primary key of ConsolidationJobCostingID record {linkPoco.ConsolidationJobCostingId}"));

                        con.Insert(linkPoco);
                    }
                }
            }
            catch (Exception)
            {
                m_Logger.Error(x => x.Message(string.Format("An Unexpected error occured whilst linking job costing header with ID [{0}] ", jobCostingHeaderId) +
                                          $"to consolidation with ID [{consolidationId}]"));
                throw;
            }
        }

        /// <summary>
        /// Follows the same check-then-insert pattern as the two methods above, against the
        /// QuanebexInventoryJobCosting table.
        /// </summary>
        public void LinkJobCostingHeaderToQuanebexInventory(Guid jobCostingHeaderId, Guid quanebexInventoryId)
        {
            try
            {
                using (var con = m_DatabaseProvider.GetDatabase())
                {
                    using (con.Enlist())
                    {
                        m_Logger.Debug(x => x.Message(string.Format("Querying Database to get JobCostingHeaderID [{0}] linked to QuanebexInventoryD: [{1}]", jobCostingHeaderId, quanebexInventoryId)));
                        // The quanebexInventoryId argument is matched against the ErtsInventoryID
                        // column, and the insert below stores it in ErtsInventoryId, so the query
                        // and the stored row use the same column.
                        var query = Sql.Builder.From("[System].[QuanebexInventoryJobCosting]").Where("[JobCostingHeaderID] = @0 AND [ErtsInventoryID] = @1", jobCostingHeaderId, quanebexInventoryId);
                        if (con.SingleOrDefault<QuanebexInventoryJobCostingPoco>(query) != null)
                        {
                            m_Logger.Debug(x => x.Message(string.Format("A link in the database between JobCostingHeaderId [{0}] and v: [{1}] already exists", jobCostingHeaderId, quanebexInventoryId)));
                            return;
                        }
                        //// insert the GUID
                        var linkPoco = new QuanebexInventoryJobCostingPoco
                        {
                            QuanebexInventoryJobCostingId = GuidComb.NewComb(),
                            JobCostingHeaderId = jobCostingHeaderId,
                            ErtsInventoryId = quanebexInventoryId,
                        };
                        m_Logger.Debug(x => x.Message(string.Format("Linking Job costing header with ID [{0}] to QuanebexInventory with ID ", jobCostingHeaderId) +
                                                                $"[{quanebexInventoryId}] (primary key of QuanebexInventoryJobCostingID record {linkPoco.QuanebexInventoryJobCostingId}"));
                        
                        // Once this insert has run, a later call with the same header and
                        // inventory pair finds the row and returns without inserting.
                        con.Insert(linkPoco);
                    }
                }
            }
            catch (Exception)
            {
                m_Logger.Error(x => x.Message(string.Format("An Unexpected error occured whilst linking Job costing header with ID [{0}] ", jobCostingHeaderId) +
                                          $"to quanebex inventory with ID [{quanebexInventoryId}]"));
                // The exception is rethrown unchanged, so callers see the same exception type as
                // the database layer raised.
                throw;
            }
        }
    }
}
