/*
 * Creates, removes and looks up the link rows that tie barcode labels to shipments and to
 * consolidations, in the [System].[ShipmentBarcodeLabel] and [System].[ConsolidationBarcodeLabel]
 * tables, through PetaPoco. Each method gets its own database from the injected provider, disposes
 * it before returning, and holds no state between calls apart from the provider and the logger.
 * Link methods look for the exact label/target pair first and insert only when none exists, so
 * repeating a call adds no row. Unlink methods delete the one row found for a label. Master and
 * house lookups join the label table and split on whether BarcodeLabelType is zero. In every
 * method any exception is logged as an error and rethrown unchanged.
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
    /// Data access for barcode label link rows, built around a database provider supplied by the
    /// caller; each method opens and disposes its own database.
    /// </summary>
    internal class BarcodeLabelImpl
    {
        private readonly IDatabaseProvider m_DatabaseProvider;
        /// <summary>
        /// In a field initializer the current method is the constructor, so DeclaringType resolves
        /// to this class and the logger is named after it.
        /// </summary>
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        internal BarcodeLabelImpl(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }
        /// <summary>
        /// Links a label to a shipment unless that exact pair is already stored. The write runs
        /// inside the Enlist scope, which is disposed before the database.
        /// </summary>
        internal void LinkBarcodeLabelToShipment(Guid barcodeLabelId, Guid shipmentId)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Inserting link to System.ShipmentBarcodeLabel for BarcodeLabelID: [{0}] and ShipmentID: [{1}]", barcodeLabelId, shipmentId));
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    using (db.Enlist())
                    {
                        m_Logger.Debug(x => x.Message("Querying Database to get BarcodeLabelID [{0}] linked to ShipmentID: [{1}]", barcodeLabelId, shipmentId));
                        // With no Select clause, PetaPoco sees SQL that starts with FROM and
                        // prefixes a SELECT of the poco's mapped columns.
                        var sql = Sql.Builder.From("[System].[ShipmentBarcodeLabel]").Where("[BarcodeLabelID] = @0 AND [ShipmentID] = @1", barcodeLabelId, shipmentId);
                        // The match is on the pair, not on the label alone. A second call with the
                        // same two IDs returns here without inserting.
                        if (db.SingleOrDefault<ShipmentBarcodeLabelPoco>(sql) != null)
                        {
                            m_Logger.Debug(x => x.Message("A link in the database between BarcodeLabelID [{0}]and ShipmentID: [{1}] already exists", barcodeLabelId, shipmentId));
                            return;
                        }
                        // The new row's key comes from GuidComb.NewComb(). The other two columns
                        // are copied straight from the arguments.
                        var poco = new ShipmentBarcodeLabelPoco { ShipmentBarcodeLabelId = GuidComb.NewComb(), ShipmentId = shipmentId, BarcodeLabelId = barcodeLabelId };
                        db.Insert(poco);
                    }
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("An unexpected error occured trying to Link BarcodeLabelID [{0}] To ShipmentID: [{1}]", barcodeLabelId, shipmentId).Exception(ex));
                // A bare throw rethrows the original exception with its stack trace after it has
                // been logged, so callers still see the failure.
                throw;
            }
        }
        /// <summary>
        /// Returns the consolidation ID on the link row for this label, or null when the label has
        /// no consolidation link.
        /// </summary>
        internal Guid? GetConsolidationAssociatedWithBarcodeLabel(Guid barcodeLabelId)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Querying Database to get Consolidation ID linked to Barcodelabel ID: [{0}]", barcodeLabelId));
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    // A query string that starts with WHERE makes PetaPoco build the SELECT and
                    // FROM from the poco's table mapping. SingleOrDefault throws if more than one
                    // row matches, and the catch below logs and rethrows that.
                    var poco = db.SingleOrDefault<ConsolidationBarcodeLabelPoco>("WHERE [BarcodeLabelID] = @0", barcodeLabelId);
                    return poco == null ? null : (Guid?)poco.ConsolidationId;
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("An unexpected error occured trying to get Consolidation ID linked to BarcodeLabel ID: [{0}]", barcodeLabelId).Exception(ex));
                throw;
            }
        }
        /// <summary>
        /// Removes the shipment link for a label, whatever shipment it points to. It does nothing
        /// when there is no link.
        /// </summary>
        internal void UnlinkBarcodeFromShipment(Guid barcodeLabelId)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Unlinking BarcodeLabel with ID [{0}] from a Shipment record", barcodeLabelId));
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    using (db.Enlist())
                    {
                        m_Logger.Debug(x => x.Message("Querying Database to get BarcodeLabelID [{0}] linked to a Shipment", barcodeLabelId));
                        var sql = Sql.Builder.From("[System].[ShipmentBarcodeLabel]").Where("[BarcodeLabelID] = @0", barcodeLabelId);
                        // SingleOrDefault throws when the label has more than one shipment link
                        // row, so this only deletes when exactly one row exists.
                        var poco = db.SingleOrDefault<ShipmentBarcodeLabelPoco>(sql);
                        if (poco == null)
                        {
                            m_Logger.Debug(x => x.Message("BarcodeLabel with ID [{0}] not linked to a Shipment", barcodeLabelId));
                            return;
                        }
                        m_Logger.Debug(x => x.Message("Deleting ShipmentBarcodeLabel link record with primary key [{0}]", poco.ShipmentBarcodeLabelId));
                        // The delete targets the row by the primary key of the poco just read.
                        db.Delete(poco);
                    }
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("An unexpected error occured trying to unlink BarcodeLabelID [{0}] from a Shipment", barcodeLabelId).Exception(ex));
                throw;
            }
        }
        /// <summary>
        /// Does the same as LinkBarcodeLabelToShipment, but against the consolidation link table,
        /// with an existence check on the label/consolidation pair.
        /// </summary>
        internal void LinkBarcodeLabelToConsolidation(Guid barcodeLabelId, Guid consolidationId)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Inserting link to System.ConsolidationBarcodeLabel for BarcodeLabelID: [{0}] and ConsolidationID: [{1}]", barcodeLabelId, consolidationId));
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    using (db.Enlist())
                    {
                        m_Logger.Debug(x => x.Message("Querying Database to get BarcodeLabelID [{0}] linked to ConsolidationID: [{1}]", barcodeLabelId, consolidationId));
                        var sql = Sql.Builder.From("[System].[ConsolidationBarcodeLabel]").Where("[BarcodeLabelID] = @0 AND [ConsolidationID] = @1", barcodeLabelId, consolidationId); ;
                        if (db.SingleOrDefault<ConsolidationBarcodeLabelPoco>(sql) != null)
                        {
                            m_Logger.Debug(x => x.Message("A link in the database between BarcodeLabelID [{0}] and ConsolidationID: [{1}] already exists", barcodeLabelId, consolidationId));
                            return;
                        }
                        // The key is generated the same way as for shipment links. The row is only
                        // reached when no row with this pair was found.
                        var poco = new ConsolidationBarcodeLabelPoco { ConsolidationBarcodeLabelId = GuidComb.NewComb(), ConsolidationId = consolidationId, BarcodeLabelId = barcodeLabelId };
                        db.Insert(poco);
                    }
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("An unexpected error occured trying to Link BarcodeLabelID [{0}] To ConsolidationID: [{1}]", barcodeLabelId, consolidationId).Exception(ex));
                throw;
            }
        }
        /// <summary>
        /// Does the same as UnlinkBarcodeFromShipment, but against the consolidation link table. A
        /// missing link is logged and ignored.
        /// </summary>
        internal void UnlinkBarcodeFromConsolidation(Guid barcodeLabelId)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Unlinking BarcodeLabel with ID [{0}] from a Consolidation record", barcodeLabelId));
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    using (db.Enlist())
                    {
                        m_Logger.Debug(x => x.Message("Querying Database to get BarcodeLabelID [{0}] linked to a Consolidation", barcodeLabelId));
                        var sql = Sql.Builder.From("[System].[ConsolidationBarcodeLabel]").Where("[BarcodeLabelID] = @0", barcodeLabelId);
                        var poco = db.SingleOrDefault<ConsolidationBarcodeLabelPoco>(sql);
                        if (poco == null)
                        {
                            m_Logger.Debug(x => x.Message("BarcodeLabel with ID [{0}] not linked to a Consolidation", barcodeLabelId));
                            return;
                        }
                        m_Logger.Debug(x => x.Message("Deleting ConsolidationBarcodeLabel link record with primary key [{0}]", poco.ConsolidationBarcodeLabelId));
                        // Deletes the row read above by its ConsolidationBarcodeLabelId key.
                        db.Delete(poco);
                    }
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("An unexpected error occured trying to unlink BarcodeLabelID [{0}] from a Consolidation", barcodeLabelId).Exception(ex));
                throw;
            }
        }
        /// <summary>
        /// Finds the label linked to a shipment, choosing master or house labels by the label's
        /// type. For example, a shipment linked to a type 0 label and a type 2 label returns the
        /// type 0 label when isMaster is true and the type 2 label when it is false.
        /// </summary>
        internal Guid? GetBarcodeLabelLinkedToShipment(Guid shipmentId, bool isMaster)
        {
            try
            {
                // The "Master " or "House " prefix, trailing space included, is dropped straight
                // into the message before "Barcodelabel".
                m_Logger.Debug(x => x.Message("Querying Database to get {0}Barcodelabel ID linked to Shipment ID: [{1}]", isMaster ? "Master " : "House ", shipmentId));
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    Sql sql;
                    if (isMaster)
                    {
                        // Only the link table's columns are selected, so the joined label columns
                        // do not reach the ShipmentBarcodeLabelPoco mapping. Type 0 counts as
                        // master.
                        sql = Sql.Builder.Select("[System].[ShipmentBarcodeLabel].*")
                                           .From("[System].[ShipmentBarcodeLabel]")
                                           .InnerJoin("Transportation.BarcodeLabel [BL]")
                                           .On("[BL].[BarcodeLabelID] = System.ShipmentBarcodeLabel.BarcodeLabelID")
                                           .Where("ShipmentID = @0 AND [BL].[BarcodeLabelType] = 0", shipmentId);
                    }
                    else
                    {
                        // Every non-zero label type counts as house. If two such labels are linked
                        // to the shipment, the SingleOrDefault below throws.
                        sql = Sql.Builder.Select("[System].[ShipmentBarcodeLabel].*")                                
                                         .From("[System].[ShipmentBarcodeLabel]")
                                         .InnerJoin("Transportation.BarcodeLabel [BL]")
                                         .On("[BL].[BarcodeLabelID] = System.ShipmentBarcodeLabel.BarcodeLabelID")
                                         .Where("ShipmentID = @0 AND [BL].[BarcodeLabelType] <> 0", shipmentId);
                    }

                    // Returns null, with no exception, when the join finds no label of the
                    // requested kind for the shipment.
                    var poco = db.SingleOrDefault<ShipmentBarcodeLabelPoco>(sql);
                    if (poco == null)
                    {
                        m_Logger.Debug(x => x.Message("No {0}Barcodelabel ID linked to Shipment ID: [{1}]", isMaster ? "Master " : "House ", shipmentId));
                        return null;
                    }
                    m_Logger.Debug(x => x.Message("Found {0}Barcodelabel ID [{1}] linked to Shipment ID: [{2}]", isMaster ? "Master " : "House ", poco.BarcodeLabelId, shipmentId));
                    return poco.BarcodeLabelId;
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("An unexpected error occured trying to get {0}Barcodelabel ID linked to Shipment ID: [{1}]", isMaster ? "Master " : "House ", shipmentId).Exception(ex));
                throw;
            }
        }
        /// <summary>
        /// Does the reverse of the shipment lookup: it returns the ShipmentId on the label's link
        /// row, or null when the label is not linked to any shipment.
        /// </summary>
        internal Guid? GetShipmentAssociatedWithBarcodeLabel(Guid barcodeLabelId)
        {
            try
            { 
                m_Logger.Debug(x=>x.Message("Querying Database to get Shipment ID linked to Barcodelabel ID: [{0}]", barcodeLabelId));
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    // The WHERE-only string gets its SELECT and FROM filled in from the poco
                    // mapping, as in GetConsolidationAssociatedWithBarcodeLabel.
                    var poco = db.SingleOrDefault<ShipmentBarcodeLabelPoco>("WHERE [BarcodeLabelID] = @0", barcodeLabelId);
                    return poco == null ? null : (Guid?)poco.ShipmentId;
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x=>x.Message("An unexpected error occured trying to get Shipment ID linked to BarcodeLabel ID: [{0}]",barcodeLabelId).Exception(ex));
                throw;
            }
        }
        /// <summary>
        /// Does the same as GetBarcodeLabelLinkedToShipment for consolidations: type 0 labels are
        /// master and all other types are house. Unlike the shipment lookup, this read runs inside
        /// an Enlist scope.
        /// </summary>
        internal Guid? GetBarcodeLabelLinkedToConsolidation(Guid consolidationId, bool isMaster)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Querying Database to get {0}Barcodelabel ID linked to Consolidation ID: [{1}]", isMaster ? "Master " : "House ", consolidationId));
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    using (db.Enlist())
                    {
                        Sql sql;
                        if (isMaster)
                        {
                            // The link table is aliased [LINK] so the select list, the join and
                            // the filter can all refer to it briefly. Only [LINK] columns are
                            // returned for mapping.
                            sql = Sql.Builder.Select("[LINK].*")
                                             .From("[System].[ConsolidationBarcodeLabel] [LINK]")
                                             .InnerJoin("[Transportation].[BarcodeLabel] [BL]")
                                             .On("[LINK].[BarcodeLabelID] = [BL].[BarcodeLabelID]")
                                             .Where("[LINK].[ConsolidationID] = @0 AND [BL].[BarcodeLabelType] = 0", consolidationId);
                        }
                        else
                        {
                            sql = Sql.Builder.Select("[LINK].*")
                                             .From("[System].[ConsolidationBarcodeLabel] [LINK]")
                                             .InnerJoin("[Transportation].[BarcodeLabel] [BL]")
                                             .On("[LINK].[BarcodeLabelID] = [BL].[BarcodeLabelID]")
                                             .Where("[LINK].[ConsolidationID] = @0 AND [BL].[BarcodeLabelType] <> 0", consolidationId);
                        }

                        // Yields null when nothing matches. It throws, and is then logged and
                        // rethrown, when more than one link of the requested kind exists for the
                        // consolidation.
                        var poco = db.SingleOrDefault<ConsolidationBarcodeLabelPoco>(sql);
                        if (poco == null)
                        {
                            m_Logger.Debug(x => x.Message("No {0}Barcodelabel ID linked to Consolidation ID: [{1}]", isMaster ? "Master " : "House ", consolidationId));
                            return null;
                        }
                        m_Logger.Debug(x => x.Message("Found {0}Barcodelabel ID [{1}] linked to Consolidation ID: [{2}]", isMaster ? "Master " : "House ", poco.BarcodeLabelId, consolidationId));
                        // Returns the label ID, not the link row's own key, so callers get back a
                        // BarcodeLabelID.
                        return poco.BarcodeLabelId;
                    }
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("An unexpected error occured trying to get {0}Barcodelabel ID linked to Consolidation ID: [{1}]", isMaster ? "Master " : "House ", consolidationId).Exception(ex));
                throw;
            }
        }
    }
}
