/*
 * Soft-deletes a shipment, first running every job header linked to it through DeleteJob and then
 * flagging the shipment row itself. Everything runs on the caller's IDatabase.
 */
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using PetaPoco;

namespace CYRETIX.Archiving.SequoiaDataProvider.DeleteImplementation
{
    internal class DeleteShipment
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public void DeleteShipmentHierarchy(IDatabase database, Guid shipmentId)
        {
            Delete_Jobs(database, shipmentId);
            Delete_Shipment(database, shipmentId);
        }

        private void Delete_Jobs(IDatabase database, Guid shipmentId)
        {
            // This has no IsDeleted filter, so job headers already flagged are processed again.
            var jobIdsSql = Sql.Builder
                .Select("JobHeaderID")
                .From("[Job].[JobHeader]")
                .Where("ShipmentID = @0", shipmentId);

            var jobIds = database.Fetch<Guid?>(jobIdsSql);
            
            // Only a null result returns early; an empty list just makes the loop run zero times.
            if (jobIds == null)
            {
                return;
            }
            
            var deleteJob = new DeleteJob();
            
            foreach (var jobId in jobIds)
            {
                if (!jobId.HasValue)
                {
                    continue;
                }

                Logger.Debug($"About to soft delete job id [{jobId}] associated to shipment id [{shipmentId}]");
                // Each job's agent inventories and declarations are handled before the job header
                // is flagged.
                deleteJob.DeleteJobHierarchy(database, jobId.Value);
            }
        }

        private void Delete_Shipment(IDatabase database, Guid shipmentId)
        {
            Logger.Debug($"About to soft delete table [Shipment].[Shipment] associated to shipment id [{shipmentId}]");
            // The shipment is flagged last, after its jobs, and stamped with local server time.
            database.Execute(new Sql(@"Update [Shipment].[Shipment] Set [IsDeleted] = 1, ModifiedOn = @0 WHERE [Shipment].[Shipment].ShipmentID = @1", System.DateTime.Now, shipmentId));
        }
    }
}
