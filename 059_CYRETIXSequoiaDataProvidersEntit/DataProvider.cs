/*
 * Links an agent inventory record to a job header and records that link against the job's
 * inventory-consignment task, all through one database obtained from the injected provider and one
 * enlisted scope. The method first looks up any existing link for the inventory. It returns early
 * if that link already points to the same job, and refuses a different job. It then checks that
 * the job is an air or road import. It writes a job-to-inventory row, then either reuses an open,
 * undeleted task status row for the inventory task or inserts a new one. Last, it inserts a row
 * tying the inventory to that status.
 */
using System;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Common.DataAccess.PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco
{
    public partial class DataProvider : IEntityLinkingDataProvider
    {
        /// <summary>
        /// Supplies a fresh database object per call. Each public operation disposes its own
        /// database and does not keep it in a field.
        /// </summary>
        private readonly IDatabaseProvider m_DatabaseProvider;

        private const string ImportAirCustomsActionTaskKey = "jobTask://imports.air.customsAction";
        private const string ExportAirCustomsActionTaskKey = "jobTask://exports.air.customsAction";
        private const string ExportAirCustomsActionTaskId = "3BD897C6-4AB3-497F-9F09-9E3F00F2E167";
        private const string ExportOceanCustomsActionTaskKey = "jobTask://exports.ocean.customsAction";
        private const string ExportOceanCustomsActionTaskId = @"C84FCF4A-D222-4578-9569-9E7500D492CD";
        private const string ImportOceanCustomsActionTaskKey = "jobTask://imports.ocean.customsAction";
        private const string ExportRoadCustomsActionTaskKey = "jobTask://exports.road.customsAction";
        private const string ExportRoadCustomsActionTaskId = @"FFC38E0C-C71C-4E76-A963-8A1FF51651C9";
        private const string ImportRoadCustomsActionTaskKey = "jobTask://imports.road.customsAction";
        /// <summary>
        /// Identifies the task row, looked up by its TaskKey column, that every inventory link is
        /// recorded against, whatever the job's transport mode.
        /// </summary>
        private const string InventoryActionTaskKey = "jobTask://imports.air.inventoryConsignment";
        private const string CustomsWarehouseTaskKey = "jobTask://customswarehouse.stockHeader";
        private const string ExportDepTaskKey = "jobTask://dep.arriveGoods";

        /// <summary>
        /// The logger is created per instance and tagged with the declaring type found by
        /// reflection, so log entries carry this class's type.
        /// </summary>
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        public DataProvider(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        public void LinkAgentInventoryToJob(Guid agentInventoryId, Guid jobHeaderId, Guid userId)
        {
            try
            {
                // The message is built inside a lambda, so formatting is left to the logging
                // service.
                m_Logger.Debug(x => x.Message("Linking AgentInventoryID [{0}] to JobHeader ID [{1}]",
                                              new object[] {agentInventoryId, jobHeaderId}));

                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    // Every read and write below runs inside the scope returned by Enlist. That
                    // scope is disposed when the block exits, including when an exception is
                    // thrown.
                    using (database.Enlist())
                    {
                        // Done before any job checks, so an inventory that is already linked to
                        // this job returns early without loading the job header.
                        var existingJobAgentInventoryLink = GetJobAgentInventoryLinkFromAgentInventoryId(database,
                                                                                                         agentInventoryId);

                        //Cannot reassociate agentInventoryId to a different job
                        if (existingJobAgentInventoryLink != null)
                        {
                            // Example: if inventory A is linked to job J1 and this call asks for
                            // J2, the IDs differ and the call throws. The exception reaches the
                            // outer catch, where it is logged and rethrown.
                            if (!existingJobAgentInventoryLink.JobHeaderId.Equals(jobHeaderId))
                                throw new InvalidOperationException(
                                    string.Format(
                                        "AgentInventory with ID [{0}] is associated to another JobHeader with ID [{1}]",
                                        agentInventoryId, existingJobAgentInventoryLink.JobHeaderId));
                        }

                        //Existing association between agentInventoryId and JobHeaderId
                        //already exists so do nothing.
                        if (existingJobAgentInventoryLink != null)
                        {
                            // This is an idempotent repeat of an earlier link, so no rows are
                            // written and the return skips the rest of the method.
                            if (existingJobAgentInventoryLink.JobHeaderId.Equals(jobHeaderId))
                            {
                                m_Logger.Trace(
                                    x =>
                                    x.Message(
                                        "AgentInventory with ID [{0}] is already associated to JobHeader with ID [{1}]",
                                        new object[] {agentInventoryId, jobHeaderId}));
                                return;
                            }
                        }

                        var jobHeaderPoco = GetJobHeaderPoco(database, jobHeaderId);

                        // The && binds tighter than ||, so this reads as IsExport || (not air AND
                        // not road). Example: a key of "imports.air " trims to end in "air" and
                        // passes if the job is not an export. A key ending in "ocean" fails both
                        // suffix tests and throws. A null JobTypeBuilderKey makes Trim throw, and
                        // that exception is also logged and rethrown.
                        if (jobHeaderPoco.IsExport || !jobHeaderPoco.JobTypeBuilderKey.Trim().EndsWith(@"air", StringComparison.CurrentCultureIgnoreCase)
                            && !jobHeaderPoco.JobTypeBuilderKey.Trim().EndsWith(@"road", StringComparison.CurrentCultureIgnoreCase))
                            throw new InvalidOperationException(
                                string.Format(
                                    "Cannot associate AgentInventory with ID [{0}] to a non-Air or Road Import JobHeader with ID [{1}]",
                                    agentInventoryId, jobHeaderId));

                        // PetaPoco's Single throws unless exactly one task row has this key. A
                        // missing or duplicated task definition therefore stops the link before
                        // anything is written.
                        var jobTask = database.Single<JobTaskPoco>("WHERE TaskKey = @0", InventoryActionTaskKey);

                        //Create a JobAgentInventory record first
                        CreateNewJobAgentInventoryRecord(database, agentInventoryId, jobHeaderId);

                        // Only a status row that is neither completed nor deleted is reused.
                        // SingleOrDefault returns null when none matches and throws if more than
                        // one matches.
                        var existingJobTaskStatus =
                            database.SingleOrDefault<JobTaskStatusPoco>(
                                "WHERE JobHeaderID = @0 AND JobTaskID = @1 AND IsCompleted = @2 AND IsDeleted = @3",
                                jobHeaderId, jobTask.JobTaskId, false, false);

                        //Available JobTaskStatusRecord exists which 
                        //will simply use to link agentInventoryId
                        if (existingJobTaskStatus != null)
                        {
                            m_Logger.Trace(
                                x =>
                                x.Message("Found an available JobTaskStatus record linked with a JobTask key [{0}]",
                                          jobTask.TaskKey));
                            existingJobTaskStatus.CompletedBy = userId;
                            existingJobTaskStatus.CompletedOn = DateTime.Now;
                            existingJobTaskStatus.ModifiedBy = userId;
                            existingJobTaskStatus.ModifiedOn = DateTime.Now;
                            existingJobTaskStatus.IsCompleted = false;
                            // RowVersion is bumped in memory before Update writes the row, so the
                            // stored version advances by one with each link that reuses this
                            // status.
                            existingJobTaskStatus.RowVersion = existingJobTaskStatus.RowVersion + 1;
                            m_Logger.Trace(
                                x =>
                                x.Message("Updating existing JobTaskStatus record with ID [{0}] to 'Complete'",
                                          existingJobTaskStatus.JobTaskStatusId));
                            // The status must be updated before the link row is built, so the link
                            // refers to the same JobTaskStatusId that was just saved.
                            database.Update(existingJobTaskStatus);

                            //Create a link between agentInventory and JobTaskStatus
                            var newJobTaskStatusAgentInventory = CreateNewJobTaskStatusAgentInventory(agentInventoryId,
                                                                                                      existingJobTaskStatus);

                            m_Logger.Trace(
                                x =>
                                x.Message("Creating new JobTaskStatusAgentInventory record with ID [{0}]",
                                          newJobTaskStatusAgentInventory.JobTaskStatusAgentInventoryId));
                            // Each reused status can gain several inventory link rows, one per
                            // call that finds it open.
                            database.Insert(newJobTaskStatusAgentInventory);
                        }

                            //Available JobTaskStatusRecord does not exists so 
                        //will create a new JobTaskStatus record and link agentInventoryId
                        else
                        {
                            //Create a new JobTaskStatus record
                            var newJobTaskStatus = CreateNewJobTaskStatus(jobHeaderId, jobTask, userId, new JobTaskStatusPoco[] {}, false);

                            // The empty array and false are passed straight to the factory. The
                            // resulting object's JobTaskStatusId is what the link row below refers
                            // to.
                            m_Logger.Trace(
                                x => x.Message("Creating new JobTaskStatus record with ID [{0}]", newJobTaskStatus.JobTaskStatusId));
                            // The status row is inserted before its link row, so the link's
                            // JobTaskStatusId refers to a row that already exists.
                            database.Insert(newJobTaskStatus);

                            //Create a link between agentInventory and JobTaskStatus
                            var newJobTaskStatusAgentInventory = CreateNewJobTaskStatusAgentInventory(agentInventoryId,
                                                                                                      newJobTaskStatus);

                            m_Logger.Trace(
                                x =>
                                x.Message("Creating new JobTaskStatusAgentInventory record with ID [{0}]",
                                          newJobTaskStatusAgentInventory.JobTaskStatusAgentInventoryId));
                            database.Insert(newJobTaskStatusAgentInventory);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Both the inventory and job IDs are logged with the exception, whatever failed: a
                // guard, a lookup or a write.
                m_Logger.Error(
                    x =>
                    x.Message(
                        "Unexpected error occurred when attempting to link AgentInventory record with AgentInventoryID [{0}] to JobHeader ID [{1}]",
                        agentInventoryId, jobHeaderId).Exception(ex));
                // A bare throw rethrows the original exception with its stack trace, so callers
                // still see the first failure and not a wrapped one.
                throw;
            }
        }
    }
}
