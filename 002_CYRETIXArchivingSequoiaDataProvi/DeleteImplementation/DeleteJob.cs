/*
 * Soft-deletes one job and the records under it. All the work runs on the IDatabase that the
 * caller passes in, so any transaction or connection scope belongs to the caller. The public entry
 * point first walks the job's agent inventories, job declarations, CDS declarations and CDS
 * offline-import declarations, and hands each ID to that record type's own deleter. Only after
 * that does it mark the job header itself as deleted.
 */
using System;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using PetaPoco;

namespace CYRETIX.Archiving.SequoiaDataProvider.DeleteImplementation
{
    internal class DeleteJob
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        
        /// <summary>
        /// The calls run in a fixed order, with the header last. Each child lookup keys on
        /// jobHeaderId through link tables, not through the header row.
        /// </summary>
        public void DeleteJobHierarchy(IDatabase database, Guid jobHeaderId)
        {
            Delete_JobAgentInventories(database, jobHeaderId);
            Delete_JobDeclaration(database, jobHeaderId);
            Delete_CdsDeclaration(database, jobHeaderId);
            Delete_CdsOliDeclaration(database, jobHeaderId);
            Delete_JobHeader(database, jobHeaderId);
        }

        private void Delete_JobAgentInventories(IDatabase database, Guid jobHeaderId)
        {
            // This query has no IsDeleted condition, so every link row for the job is returned.
            var jobAgentInventoryIdsSql = Sql.Builder
                .Select("AgentInventoryID")
                .From("[System].[JobAgentInventory]")
                .Where("JobHeaderID = @0", jobHeaderId);
            var jobAgentInventoryIds = database.Fetch<Guid>(jobAgentInventoryIdsSql);
            // With no linked inventories, the method returns before creating a deleter.
            if (jobAgentInventoryIds == null || !jobAgentInventoryIds.Any())
            {
                return;
            }
            
            // One deleter instance serves every inventory ID in the loop.
            var deleteAgentInventory = new DeleteAgentInventory();
            
            foreach (var agentInventoryId in jobAgentInventoryIds)
            {
                deleteAgentInventory.DeleteAgentInventoryHierarchy(database, agentInventoryId);
            }
        }

        private void Delete_CdsDeclaration(IDatabase database, Guid jobHeaderId)
        {
            // Reaches CDS declarations through job task statuses and keeps only those whose status
            // row is not deleted.
            var jobTaskStatusesSql = Sql.Builder
                .Select("[JobTaskStatusCdsDeclaration].[CdsDeclarationId]")
                .From("[Job].[JobTaskStatusCdsDeclaration]")
                .InnerJoin("[Job].[JobTaskStatus]").On("[JobTaskStatus].[JobTaskStatusID] = [JobTaskStatusCdsDeclaration].[JobTaskStatusID]")
                .Where("JobHeaderID = @0 AND [JobTaskStatus].IsDeleted = 0", jobHeaderId);

            var declarationIds = database.Fetch<Guid>(jobTaskStatusesSql);
            var deleteCdsDeclaration = new DeleteCdsDeclaration();
            // An empty list means the loop does nothing, so a job with no CDS declarations passes
            // straight through.
            foreach (var declarationId in declarationIds)
            {
                deleteCdsDeclaration.DeleteDeclarationHierarchy(database, declarationId);
            }
        }

        private void Delete_CdsOliDeclaration(IDatabase database, Guid jobHeaderId)
        {
            // Same pattern as the CDS declarations, but through the offline-import link table.
            var jobTaskStatusesSql = Sql.Builder
                .Select("[JobTaskStatusCdsOfflineImport].[CdsOfflineImportDeclarationID]")
                .From("[Job].[JobTaskStatusCdsOfflineImport]")
                .InnerJoin("[Job].[JobTaskStatus]").On("[JobTaskStatus].[JobTaskStatusID] = [JobTaskStatusCdsOfflineImport].[JobTaskStatusID]")
                .Where("[JobHeaderID] = @0 AND [JobTaskStatus].[IsDeleted] = 0", jobHeaderId);

            var declarationIds = database.Fetch<Guid>(jobTaskStatusesSql);

            var deleteCdsOliDeclaration = new DeleteCdsOliDeclaration();
            foreach (var declarationId in declarationIds)
            {
                deleteCdsOliDeclaration.DeleteDeclarationHierarchy(database, declarationId);
            }
        }

        private void Delete_JobDeclaration(IDatabase database, Guid jobHeaderId)
        {
            // Unlike the agent-inventory query, this one skips link rows that are already marked
            // deleted.
            var jobDeclarationsSql = Sql.Builder
                .Select("DeclarationID")
                .From("[System].[JobDeclaration]")
                .Where("JobHeaderID = @0 and IsDeleted = 0", jobHeaderId);

            var jobDeclarationIds = database.Fetch<Guid>(jobDeclarationsSql);
            
            // An empty list returns early, so no DeleteDeclaration is created.
            if (jobDeclarationIds == null || !jobDeclarationIds.Any())
            {
                return;
            }
            
            var deleteDeclaration = new DeleteDeclaration();
            
            foreach (var jobDeclarationId in jobDeclarationIds)
            {
                deleteDeclaration.DeleteDeclarationHierarchy(database, jobDeclarationId);
            }
        }

        private void Delete_JobHeader(IDatabase database, Guid jobHeaderId)
        {
            Logger.Debug($"About to delete table [Job].[JobHeader] with JobHeaderID:[{jobHeaderId}]");
            // A soft delete that flags the row and stamps ModifiedOn with local server time. No
            // row is removed, so the header can still be queried.
            database.Execute(new Sql("UPDATE [Job].[JobHeader] SET IsDeleted = 1, ModifiedOn = @0 WHERE JobHeaderID = @1", System.DateTime.Now, jobHeaderId));
        }
    }
}
