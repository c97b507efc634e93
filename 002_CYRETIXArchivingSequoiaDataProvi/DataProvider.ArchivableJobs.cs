/*
 * Builds archive data for a job or a shipment by reading rows through PetaPoco and mapping them
 * into poco trees. GetArchivableJob opens one database connection and passes it to every helper it
 * calls, so all reads for a request share that connection. It loads the job hierarchy, looks up
 * agent inventory as the shipment only for import job types, and wraps the result as a single
 * shipment inside an ArchiveDataPoco. GetShipment assembles a shipment with its linked jobs,
 * optional job costing and the documents tied to the shipment and costing ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Archiving.ServiceModel.Types;
using CYRETIX.Archiving.DataProvider.Contracts;
using CYRETIX.Archiving.SequoiaDataProvider.Pocos;
using CYRETIX.Common.DataAccess.PetaPoco;

namespace CYRETIX.Archiving.SequoiaDataProvider
{
    public partial class DataProvider : ISequoiaDataProvider
    {
        private ShipmentDataPoco GetShipment(IDatabase database, Guid shipmentId)
        {
            Logger.Debug(x => x.Message("Invoking database to Fetch Shipment summary for ShipmentID: [{0}]", shipmentId));
            // PetaPoco completes the select from the poco's mapping when given only a where
            // clause; the result is null when no row matches.
            var shipment = database.FirstOrDefault<ShipmentSummaryPoco>("Where [ShipmentID] = @0", shipmentId);
            if (shipment == null)
            {
                Logger.Error(x => x.Message("Unable to find Shipment with ID: [{0}]", shipmentId));
                return null;
            }

            // Jobs can end up null here, because GetJobsLinkedToShipment returns null rather than
            // an empty list when no job is linked.
            var mappedShipment = new ShipmentDataPoco
            {
                ShipmentId = shipment.ShipmentId,
                Master = shipment.Master,
                House = shipment.House,
                CreatedOn = shipment.CreatedOn,
                Jobs = GetJobsLinkedToShipment(database, shipmentId)
            };

            Logger.Debug(x => x.Message("Attempting to retrieve JobCosting information for ShipmentID: [{0}]", shipmentId));
            // Collects every id whose documents should be archived. The shipment id is always
            // included, and the costing header id is added only when costing exists, so a shipment
            // with costing passes two ids to GetAssociatedDocuments.
            var recordsToArchive = new List<Guid> { shipmentId };
            var jobCosting = GetJobCostingInformation(database, shipmentId);
            if (jobCosting != null)
            {
                Logger.Debug(x => x.Message("Job Costing data found."));
                mappedShipment.JobCosting = new JobCostingDataPoco { InvoiceNumbers = jobCosting.InvoiceNumbers };
                recordsToArchive.Add(jobCosting.JobCostingHeaderId);
            }

            Logger.Debug(x => x.Message("About to retrieve Documents associated with ShipmentID: [{0}]", shipmentId));
            mappedShipment.Documents = GetAssociatedDocuments(database, recordsToArchive);

            return mappedShipment;
        }

        private IList<JobDataPoco> GetJobsLinkedToShipment(IDatabase database, Guid shipmentId)
        {
            // Reads the job header ids of task statuses linked to this shipment, skipping task
            // statuses flagged as deleted.
            var query = Sql.Builder
                .Select("[JTS].[JobHeaderID]")
                .From("[Job].[JobTaskStatus] [JTS]")
                .InnerJoin("[Job].[JobTaskStatusShipment] [JTSS]").On("[JTSS].[JobTaskStatusID] = [JTS].[JobTaskStatusID]")
                .Where("[JTSS].[ShipmentID] = @0 AND [JTS].[IsDeleted] = 0", shipmentId);

            Logger.Debug(x => x.Message("About to Fetch Job Ids associated with ShipmentID: [{0}] using query: {1}", shipmentId, query.SQL));
            var jobIds = database.Fetch<Guid>(query);
            // An empty result becomes null rather than an empty list, and that null is stored in
            // the shipment's Jobs.
            if (jobIds == null || !jobIds.Any())
            {
                Logger.Debug(x => x.Message("No jobs associated to ShipmentID: [{0}]", shipmentId));
                return null;
            }

            Logger.Debug(x => x.Message("Database returned [{0}] JobIds associated with ShipmentID: [{1}]", jobIds.Count, shipmentId));
            return GetHierarchyForJobs(database, jobIds);
        }

        public ArchiveDataPoco GetArchivableJob(Guid jobId)
        {
            Logger.Debug(x => x.Message("Request reveiced to GetArchivableJob for JobID:[{0}]", jobId));

            using (var database = m_DatabaseProvider.GetDatabase(ConnectionString, ProviderName))
            {
                // The null-conditional guards against GetHierarchyForJobs returning null. Only the
                // first mapped job is kept, since one id was requested.
                var mappedJob = (GetHierarchyForJobs(database, new List<Guid> { jobId }))?.FirstOrDefault();
                if (mappedJob == null)
                {
                    Logger.Error(x => x.Message("No Job found with ID: [{0}]", jobId));
                    return null;
                }

                // The comparison ignores case, so "air import" also matches. Any other job type
                // gets an empty shipment that only carries the job.
                var shipmentData = mappedJob.JobType.Equals("Air Import", StringComparison.InvariantCultureIgnoreCase)
                    || mappedJob.JobType.Equals("Road Import", StringComparison.InvariantCultureIgnoreCase)
                    ? GetAgentInventoryAssociatedToJob(database, jobId)
                    : new ShipmentDataPoco();

                // Set after either branch, so the job always sits under exactly one shipment,
                // whether or not inventory was found.
                shipmentData.Jobs = new List<JobDataPoco> { mappedJob };
                var archivableJob = new ArchiveDataPoco();
                archivableJob.Shipments = new List<ShipmentDataPoco> { shipmentData };

                Logger.Debug(x => x.Message("Returning mapped data for JobID: [{0}]", jobId));
                return archivableJob;
            }
        }

        private ShipmentDataPoco GetAgentInventoryAssociatedToJob(IDatabase database, Guid jobId)
        {
            Logger.Debug(x => x.Message("Fetching AgentInventory associated to Air Import Job with ID: [{0}]", jobId));
            var query = Queries.GetAgentInventoryAssociatedToJobQuery(jobId);
            AgentInventorySummaryPoco agentInventorySummaryPoco = database.FirstOrDefault<AgentInventorySummaryPoco>(query);
            if (agentInventorySummaryPoco == null)
            {
                Logger.Debug(x => x.Message("No AgentInventory found associated to JobID: [{0}]", jobId));
                // Still returns a shipment, with its Type set and ShipmentId left as the default
                // Guid. This lets the caller attach the job without checking for null.
                return new ShipmentDataPoco
                {
                    Type = "Import Inventory"
                };
            }

            Logger.Debug(x => x.Message("Mapping AgentInventory information for AgentInventoryID: [{0}]", agentInventorySummaryPoco.AgentInventoryId));
            // Master joins the prefix and master number with a hyphen. For example, prefix "123"
            // and master "45678901" give "123-45678901".
            return new ShipmentDataPoco
            {
                ShipmentId = agentInventorySummaryPoco.AgentInventoryId,
                Type = "Import Inventory",
                Master = string.Format("{0}-{1}", agentInventorySummaryPoco.AirWaybillPrefix, agentInventorySummaryPoco.AirWaybillMaster),
                House = agentInventorySummaryPoco.AirWaybillHouse,
                Split = agentInventorySummaryPoco.AirWaybillSplitReference,
                CreatedOn = agentInventorySummaryPoco.CreatedOn
            };
        }
    }
}
