namespace CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco
{
    using System;
    using System.Data;
    using System.Linq;

    using CYRETIX.Common;
    using CYRETIX.Common.DataAccess.PetaPoco;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco.Models;

    using Omu.ValueInjecter;

    using global::PetaPoco;

    /// <summary>
    /// The JobAssociationDataProvider.
    /// </summary>
    public class JobAssociationDataProvider : IJobAssociationDataProvider
    {
        #region Fields

        /// <summary>
        /// The Database provider
        /// </summary>
        private readonly IDatabaseProvider m_DatabaseProvider;

        /// <summary>
        /// The logger
        /// </summary>
        private readonly ILoggingService m_Logger;

        #endregion

        #region Public Methods and Operators
        /// <summary>
        /// The UnlinkAgentInventoryFromJob.
        /// </summary>
        /// <param name="agentInventoryId">
        /// The agent Inventory ID
        /// </param>
        /// <param name="jobHeaderId">
        /// The job Header ID.
        /// </param>
        /// <param name="userCredential">
        /// The user Credential.
        /// </param>
        public void UnlinkAgentInventoryFromJob(Guid agentInventoryId, Guid jobHeaderId, ICredential userCredential)
        {
            try
            {
                using (IDatabase db = m_DatabaseProvider.GetDatabase())
                {
                    using (db.Enlist())
                    {
                        var existingJobTaskStatus =
                            db.SingleOrDefault<JobTaskStatusPoco>(
                                Sql.Builder
                                    .Select(@"[JTS].*")
                                    .From(@"[Job].[JobTaskStatus] [JTS]")
                                    .InnerJoin(@"[Job].[JobTaskStatusAgentInventory] [AGENTLINK]")
                                    .On("[AGENTLINK].[JobTaskStatusID] = [JTS].[JobTaskStatusID]")
                                    .Where($"[JTS].[IsDeleted] = 0 AND [AGENTLINK].[AgentInventoryID] = @0", agentInventoryId));

                        if (existingJobTaskStatus == null || !existingJobTaskStatus.JobHeaderId.Equals(jobHeaderId))
                        {
                            throw new InvalidOperationException(
                                $"Agent Inventory record [{agentInventoryId}] is not linked to Job [{jobHeaderId}]. Nothing to unlink");
                        }

                        m_Logger.Debug(x => x.Message($"Setting JobTaskStatus with ID [{existingJobTaskStatus.JobTaskStatusId}] to incomplete"));
                        existingJobTaskStatus.IsCompleted = false;
                        existingJobTaskStatus.CompletedBy = null;
                        existingJobTaskStatus.CompletedOn = null;
                        existingJobTaskStatus.ModifiedBy = userCredential?.UserId ?? Guid.Empty;
                        existingJobTaskStatus.ModifiedOn = DateTime.Now;
                        existingJobTaskStatus.RowVersion = existingJobTaskStatus.RowVersion + 1;
                        existingJobTaskStatus.IsDeleted = true;

                        // Update existing job task status
                        db.Update(existingJobTaskStatus);

                        m_Logger.Debug(x => x.Message($"Deleting JobAgentInventory for Inventory record with ID [{agentInventoryId}] and Job Header with ID: [{jobHeaderId}]"));

                        // Remove JobAgentInventory record.
                        db.Execute(
                            @"DELETE FROM [System].[JobAgentInventory] WHERE [AgentInventoryID] = @0 AND [JobHeaderID] = @1",
                            agentInventoryId,
                            jobHeaderId);

                        m_Logger.Debug(x => x.Message($"Deleting JobTaskStatusAgentInventory for Inventory record with ID [{agentInventoryId}]"));

                        // Remove JobStatusAgentInventory
                        db.Execute(
                            @"DELETE FROM [Job].[JobTaskStatusAgentInventory] WHERE [AgentInventoryID] = @0",
                            agentInventoryId);

                        // Create new JobTaskStatus record. Set IsDeleted to false so newly inserted one is the only active one
                        var newJobTaskStatusAgentInventory = new JobTaskStatusPoco();
                        newJobTaskStatusAgentInventory.InjectFrom(existingJobTaskStatus);
                        newJobTaskStatusAgentInventory.JobTaskStatusId = GuidComb.NewComb();
                        newJobTaskStatusAgentInventory.IsDeleted = false;
                        newJobTaskStatusAgentInventory.RowVersion = 1;
                        db.Insert(newJobTaskStatusAgentInventory);
                    }
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Unexpected error occurred when attempting to unlink agent inventory record with agent inventory ID [{0}] and job header [{1}]", agentInventoryId, jobHeaderId).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Sets the declaration completion state of job task.
        /// </summary>
        /// <param name="declarationId">The declaration identifier.</param>
        /// <param name="isCompleted">if set to <c>true</c> [is completed].</param>
        public void SetDeclarationCompletionStateOfJobTask(Guid declarationId, bool isCompleted)
        {
            using (IDatabase db = m_DatabaseProvider.GetDatabase())
            {
                using (db.Enlist())
                {
                    var jobTaskStatusDeclarationPoco =
                        db.FirstOrDefault<JobTaskStatusPoco>(
                            Sql.Builder
                                .Select("*")
                                .From("[Job].[JobTaskStatus] [JTS]")
                                .InnerJoin("[Job].[JobTaskStatusDeclaration] [JTSD]")
                                .On("[JTSD].[JobTaskStatusID] = [JTS].[JobTaskStatusID]")
                                .Where("[JTSD].[DeclarationID] = @0 AND [JTSD].[IsDeleted] = @1", declarationId /*Guid*/, false));

                    if (jobTaskStatusDeclarationPoco == null)
                    {
                        m_Logger.Debug(x => x.Message(@"No JobTaskStatus was found associated with DeclarationID: [{0}]. No need to proceed with updating IsCompleted", declarationId));
                        return;
                    }

                    jobTaskStatusDeclarationPoco.IsCompleted = isCompleted;
                    jobTaskStatusDeclarationPoco.RowVersion += 1;

                    m_Logger.Debug(
                        x =>
                        x.Message(
                            "About to update JobTaskStatus with ID: [{0}] associated to DeclarationID: [{1}]. Setting IsCompleted to [{2}]",
                            jobTaskStatusDeclarationPoco.JobTaskStatusId,
                            declarationId,
                            isCompleted));

                    db.Update(jobTaskStatusDeclarationPoco);
                }
            }
        }

        /// <summary>
        /// Sets the declaration completion state of job task.
        /// </summary>
        /// <param name="declarationId">The declaration identifier.</param>
        /// <param name="isCompleted">if set to <c>true</c> [is completed].</param>
        public void SetOfflineExportDeclarationCompletionStateOfJobTask(Guid declarationId, bool isCompleted)
        {
            using (IDatabase db = m_DatabaseProvider.GetDatabase())
            {
                using (db.Enlist())
                {
                    var jobTaskStatusPoco =
                        db.FirstOrDefault<JobTaskStatusPoco>(
                            Sql.Builder
                                .Select("*")
                                .From("[Job].[JobTaskStatus] [JTS]")
                                .InnerJoin("[Job].[JobTaskStatusCdsOfflineExport] [JTSCOE]")
                                .On("[JTSCOE].[JobTaskStatusID] = [JTS].[JobTaskStatusID]")
                                .Where("[JTSCOE].[CdsOfflineExportDeclarationID] = @0", declarationId /*Guid*/));

                    if (jobTaskStatusPoco == null)
                    {
                        m_Logger.Debug(
                            x =>
                            x.Message(
                                @"No JobTaskStatus was found associated with CdsOfflineExportDeclarationID: [{0}]. No need to proceed with updating IsCompleted",
                                declarationId));
                        return;
                    }

                    jobTaskStatusPoco.IsCompleted = isCompleted;
                    jobTaskStatusPoco.RowVersion += 1;

                    m_Logger.Debug(
                        x =>
                        x.Message(
                            "About to update JobTaskStatus with ID: [{0}] associated to CdsOfflineExportDeclarationID: [{1}]. Setting IsCompleted to [{2}]",
                            jobTaskStatusPoco.JobTaskStatusId,
                            declarationId,
                            isCompleted));

                    db.Update(jobTaskStatusPoco);
                }
            }
        }

        public Guid? GetJobLinkedToDepHeader(Guid depHeaderId)
        {
            m_Logger.Debug(x => x.Message($"Querying JobTaskStatus and JobTaskStatusDepHeader to get JobHeaderID linked with DEP Header ID [{depHeaderId}]"));

            var sql = Sql.Builder.Select("[JTS].[JobHeaderID]")
                        .From("[Job].[JobTaskStatus] [JTS]")
                        .InnerJoin("[Job].[JobTaskStatusDepHeader] [JTSDH]")
                        .On("[JTSDH].[JobTaskStatusID] = [JTS].[JobTaskStatusID]")
                        .Where($"[JTS].[IsDeleted] = 0 AND [JTSDH].[DepHeaderId] = @0", depHeaderId);

            using (var db = m_DatabaseProvider.GetDatabase())
            {
                using (db.Enlist())
                {
                    return db.ExecuteScalar<Guid?>(sql);
                }
            }
        }

        #endregion
    }
}
