/*
 * Soft-deletes one NCTS movement and the shipments and agent inventories attached to it. The
 * consignment link table is read twice, once for shipment IDs and once for agent inventory IDs.
 * The shipments are handled first, then the inventories, and the movement row is flagged last. A
 * shipment that belongs to a consolidation is removed by deleting the whole consolidation; any
 * other shipment is deleted on its own. Every step uses the caller's IDatabase.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using PetaPoco;

namespace CYRETIX.Archiving.SequoiaDataProvider.DeleteImplementation
{
    internal class DeleteNctsMovement
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public void DeleteNctsMovementHierarchy(IDatabase database, Guid nctsMovementId)
        {
            Delete_AssociatedShipmentsAndAgentInventories(database, nctsMovementId);
            Delete_NctsMovement(database, nctsMovementId);
        }

        private void Delete_AssociatedShipmentsAndAgentInventories(IDatabase database, Guid nctsMovementId)
        {
            var shipmentIdsSql = Sql.Builder
                .Select("ShipmentID")
                .From("[Ncts].[NctsShipmentConsignment]")
                .Where("NctsMovementID = @0", nctsMovementId);
            // Reads as nullable Guids because a consignment row may lack a shipment; those nulls
            // are skipped later.
            var shipmentIds = database.Fetch<Guid?>(shipmentIdsSql);

            // A second pass over the same consignment rows, collecting the inventory column
            // instead.
            var agentInventoryIdsSql = Sql.Builder
                .Select("AgentInventoryID")
                .From("[Ncts].[NctsShipmentConsignment]")
                .Where("NctsMovementID = @0", nctsMovementId);
            var agentInventoryIds = database.Fetch<Guid?>(agentInventoryIdsSql);

            // Shipments go before inventories, and both finish before the movement is flagged.
            Delete_Shipments(database, shipmentIds);
            Delete_AgentInventories(database, agentInventoryIds);
        }

        private void Delete_Shipments(IDatabase database, List<Guid?> shipmentIds)
        {
            if (shipmentIds == null || !shipmentIds.Any())
            {
                return;
            }
            
            var deleteConsolidation = new DeleteConsolidation();
            var deleteShipment = new DeleteShipment();
            
            // If two shipments share a consolidation, DeleteConsolidationHierarchy runs once for
            // each of them with the same ID.
            foreach (var shipmentId in shipmentIds)
            {
                if (!shipmentId.HasValue)
                {
                    continue;
                }
                // The NOT NULL filter means any returned row is a real consolidation ID, so an
                // empty result means the shipment is standalone.
                var shipmentConsolidationIdSql = Sql.Builder
                    .Select("ConsolidationID")
                    .From("[Shipment].[Shipment]")
                    .Where("ShipmentID = @0 and ConsolidationID is not NULL", shipmentId);

                var shipmentConsolidationId = database.Fetch<Guid?>(shipmentConsolidationIdSql);

                if (shipmentConsolidationId == null || !shipmentConsolidationId.Any())
                {
                    deleteShipment.DeleteShipmentHierarchy(database, shipmentId.Value);
                }
                else
                {
                    // A second guard on the first ID before unwrapping; only the first
                    // consolidation row is used.
                    if (shipmentConsolidationId.First().HasValue)
                    {
                        deleteConsolidation.DeleteConsolidationHierarchy(database, shipmentConsolidationId.First().Value);
                    }
                }
            }
        }

        private void Delete_AgentInventories(IDatabase database, List<Guid?> agentInventoryIds)
        {
            if (agentInventoryIds == null || !agentInventoryIds.Any())
            {
                return;
            }
            
            var deleteAgentInventory = new DeleteAgentInventory();
            // Null inventory IDs from consignment rows without an inventory are skipped, not
            // passed on.
            foreach (var agentInventoryId in agentInventoryIds)
            {
                if (!agentInventoryId.HasValue)
                {
                    continue;
                }

                deleteAgentInventory.DeleteAgentInventoryHierarchy(database, agentInventoryId.Value);
            }
        }

        private void Delete_NctsMovement(IDatabase database, Guid nctsMovementId)
        {
            Logger.Debug($"About to delete table [Ncts].[NctsMovement] associated to nctsmovement id [{nctsMovementId}]");
            // A soft delete: IsDeleted is set to 1 and ModifiedOn to local time, and the row stays
            // in place.
            database.Execute(new Sql("UPDATE [Ncts].[NctsMovement] SET IsDeleted = 1, ModifiedOn = @0 WHERE NctsMovementID = @1", System.DateTime.Now, nctsMovementId));
        }
    }
}
