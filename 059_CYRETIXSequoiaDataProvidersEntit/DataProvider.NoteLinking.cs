/*
 * Creates and removes rows that link notes to inventory, shipment and consolidation records
 * through PetaPoco, as part of the entity-linking data provider. Each link method builds a poco
 * with a freshly generated comb key, logs the insert at debug level, opens a database from
 * m_DatabaseProvider, enlists it and inserts the row. The unlink method looks the row up by both
 * IDs and deletes it if found. Every method logs any exception with the IDs involved and then
 * rethrows it, so callers still see the failure.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models;
using CYRETIX.Sequoia.DataProvider.Contracts;
using PetaPoco;



namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco
{
    public partial class DataProvider: IEntityLinkingDataProvider
    {
        /// <summary>
        /// Adds one link row between a collection note and an agent inventory record; calling it
        /// twice with the same pair tries to insert a second row with a new key.
        /// </summary>
        public void LinkCollectionNoteToAgentInventory(Guid collectionNoteId, Guid agentInventoryId)
        {
            // The key is generated before logging so that the debug message can show the key about
            // to be inserted.
            var poco = new CollectionNoteAgentInventoryPoco
                           {
                               AgentInventoryCollectionNoteId = GuidComb.NewComb(),
                               CollectionNoteId = collectionNoteId,
                               AgentInventoryId = agentInventoryId
                           };
            m_Logger.Debug(x => x.Message("About to insert into [System].[AgentInventoryCollectionNote] with CollectionNoteId: [{0}], AgentInventoryId: [{1}] where QuanebexInventoryCollectionNoteId: [{2}] ",
                                        collectionNoteId, agentInventoryId, poco.AgentInventoryCollectionNoteId));
            try
            {
                // The enlist scope is nested inside the database scope, so it is disposed first;
                // the insert runs inside both.
                using (var db = m_DatabaseProvider.GetDatabase())
                    using (db.Enlist())
                        db.Insert(poco);
            }
            catch(Exception ex)
            {
                m_Logger.Error(x => x.Message("An unexpected error occured whist trying to insert AgentInventoryCollectionNote into the database with Collection Note ID: [{0}] and AgentInventory ID: [{1}] ", poco.CollectionNoteId, poco.AgentInventoryId)
                                        .Exception(ex));
                // A bare throw keeps the original stack trace after the error is logged.
                throw;
            }

        }

        /// <summary>
        /// Same pattern as the collection-note link, writing the delivery note and shipment IDs
        /// under a new ShipmentDeliveryNoteId.
        /// </summary>
        public void LinkDeliveryNoteToShipment(Guid deliveryNoteId, Guid shipmentId)
        {
            var poco = new DeliveryNoteShipmentPoco
                           {
                               ShipmentDeliveryNoteId = GuidComb.NewComb(),
                               DeliveryNoteId = deliveryNoteId,
                               ShipmentId = shipmentId
                           };
            m_Logger.Debug(x => x.Message("About to insert into [System].[ShipmentDeliveryNote] with DeliveryNoteId: [{0}], ShipmentId: [{1}] where DeliveryNoteShipmentID: [{2}] ",
                                        deliveryNoteId, shipmentId, poco.ShipmentDeliveryNoteId));

            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                    using (db.Enlist())
                        db.Insert(poco);
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("An unexpected error occured whist trying to insert ShipmentDeliveryNote into the database with DeliveryNoteID: [{0}] and ShipmentID: [{1}]", poco.DeliveryNoteId, poco.ShipmentId)
                                        .Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Same pattern again, writing the delivery note and consolidation IDs under a new
        /// ConsolidationDeliveryNoteId.
        /// </summary>
        public void LinkDeliveryNoteToConsolidation(Guid deliveryNoteId, Guid consolidationId)
        {
            var poco = new DeliveryNoteConsolidationPoco
                           {
                               ConsolidationDeliveryNoteId = GuidComb.NewComb(),
                               DeliveryNoteId = deliveryNoteId,
                               ConsolidationId = consolidationId
                           };
            m_Logger.Debug(x => x.Message("About to insert into [System].[ConsolidationDeliveryNote] with DeliveryNoteId: [{0}], ConsolidationId: [{1}] where QuanebexInventoryCollectionNoteId: [{2}] ",
                                        deliveryNoteId, consolidationId, poco.ConsolidationDeliveryNoteId));
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                    using (db.Enlist())
                        db.Insert(poco);
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("An unexpected error occured whist trying to insert into [System].[ConsolidationDeliveryNote] the database with Delivery Note ID: [{0}] and Consolidation ID: [{1}]",
                                            poco.DeliveryNoteId, poco.ConsolidationId)
                                        .Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Removes the link row for one collection note and inventory pair; a missing row is logged
        /// at debug level and the method returns normally, so unlinking twice is harmless.
        /// </summary>
        public void UnlinkColectionNoteFromQuanebexInventory(Guid collectionNoteId, Guid quanebexInventoryId)
        {
            m_Logger.Debug(x => x.Message("About to unlink a collection note from an Quanebex inventory record with a collection note ID [{0}] and Quanebex inventory ID [{1}]",
                                        collectionNoteId, quanebexInventoryId));
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                    using (db.Enlist())
                    {
                        // The lookup and the delete share one enlisted database. SingleOrDefault
                        // returns null when nothing matches; if more than one row matches it
                        // throws, which the catch below logs and rethrows.
                        var existingCollectionNote = db.SingleOrDefault<CollectionNoteQuanebexInventoryPoco>(
                            "WHERE CollectionNoteID = @0 AND QuanebexInventoryID = @1", collectionNoteId, quanebexInventoryId);
                        // Only an existing poco is passed to Delete, so the delete is never
                        // attempted when the lookup finds nothing.
                        if (existingCollectionNote != null)
                            db.Delete(existingCollectionNote);
                        else
                            m_Logger.Debug(x => x.Message("Unable to find matching QuanebexInventoryCollectionNote record with QuanebexInventory ID: [{0}] and CollectionNote ID: [{1}]",
                                                          quanebexInventoryId, collectionNoteId));
                    }
            }
            catch(Exception ex)
            {
                m_Logger.Error(x => x.Message("Unexpected error occurred when attempting to delete the link between a collection note and an QuanebexInventory ID [{0}]", quanebexInventoryId)
                                        .Exception(ex));
                // The error message names only the inventory ID, so the collection note ID has to
                // be read from the earlier debug entry.
                throw;
            }
        }
    }
}
