/*
 * Retires a consolidation on the caller's database: each shipment whose ConsolidationID matches is
 * handed to DeleteShipment.DeleteShipmentHierarchy, and only after that loop is the consolidation
 * row flagged. An exception from any shipment ends the run before the consolidation is touched.
 */
using CYRETIX.Common.Logging;
using System;
using System.Linq;
using System.Reflection;
using PetaPoco;

namespace CYRETIX.Archiving.SequoiaDataProvider.DeleteImplementation
{
    internal class DeleteConsolidation
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public void DeleteConsolidationHierarchy(IDatabase database, Guid consolidationId)
        {
            Delete_Shipments(database, consolidationId);
            Delete_Consolidation(database, consolidationId);
        }

        private void Delete_Shipments(IDatabase database, Guid consolidationId)
        {
            var sql = PetaPoco.Sql.Builder.Select("ShipmentID").From($"[Shipment].[Shipment]").Where("ConsolidationID = @0", consolidationId);
            // Ids are read as nullable Guids and null entries are skipped; one DeleteShipment
            // instance serves every shipment in the loop, and an empty list skips straight past
            // it.
            var shipmentIds = database.Fetch<Guid?>(sql);
            if (shipmentIds == null)
                return;

            var deleteShipment = new DeleteShipment();
            foreach (var shipmentId in shipmentIds)
            {
                if (shipmentId.HasValue)
                {
                    Logger.Debug($"About to delete shipment id [{shipmentId}] associated to consolidation id [{consolidationId}]");
                    deleteShipment.DeleteShipmentHierarchy(database, shipmentId.Value);
                }
            }
        }

        private void Delete_Consolidation(IDatabase database, Guid consolidationId)
        {
            Logger.Debug($"About to delete table [Consolidation].[Consolidation] associated to consolidation id [{consolidationId}]");
            // The row stays in place; only IsDeleted is set to 1 and ModifiedOn stamped with the
            // process's local time.
            database.Execute(new PetaPoco.Sql(
                @"Update [Consolidation].[Consolidation] Set [IsDeleted] = 1, ModifiedOn = @0 WHERE [Consolidation].[Consolidation].ConsolidationID = @1",DateTime.Now, consolidationId));
        }
    }
}
