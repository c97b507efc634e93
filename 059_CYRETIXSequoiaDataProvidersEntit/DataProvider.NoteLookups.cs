/*
 * Looks up the ID linked to a given entity ID through a link table, such as a shipment or
 * consolidation for a delivery note, or a collection note for an inventory item or job. Each
 * method opens and disposes its own database from m_DatabaseProvider, so no connection or state is
 * shared between calls. Each method logs at debug level before or around its query. A missing link
 * is returned as Guid.Empty rather than null or an exception. Any failure is logged as an error
 * and then rethrown to the caller.
 */
using System;
using System.Linq;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco
{
    public partial class DataProvider : CYRETIX.Sequoia.DataProvider.Contracts.IEntityLinkingDataProvider
    {
        /// <summary>
        /// Retrieves the ShipmentID which relates to the given DeliveryNoteID.
        /// </summary>
        /// <param name="deliveryNoteId">ID of the DeliveryNote to look up a ShipmentID for.</param>
        /// <returns>ShipmentID which relates to the given DeliveryNote; Empty Guid if none found.</returns>
        public Guid GetShipmentIdentifierRelatedToDeliveryNote(Guid deliveryNoteId)
        {
            try
            {
                // The database is created per call and disposed when the using block ends, even on
                // the return path inside it.
                using (var dataBase = m_DatabaseProvider.GetDatabase())
                {
                    m_Logger.Debug(x => x.Message("Querying [System].[ShipmentDeliveryNote] for DeliveryNoteID: [{0}]", deliveryNoteId));

                    // PetaPoco's SingleOrDefault returns null when no row matches but throws when
                    // more than one does. A one-to-one link for the delivery note is therefore
                    // enforced at read time.
                    var collectionNote = dataBase.SingleOrDefault<DeliveryNoteShipmentPoco>("WHERE [DeliveryNoteID] = @0", deliveryNoteId);

                    // A missing link becomes Guid.Empty. Callers cannot tell "no row" apart from a
                    // row whose ShipmentId is itself empty.
                    return collectionNote != null ? collectionNote.ShipmentId : Guid.Empty;
                }
            }
            catch (Exception)
            {
                m_Logger.Error(x => x.Message("An Unexpected error occured whilst trying to retrieve DeliveryNoteShipmentPoco with ID: [{0}]", deliveryNoteId));
                // A bare throw rethrows the original exception with its stack trace intact, after
                // the error log entry is written.
                throw;
            }
        }

        /// <summary>
        /// Retrieves the ConsolidationID which relates to the given DeliveryNoteID.
        /// </summary>
        /// <param name="deliveryNoteId">ID of the DeliveryNote to look up a ConsolidationID for.</param>
        /// <returns>ConsolidationID which relates to the given DeliveryNote; Empty Guid if none found.</returns>
        public Guid GetConsolidationIdentifierRelatedToDeliveryNote(Guid deliveryNoteId)
        {
            try
            {
                using (var dataBase = m_DatabaseProvider.GetDatabase())
                {
                    m_Logger.Debug(x => x.Message("Querying [System].[ConsolidationDeliveryNote] for DeliveryNoteID: [{0}]", deliveryNoteId));

                    // This follows the same rule as the shipment lookup: more than one
                    // consolidation row for the note throws instead of picking one.
                    var collectionNote = dataBase.SingleOrDefault<DeliveryNoteConsolidationPoco>("WHERE [DeliveryNoteID] = @0", deliveryNoteId);

                    return collectionNote != null ? collectionNote.ConsolidationId : Guid.Empty;
                }
            }
            catch (Exception)
            {
                m_Logger.Error(x => x.Message("An Unexpected error occured whilst trying to retrieve DeliveryNoteConsolidationPoco with ID: [{0}]", deliveryNoteId));
                throw;
            }
        }

        /// <summary>
        /// Unlike the delivery-note lookups, this reverse-direction method uses FirstOrDefault.
        /// Duplicate matches are tolerated rather than raising an error.
        /// </summary>
        public Guid GetCollectionNoteForAgentInventory(Guid agentInventoryId)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    m_Logger.Debug(x => x.Message("About to query [System].[AgentInventoryCollectionNote] for CollectionNoteAgentInventoryPoco whereAgentInventoryID: [{0}]", agentInventoryId));
                    // With no ORDER BY, which collection note is returned when several rows match
                    // the inventory ID depends on the database.
                    var result = database.FirstOrDefault<CollectionNoteAgentInventoryPoco>("WHERE AgentInventoryID = @0", agentInventoryId);

                    return result != null ? result.CollectionNoteId : Guid.Empty;
                }
            }
            catch (Exception)
            {
                m_Logger.Error(x => x.Message("An Unexpected error occured whilst trying to retrieve CollectionNoteAgentInventoryPoco by AgentInventoryID: [{0}]", agentInventoryId));
                throw;
            }
        }

        public Guid GetDeliveryNoteForConsolidation(Guid consolidationId)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    m_Logger.Debug(x => x.Message("About to query [System].[ConsolidationDeliveryNote] for DeliveryNoteConsolidationPoco whereConsolidationID: [{0}]", consolidationId));
                    // This is the inverse of GetConsolidationIdentifierRelatedToDeliveryNote over
                    // the same poco. Here it filters on ConsolidationID and returns the first
                    // row's DeliveryNoteId.
                    var result = database.FirstOrDefault<DeliveryNoteConsolidationPoco>("WHERE ConsolidationID = @0", consolidationId);

                    return result != null ? result.DeliveryNoteId : Guid.Empty;
                }
            }
            catch (Exception)
            {
                m_Logger.Error(x => x.Message("An Unexpected error occured whilst trying to retrieve DeliveryNoteConsolidationPoco by ConsolidationID: [{0}]", consolidationId));
                throw;
            }
        }

        public Guid GetDeliveryNoteForShipment(Guid shipmentId)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    m_Logger.Debug(x => x.Message("About to query [System].[ShipmentDeliveryNote] for DeliveryNoteShipmentPoco whereShipmentID: [{0}]", shipmentId));
                    // This is the inverse of GetShipmentIdentifierRelatedToDeliveryNote. If a
                    // shipment has several delivery notes, an arbitrary first one is returned.
                    var result = database.FirstOrDefault<DeliveryNoteShipmentPoco>("WHERE ShipmentID = @0", shipmentId);

                    return result != null ? result.DeliveryNoteId : Guid.Empty;
                }
            }
            catch (Exception)
            {
                m_Logger.Error(x => x.Message("An Unexpected error occured whilst trying to retrieve DeliveryNoteShipmentPoco by ShipmentID: [{0}]", shipmentId));
                throw;
            }
        }

        public Guid GetCollectionNoteForQuanebexInventory(Guid quanebexInventoryId)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    m_Logger.Debug(x => x.Message("About to query [System].[QuanebexInventoryCollectionNote] for CollectionNoteQuanebexInventoryPoco whereQuanebexInventoryID: [{0}]", quanebexInventoryId));
                    // This takes the first matching row, so the result for an inventory item
                    // linked to several collection notes is not fixed.
                    var result = database.FirstOrDefault<CollectionNoteQuanebexInventoryPoco>("WHERE QuanebexInventoryID = @0", quanebexInventoryId);

                    return result != null ? result.CollectionNoteId : Guid.Empty;
                }
            }
            catch (Exception)
            {
                m_Logger.Error(x => x.Message("An Unexpected error occured whilst trying to retrieve CollectionNoteQuanebexInventoryPoco by QuanebexInventoryID: [{0}]", quanebexInventoryId));
                throw;
            }
        }

        public Guid GetCollectionNoteForJob(Guid jobHeaderId)
        {
            try
            {
                // The query walks job header to its task statuses, then to their linked collection
                // notes. A job with several task statuses can yield several IDs, of which only one
                // is kept below.
                var query = Sql.Builder
                    .Append("Select [JTSCN].[CollectionNoteID]")
                    .From("[Job].[JobTaskStatus] [JTS]")
                    .InnerJoin("[Job].[JobTaskStatusCollectionNote] [JTSCN]")
                    .On("[JTS].[JobTaskStatusID] = [JTSCN].[JobTaskStatusID]")
                    .Where("[JTS].[JobHeaderID] = @0", jobHeaderId);

                // query.SQL holds the text with the @0 placeholder, not the job ID. The ID value
                // itself appears only in the error log.
                m_Logger.Debug(x => x.Message("About to query database with the following query: [{0}]", query.SQL));
                using (var dataBase = m_DatabaseProvider.GetDatabase())
                {
                    // The single selected column maps straight to Guid. With no matching row,
                    // FirstOrDefault yields default(Guid), which is Guid.Empty, matching the other
                    // methods' "not found" value.
                    return dataBase.FirstOrDefault<Guid>(query);
                }
            }
            catch (Exception ex)
            {
                // Unlike the other methods, this one attaches the caught exception to the log
                // entry as well as rethrowing it.
                m_Logger.Error(x => x.Message("An Unexpected error occured whilst trying to retrieve CollectionNoteID by JobHeaderID: [{0}]", jobHeaderId).Exception(ex));
                throw;
            }
        }
    }
}
