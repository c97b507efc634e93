/*
 * Resolves which parent record a collection note or delivery note belongs to, links a shipment to
 * a consolidation, and finds the removal tied to an agent inventory. The six note lookups only log
 * and then delegate to a new helper built on the shared m_DatabaseProvider. The linking and
 * removal methods open their own database from that provider and enlist it before any query. Both
 * log failures and rethrow them, so callers still receive the exception.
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
    public partial class DataProvider : IEntityLinkingDataProvider
    {
        #region IEntityLinkingDataProvider

        /// <summary>
        /// Gets the job header id associated to a collection note
        /// </summary>
        public Guid? GetJobHeaderAssociatedToCollectionNote(Guid collectionNoteId)
        {
            // The message is formatted inside the lambda, so string.Format runs only if the logger
            // invokes the delegate.
            m_Logger.Debug(x => x.Message(string.Format(
                "Request received to get ID of Job Header associated to Collection Note ID: [{0}]", collectionNoteId)));

            // A fresh helper is built on every call, so no state carries over between lookups. The
            // other collection-note methods reuse this pattern with different getters on the same
            // helper type.
            return new GetParentAssociatedToCollectionNoteImpl(m_DatabaseProvider)
                .GetJobHeaderAssociatedToCollectionNote(collectionNoteId);
        }

        /// <summary>
        /// Gets the QUANEBEX inventory id associated to a collection note
        /// </summary>
        public Guid? GetQuanebexInventoryAssociatedToCollectionNote(Guid collectionNoteId)
        {
            m_Logger.Debug(x => x.Message(string.Format(
                "Request received to get ID of QUANEBEX Inventory associated to Collection Note ID: [{0}]", collectionNoteId)));

            return new GetParentAssociatedToCollectionNoteImpl(m_DatabaseProvider)
                .GetQuanebexInventoryAssociatedToCollectionNote(collectionNoteId);
        }

        /// <summary>
        /// Gets the agent inventory id associated to a collection note
        /// </summary>
        public Guid? GetAgentInventoryAssociatedToCollectionNote(Guid collectionNoteId)
        {
            m_Logger.Debug(x => x.Message(string.Format(
                "Request received to get ID of Agent Inventory associated to Collection Note ID: [{0}]", collectionNoteId)));

            return new GetParentAssociatedToCollectionNoteImpl(m_DatabaseProvider)
                .GetAgentInventoryAssociatedToCollectionNote(collectionNoteId);
        }

        /// <summary>
        /// Gets the job header id associated to a delivery note
        /// </summary>
        public Guid? GetJobHeaderAssociatedToDeliveryNote(Guid deliveryNoteId)
        {
            m_Logger.Debug(x => x.Message(string.Format(
                "Request received to get ID of Job Header associated to Delivery Note ID: [{0}]", deliveryNoteId)));

            // Delivery-note lookups use a separate helper type from collection notes but share the
            // same provider.
            return new GetParentAssociatedToDeliveryNoteImpl(m_DatabaseProvider)
                .GetJobHeaderAssociatedToDeliveryNote(deliveryNoteId);
        }

        /// <summary>
        /// Gets the shipment id associated to a delivery note
        /// </summary>
        public Guid? GetShipmentAssociatedToDeliveryNote(Guid deliveryNoteId)
        {
            m_Logger.Debug(x => x.Message(string.Format(
                "Request received to get ID of Shipment associated to Delivery Note ID: [{0}]", deliveryNoteId)));

            return new GetParentAssociatedToDeliveryNoteImpl(m_DatabaseProvider)
                .GetShipmentAssociatedToDeliveryNote(deliveryNoteId);
        }

        /// <summary>
        /// Gets the consolidation id associated to a delivery note
        /// </summary>
        public Guid? GetConsolidationAssociatedToDeliveryNote(Guid deliveryNoteId)
        {
            m_Logger.Debug(x => x.Message(string.Format(
                "Request received to get ID of Consolidation associated to Delivery Note ID: [{0}]", deliveryNoteId)));

            return new GetParentAssociatedToDeliveryNoteImpl(m_DatabaseProvider)
                .GetConsolidationAssociatedToDeliveryNote(deliveryNoteId);
        }

        /// <summary>
        /// Links a shipment to a consolidation
        /// </summary>
        public void LinkShipmentToConsolidation(Guid shipmentId, Guid consolidationId)
        {
            m_Logger.Debug(x => x.Message(string.Format(
                "Processing request to link ShipmentID: [{0}] to ConsolidationID: [{1}]. Querying database to fetch shipment", 
                shipmentId, consolidationId)));

            // The catch below logs and rethrows, which covers both the validation exceptions and
            // database errors.
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    // Enlist runs before any read or write, so the fetch, the checks and the
                    // update all run inside that enlistment.
                    using (db.Enlist())
                    {
                        // The WHERE fragment has no SELECT, so PetaPoco builds the column list and
                        // table from ShipmentPoco. A missing row yields null rather than an
                        // exception.
                        var shipment = db.FirstOrDefault<ShipmentPoco>("Where ShipmentID = @0", shipmentId);
                        if (shipment == null)
                        {
                            throw new InvalidOperationException(string.Format("No shipment exists with ID: [{0}]",
                                shipmentId));
                        }

                        // Re-linking is refused. A shipment already pointing at consolidation X
                        // throws with X in the message, and only a shipment whose ConsolidationId
                        // is null reaches the update.
                        if (shipment.ConsolidationId.HasValue)
                        {
                            throw new InvalidOperationException(string.Format(
                                "Shipment with ID: [{0}] is already associated to ConsolidationID: [{1}]", shipmentId,
                                shipment.ConsolidationId.Value));
                        }

                        // Build query string
                        var queryString = Sql.Builder
                            .Append("Update [Shipment].[Shipment] SET [ConsolidationID] = @0 WHERE [ShipmentID] = @1",
                                consolidationId, shipmentId);

                        // Both checks above throw before this point, so the update only ever runs
                        // for an existing, unlinked shipment.
                        m_Logger.Debug(x =>
                            x.Message(string.Format("About to update shipment by setting ConsolidationID: [{0}]", consolidationId)));

                        // The update is issued as raw SQL against [Shipment].[Shipment] rather
                        // than by saving the fetched poco. Only the ConsolidationID column is
                        // written.
                        db.Execute(queryString);
                    }
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(
                    x =>
                        x.Message("An unexpected exception occured when trying to LinkShipmentToConsolidation" +
                                  string.Format("for ShipmentID: [{0}] and ConsolidationID: [{1}]", shipmentId,
                                      consolidationId))
                            .Exception(ex));
                // A bare throw keeps the original stack trace after logging.
                throw;
            }

        }

        /// <summary>
        /// Gets the id of the declaration removal associated to the agent inventory with the specified id
        /// </summary>
        public Guid? GetRemovalDeclarationAssociatedToAgentInventory(Guid agentInventoryId)
        {
            // The removal is found in two hops: agent inventory to declaration link, then
            // declaration to removal.
            try
            {
                m_Logger.Debug(x => x.Message("About to get removal declaration id for agent inventory ID [{0}]",
                    agentInventoryId, agentInventoryId));

                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    using (db.Enlist())
                    {
                        // The shared helper is given the same db instance, so its query runs on
                        // this connection and enlistment.
                        var agentInventoryDeclarationLink = GetAgentInventoryDeclarationLinkFromAgentInventoryId(db, agentInventoryId);

                        // With no declaration link, the method returns null without querying
                        // removals.
                        if (agentInventoryDeclarationLink == null)
                            return default(Guid?);

                        // SingleOrDefault returns null when no row matches but throws if several
                        // rows share the DeclarationID. That exception reaches the catch below.
                        var declarationRemovalLink = db.SingleOrDefault<DeclarationRemovalPoco>("WHERE [DeclarationID] = @0",
                            agentInventoryDeclarationLink.DeclarationId);
                        
                        // A link with DeclarationId D and no removal row for D also yields null,
                        // so callers cannot tell which hop was missing.
                        return declarationRemovalLink == null ? default(Guid?) : declarationRemovalLink.RemovalId;
                    }
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(
                    x =>
                        x.Message(string.Format("An unexpected exception occured when trying to get removal declaration id " +
                                  "for agent inventory ID [{0}]",
                            agentInventoryId))
                            .Exception(ex));
                // Rethrowing means a database failure is never turned into a null result.
                throw;
            }
        }
        #endregion


    }
}
