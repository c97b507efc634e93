/*
 * Stores and removes links between an ocean document and a shipment or consolidation as rows in
 * two link tables, and looks up which ocean document a shipment or consolidation is linked to.
 * Each method gets its own database from the injected provider and calls Enlist on it inside
 * nested using blocks. No connection state is kept between calls; the provider and the logger are
 * the only shared fields. Link methods insert a new row keyed by a comb guid. Unlink methods fetch
 * the one row for an ocean document and delete it, or do nothing if there is none. Getters return
 * the linked ocean document id or null, and every failure is logged at error level and rethrown.
 */
using System;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco 
{
    /// <summary>
    /// Internal, so only code in this assembly can create it; it holds no per-call state, so one
    /// instance can serve repeated calls.
    /// </summary>
    internal class OceanDocumentImpl 
    {
        /// <summary>
        /// Not null-checked by the constructor, so a null provider only fails at the first call,
        /// inside the try, where it is logged and rethrown.
        /// </summary>
        private readonly IDatabaseProvider m_DatabaseProvider;
        /// <summary>
        /// Inside a field initializer, GetCurrentMethod returns the constructor, so DeclaringType
        /// is OceanDocumentImpl and log entries are categorised under this class.
        /// </summary>
        private readonly ILoggingService m_Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        internal OceanDocumentImpl(IDatabaseProvider databaseProvider) 
        {
            m_DatabaseProvider = databaseProvider;
        }     
   
        internal void LinkOceanDocumentToShipment(Guid oceanDocumentid, Guid shipmentId)
        {
            try
            {
                // The enlistment is disposed before the database because the inner using ends
                // first, including on an exception or early return.
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    // The key is generated here, before the insert, so the debug message below can
                    // report the primary key of the row about to be written. No check is made for
                    // an existing link for this ocean document.
                    var linkPoco = new ShipmentOceanDocumentPoco
                                       { ShipmentOceanDocumentId = GuidComb.NewComb(),
                                           OceanDocumentId = oceanDocumentid,
                                           ShipmentId = shipmentId };
                    m_Logger.Debug(x => x.Message(
                        "Linking Ocean Document with ID [{0}] to Shipment with ID [{1}] (primary key of ShipmentOceanDocument record {2})",
                                                  oceanDocumentid,
                                                  shipmentId,
                                                  linkPoco.ShipmentOceanDocumentId));
		    database.Insert(linkPoco);
                }
            }
            catch (Exception)
            {
                m_Logger.Error(x => 
		    x.Message("An Unexpected error occured whilst linking Ocean Document with ID [{0}] to Shipment with ID [{1}]",
	                       oceanDocumentid,
			       shipmentId));
                throw;
            }
        }

        internal void LinkOceanDocumentToConsolidation(Guid oceanDocumentid, Guid consolidationId)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {    
                    // Same steps as the shipment link, but the row goes to the consolidation link
                    // table.
                    var linkPoco = new ConsolidationOceanDocumentPoco
                                       { ConsolidationOceanDocumentId = GuidComb.NewComb(),
                                           OceanDocumentId = oceanDocumentid,
                                           ConsolidationId = consolidationId };
                    m_Logger.Debug(x => x.Message(
                        "Linking Ocean Document with ID [{0}] to Consolidation with ID [{1}] (primary key of ConsolidationOceanDocument record {2})",
                                                  oceanDocumentid,
                                                  consolidationId,
						  linkPoco.ConsolidationOceanDocumentId));
		    database.Insert(linkPoco);
                }
            }
            catch (Exception)
            {
                m_Logger.Error(x => 
		    x.Message("An Unexpected error occured whilst linking Ocean Document with ID [{0}] to Consolidation with ID [{1}]",
	                       oceanDocumentid,
			       consolidationId));
                throw;
            }
        }

        /// <summary>
        /// Removes at most one link row; calling it for an unlinked ocean document is not an error.
        /// </summary>
        internal void UnlinkOceanDocumentFromShipment(Guid oceanDocumentId)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Unlinking OceanDocument [{0}] from Shipment", oceanDocumentId));
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    m_Logger.Debug(x => x.Message("Querying Database to get OceanDocumentID [{0}] linked to a Shipment", oceanDocumentId));

                    // Because the query starts with FROM, PetaPoco prepends a SELECT of the poco's
                    // mapped columns. The id goes in as parameter @0 rather than being spliced
                    // into the text.
                    var sql = Sql.Builder.From(new[] { "[System].[ShipmentOceanDocument]" })
                        .Where("[OceanDocumentID] = @0", oceanDocumentId);
                    // SingleOrDefault gives null for zero rows and throws for more than one, so
                    // two links for one ocean document end up in the catch below.
                    var poco = database.SingleOrDefault<ShipmentOceanDocumentPoco>(sql);
                    if (poco == null)
                    {
                        m_Logger.Debug(x => x.Message("OceanDocument with ID [{0}] not linked to a Shipment", oceanDocumentId));
                        // Returning here still disposes the enlistment and the database through
                        // the using blocks.
                        return;
                    }
                    
                    m_Logger.Debug(x => x.Message("Deleting ShipmentOceanDocument link record with primary key [{0}]", poco.ShipmentOceanDocumentId));
                    // PetaPoco deletes by the primary key of the fetched poco, so only that one
                    // row is removed.
                    database.Delete(poco);
                }
            }
            catch (Exception ex)
            {
                // Unlike the link methods, the caught exception is attached to the log entry
                // before it is rethrown.
                m_Logger.Error(x => x.Message("Unexpected error occurred when attempting to delete link between OceanDocument ID [{0}] and Shipment", oceanDocumentId)
                                            .Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Mirrors the shipment unlink, but against the consolidation link table and its poco.
        /// </summary>
        internal void UnlinkOceanDocumentFromConsolidation(Guid oceanDocumentId)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Unlinking OceanDocument [{0}] from Consolidation", oceanDocumentId));
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    m_Logger.Debug(x => x.Message("Querying Database to get OceanDocumentID [{0}] linked to a Consolidation", oceanDocumentId));

                    var sql = Sql.Builder.From(new[] { "[System].[ConsolidationOceanDocument]" })
                        .Where("[OceanDocumentID] = @0", oceanDocumentId);

                    var poco = database.SingleOrDefault<ConsolidationOceanDocumentPoco>(sql);
                    if (poco==null)
                    {
                        m_Logger.Debug(x => x.Message("OceanDocument with ID [{0}] not linked to a Consolidation", oceanDocumentId));
                        return;
                    }

                    m_Logger.Debug(x => x.Message("Deleting ConsolidationOceanDocument link record with primary key [{0}]", poco.ConsolidationOceanDocumentId));
                    database.Delete(poco);
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Unexpected error occurred when attempting to delete link between OceanDocument ID [{0}] and Consolidation", oceanDocumentId)
                                            .Exception(ex));
                throw;
            }          
        }

        internal Guid? GetOceanDocumentLinkedToShipment(Guid shipmentId)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    // Only a WHERE clause is given, so PetaPoco builds the SELECT and FROM from
                    // the mapping of ShipmentOceanDocumentPoco.
                    var result = database.SingleOrDefault<ShipmentOceanDocumentPoco>(@"WHERE ShipmentID = @0", shipmentId);
                    m_Logger.Debug(x => x.Message("Ocean Document with ShipmentID [{0}] {1}",
                                                  shipmentId,
                                                  result != null
                                                      ? string.Format("linked to Ocean Document with ID [{0}]",
                                                                      result.OceanDocumentId)
                                                      : "not linked to a Ocean Document"));
                    // For example, a shipment id with no link row leaves result null, so the
                    // method returns null rather than Guid.Empty.
                    if (result != null) 
                        return result.OceanDocumentId;
                    return null;
                }
            }
            catch (Exception)
            {
                m_Logger.Error(x => x.Message("An Unexpected error occured whilst getting Ocean Document Linked with Shipment with ID [{0}]", shipmentId)); 
                throw;
            }
        }

        internal Guid? GetOceanDocumentLinkedToConsolidation(Guid consolidationId)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    // Same lookup as for shipments, against the consolidation link mapping. More
                    // than one row for a consolidation id makes SingleOrDefault throw.
                    var result = database.SingleOrDefault<ConsolidationOceanDocumentPoco>(@"WHERE ConsolidationID = @0", consolidationId);
                    m_Logger.Debug(x => x.Message("Ocean Document with ConsolidationID [{0}] {1}",
                                                  consolidationId,
                                                  result != null
                                                      ? string.Format("linked to Ocean Document with ID [{0}]",
                                                                      result.OceanDocumentId)
                                                      : "not linked to a Ocean Document"));
                    if (result != null)
                        return result.OceanDocumentId;
                    return null;
                }
            }
            catch (Exception)
            {
                // Only the consolidation id is logged; the original exception reaches the caller
                // through the rethrow.
                m_Logger.Error(x => x.Message("An Unexpected error occured whilst getting Ocean Document Linked with Consolidation with ID [{0}]", consolidationId));
                throw;
            }
        }
    }
}
