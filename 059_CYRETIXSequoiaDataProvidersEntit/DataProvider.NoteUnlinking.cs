using System;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco
{
    /// <summary>
    /// Concrete implementation of <see cref="IEntityLinkingDataProvider"/> using PetaPoco.
    /// </summary>
    public partial class DataProvider : IEntityLinkingDataProvider
    {
        #region Public IEntityLinkingDataProvider Methods

        /// <summary>
        /// Removes the <see cref="CollectionNoteDtoWithLinkId"/> represented by <paramref name="collectionNoteId"/> from
        /// the <see cref="AgentInventoryWithReferencedEntities" /> represented by <paramref name="agentInventoryId"/>
        /// </summary>
        /// <param name="collectionNoteId">A <see cref="Guid"/> representation of the <see cref="CollectionNoteDtoWithLinkId"/>'s Id to unlink.</param>
        /// <param name="agentInventoryId">A <see cref="Guid"/> representation of the <see cref="AgentInventoryWithReferencedEntities" />'s Id to unlink from.</param>
        public void UnlinkCollectionNoteFromAgentInventory(Guid collectionNoteId, Guid agentInventoryId)
        {
            try
            {
                m_Logger.Debug(x => x.Message("About to delete row from [System].[AgentInventoryCollectionNote] where CollectionNoteID: [{0}] AND AgentInventoryID: [{1}]", collectionNoteId, agentInventoryId));

                using (IDatabase db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    var collectionNoteToAgentInventoryPoco = db.SingleOrDefault<CollectionNoteAgentInventoryPoco>("Where CollectionNoteID = @0 AND AgentInventoryID = @1", collectionNoteId, agentInventoryId);

                    if (collectionNoteToAgentInventoryPoco != null)
                        db.Delete(collectionNoteToAgentInventoryPoco);
                    else
                    {
                        m_Logger.Debug(x => x.Message("Did not find a record to delete from [System].[AgentInventoryCollectionNote] with CollectionNoteID: [{0}] AND AgentInventoryID: [{1}]", collectionNoteId, agentInventoryId));
                    }
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("An unexpected error occured whilst trying to delete from [System].[AgentInventoryCollectionNote] with CollectionNoteID: [{0}] AND AgentInventoryID: [{1}]", collectionNoteId, agentInventoryId).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Removes the <see cref="DeliveryNoteDto"/> represented by <paramref name="deliveryNoteId"/> from
        /// the <see cref="ConsolidationWithReferencedEntities" /> represented by <paramref name="consolidationId"/>
        /// </summary>
        /// <param name="deliveryNoteId">A <see cref="Guid"/> representation of the <see cref="DeliveryNoteDto"/>'s Id to unlink.</param>
        /// <param name="consolidationId">A <see cref="Guid"/> representation of the <see cref="ConsolidationWithReferencedEntities" />'s Id to unlink from.</param>
        public void UnlinkDeliveryNoteFromConsolidation(Guid deliveryNoteId, Guid consolidationId)
        {
            try
            {
                m_Logger.Debug(x => x.Message("About to delete row from [System].[ConsolidationDeliveryNote] where DeliveryNoteID: [{0}] AND ConsolidationID: [{1}]", deliveryNoteId, consolidationId));
                using (IDatabase db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    var deliveryNoteToConsolidationPoco = db.SingleOrDefault<DeliveryNoteConsolidationPoco>("Where DeliveryNoteID = @0 AND ConsolidationID = @1", deliveryNoteId, consolidationId);

                    if (deliveryNoteToConsolidationPoco != null)
                        db.Delete(deliveryNoteToConsolidationPoco);
                    else
                    {
                        m_Logger.Debug(x => x.Message("Did not find a record to delete from [System].[ConsolidationDeliveryNote] with DeliveryNoteID: [{0}] AND ConsolidationID: [{1}]", deliveryNoteId, consolidationId));
                    }
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("An unexpected error occured whilst trying to delete from [System].[ConsolidationDeliveryNote] with DeliveryNoteID: [{0}] AND ConsolidationID: [{1}]", deliveryNoteId, consolidationId).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Removes the <see cref="DeliveryNoteDto"/> represented by <paramref name="deliveryNoteId"/> from
        /// the <see cref="ShipmentWithReferencedEntities" /> represented by <paramref name="shipmentId"/>
        /// </summary>
        /// <param name="deliveryNoteId">A <see cref="Guid"/> representation of the <see cref="DeliveryNoteDto"/>'s Id to unlink.</param>
        /// <param name="shipmentId">A <see cref="Guid"/> representation of the <see cref="ShipmentWithReferencedEntities" />'s Id to unlink from.</param>
        public void UnlinkDeliveryNoteFromShipment(Guid deliveryNoteId, Guid shipmentId)
        {
            try
            {
                m_Logger.Debug(x => x.Message("About to delete row from [System].[ShipmentDeliveryNote] where DeliveryNoteID: [{0}] AND ShipmentID: [{1}]", deliveryNoteId, shipmentId));
                using (IDatabase db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    var deliveryNoteToShipmentlPoco = db.SingleOrDefault<DeliveryNoteShipmentPoco>("Where DeliveryNoteID = @0 AND ShipmentID = @1", deliveryNoteId, shipmentId);

                    if (deliveryNoteToShipmentlPoco != null)
                        db.Delete(deliveryNoteToShipmentlPoco);
                    else
                    {
                        m_Logger.Debug(x => x.Message("Did not find a record to delete from [System].[ShipmentDeliveryNote] with DeliveryNoteID: [{0}] AND ShipmentID: [{1}]", deliveryNoteId, shipmentId));
                    }
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("An unexpected error occured whilst trying to delete from [System].[ShipmentDeliveryNote] with DeliveryNoteID: [{0}] AND ShipmentID: [{1}]", deliveryNoteId, shipmentId).Exception(ex));
                throw;
            }
        }
        #endregion
    }
}
