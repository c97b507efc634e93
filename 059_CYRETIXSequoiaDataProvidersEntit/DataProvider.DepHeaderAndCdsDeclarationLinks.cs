/*
 * Links DEP header and CDS declaration records to jobs through PetaPoco. LinkDepHeaderToJob finds
 * the job task status already tied to a declaration, inserts a new status for the export DEP task
 * just after it, then inserts a row joining that new status to the DEP header. The remaining
 * public methods only read links: one checks for a non-deleted status-to-DEP-header link, and two
 * resolve the AgentInventoryCdsDeclaration link in either direction through private
 * SingleOrDefault helpers. Each public method opens its own database from m_DatabaseProvider, logs
 * failures with the ids involved, and rethrows the exception.
 */
using System;
using System.Data;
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
        /// <summary>
        /// Adds the DEP header to the job as a new, not yet completed export DEP task status. The
        /// declaration must already have a job task status, or the method throws before writing
        /// anything.
        /// </summary>
        public void LinkDepHeaderToJob(Guid depHeaderId, Guid jobHeaderId, Guid associatedDeclarationId, Guid userId)
        {
            try
            {
                m_Logger.Debug(x => x.Message(String.Format("Linking DepHeader ID [{0}] to JobHeader ID [{1}]", depHeaderId, jobHeaderId)));
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    // All reads and both inserts below run inside the scope returned by Enlist,
                    // which is disposed when this block ends.
                    using (db.Enlist())
                    {
                        var jobTaskStatusLinkedToDeclaration = this.GetJobTaskStatusLinkedToDeclaration(db, associatedDeclarationId);

                        // Without an existing status on the declaration there is no DisplayOrder
                        // to place the new task after.
                        if (jobTaskStatusLinkedToDeclaration == null)
                        {
                            throw new InvalidOperationException(String.Format("There is no Job Task Status associated to declaration ID [{0}]", associatedDeclarationId));
                        }

                        // PetaPoco's Single throws if no JobTask, or more than one, has the
                        // ExportDepTaskKey, and the catch below logs and rethrows that.
                        var jobTask = db.Single<JobTaskPoco>("WHERE TaskKey = @0", ExportDepTaskKey);

                        m_Logger.Debug(x => x.Message("No available JobTaskStatus records linked with a JobTask key [{0}]", jobTask.TaskKey));

                        // The new status sorts after the declaration's status: a linked status
                        // with DisplayOrder 30 gives the new entry 40.
                        var jobTaskStatusToCreate = CreateNewJobTaskStatusEntry(jobHeaderId, jobTask, userId,
                                                                                (jobTaskStatusLinkedToDeclaration.DisplayOrder + 10),
                                                                                isCompleted: false); //Do not let cycle times to start automatically



                        m_Logger.Debug(
                            x =>
                            x.Message("Creating new JobTaskStatus record with ID [{0}] and setting to 'Complete'",
                                jobTaskStatusToCreate.JobTaskStatusId));

                        // The status row is inserted first because the link row built next is
                        // created from it.
                        db.Insert(jobTaskStatusToCreate);

                        var newJobTaskStatusDepHeader = CreateNewJobTaskStatusDepHeader(depHeaderId, jobTaskStatusToCreate);

                        m_Logger.Debug(x => x.Message("Creating new JobTaskStatusDepHeader record with ID [{0}]", newJobTaskStatusDepHeader.JobTaskStatusDepHeaderId));
                        db.Insert(newJobTaskStatusDepHeader);
                    }
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Unexpected error occurred when attempting to link DepHeader record with DepHeaderID [{0}] to JobHeader ID [{1}]", depHeaderId, jobHeaderId)
                    .Exception(ex));

                // A bare throw keeps the original exception and its stack trace for the caller.
                throw;
            }
        }

        /// <summary>
        /// Returns the JobTaskStatus DepHeader record associated to the passed in depHeaderId
        /// </summary>
        /// <param name="depHeaderId"></param>
        /// <returns>Returns a <see cref="Guid"/> that is the <c>DepHeaderId</c> for the record found, <c>Guid.Empty</c> is no record found</returns>
        public Guid GetJobTaskStatusDepHeaderRecordAssociatedToDepHeader(Guid depHeaderId)
        {
            m_Logger.Debug(x => x.Message(String.Format("Getting job task status record for DEP Header ID: [{0}]", depHeaderId)));
            // The inner join on JobTaskStatus with IsDeleted = 0 ignores links whose task status
            // has been soft-deleted.
            var sql =
                Sql.Builder.Select("*")
                .From(new[] { "[Job].[JobTaskStatusDepHeader] [JTSDH]" })
                .InnerJoin("[Job].[JobTaskStatus] [JTS]")
                    .On("[JTS].[JobTaskStatusID] = [JTSDH].[JobTaskStatusID]")
                .Where("[JTSDH].[DepHeaderID] = @0 AND [JTS].IsDeleted = 0", depHeaderId);

            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    using (db.Enlist())
                    {
                        // SingleOrDefault gives null when nothing matches and throws if more than
                        // one live link exists for the DEP header.
                        var entriesFound = db.SingleOrDefault<JobTaskStatusDepHeaderPoco>(sql);

                        // A found row holds the same DepHeaderId that was passed in, so a
                        // non-empty result only signals that a live link exists.
                        return entriesFound != null ? entriesFound.DepHeaderId : Guid.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message(String.Format("Unexpected error occurred when attempting to get a Job Task Status Dep Header Record for DEP Header ID: [{0}]", depHeaderId))
                    .Exception(ex));

                throw;
            }
        }

        /// <summary>
        /// Returns the declaration id linked to the agent inventory record, or null when there is
        /// no link row.
        /// </summary>
        public Guid? GetCdsDeclarationIdAssociatedToAgentInventory(Guid agentInventoryId)
        {
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    this.m_Logger.Debug(
                        x =>
                        x.Message(
                            "About to query [System].[AgentInventoryCdsDeclaration] for AgentInventoryCdsDeclarationPoco whereAgentInventoryID: [{0}]",
                            agentInventoryId));

                    var entryMatched = this.GetAgentInventoryCdsDeclarationLinkFromAgentInventoryId(db, agentInventoryId);

                    // The null-conditional turns a missing link into a null result instead of an
                    // exception.
                    return entryMatched?.DeclarationId;
                }
            }
            catch (Exception exception)
            {
                this.m_Logger.Error(
                    x =>
                    x.Message(
                        "An Unexpected error occured whilst trying to retrieve AgentInventoryCdsDeclarationPoco by AgentInventoryID: [{0}]",
                        agentInventoryId));
                throw;
            }
        }

        /// <summary>
        /// Returns the agent inventory id linked to the CDS declaration, or null when there is no
        /// link row.
        /// </summary>
        public Guid? GetAgentInventoryIdAssociatedToCdsDeclaration(Guid cdsDeclarationId)
        {
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    this.m_Logger.Debug(
                        x =>
                        x.Message(
                            "About to query [System].[AgentInventoryCdsDeclaration] for AgentInventoryCdsDeclarationPoco whereDeclarationID: [{0}]",
                            cdsDeclarationId));

                    var entryMatched = this.GetAgentInventoryCdsDeclarationLinkFromDeclarationId(db, cdsDeclarationId);

                    return entryMatched?.AgentInventoryId;
                }
            }
            catch (Exception exception)
            {
                this.m_Logger.Error(
                    x =>
                    x.Message(
                        "An Unexpected error occured whilst trying to retrieve AgentInventoryCdsDeclarationPoco by DeclarationID: [{0}]",
                        cdsDeclarationId));
                throw;
            }
        }

        /// <summary>
        /// SingleOrDefault returns null for no match and throws if the agent inventory id appears
        /// on more than one link row.
        /// </summary>
        private AgentInventoryCdsDeclarationPoco GetAgentInventoryCdsDeclarationLinkFromAgentInventoryId(IDatabase database, Guid agentInventoryId)
        {
            return database.SingleOrDefault<AgentInventoryCdsDeclarationPoco>("WHERE AgentInventoryID = @0", agentInventoryId);
        }

        /// <summary>
        /// Same lookup keyed by DeclarationID: null when absent, an exception when duplicated.
        /// </summary>
        private AgentInventoryCdsDeclarationPoco GetAgentInventoryCdsDeclarationLinkFromDeclarationId(IDatabase database, Guid declarationId)
        {
            return database.SingleOrDefault<AgentInventoryCdsDeclarationPoco>("WHERE DeclarationID = @0", declarationId);
        }
    }
}
