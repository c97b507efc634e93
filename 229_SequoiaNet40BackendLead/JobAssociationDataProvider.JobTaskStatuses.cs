/*
 * Manages JobTaskStatus rows and the rows that link them to agent inventory, declarations and
 * other documents. Each public method opens its own database from m_DatabaseProvider and works
 * inside the scope returned by Enlist. The private helpers take the caller's IDatabase instead and
 * add their writes to whatever that caller has open. Unlinking agent inventory replaces the task's
 * active status with a fresh incomplete copy. The completion setters change IsCompleted on a
 * status found through a declaration link. The helpers reuse or create a status so that link rows
 * can point at its JobTaskStatusId.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco.Models;
using Omu.ValueInjecter;
using PetaPoco;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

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
    public partial class JobAssociationDataProvider : IJobAssociationDataProvider
    {
        // Fields m_DatabaseProvider and m_Logger: see JobAssociationDataProvider.cs (with the constructor that sets them).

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
            // Any failure, including the InvalidOperationException below, is logged with both ids
            // and rethrown unchanged.
            try
            {
                using (IDatabase db = m_DatabaseProvider.GetDatabase())
                {
                    using (db.Enlist())
                    {
                        // Finds the non-deleted status that a JobTaskStatusAgentInventory row ties
                        // to this inventory. PetaPoco's SingleOrDefault returns null for no match
                        // and throws when more than one row matches.
                        var existingJobTaskStatus =
                            db.SingleOrDefault<JobTaskStatusPoco>(
                                Sql.Builder
                                    .Select(@"[JTS].*")
                                    .From(@"[Job].[JobTaskStatus] [JTS]")
                                    .InnerJoin(@"[Job].[JobTaskStatusAgentInventory] [AGENTLINK]")
                                    .On("[AGENTLINK].[JobTaskStatusID] = [JTS].[JobTaskStatusID]")
                                    .Where($"[JTS].[IsDeleted] = 0 AND [AGENTLINK].[AgentInventoryID] = @0", agentInventoryId));

                        // Checked before any write: if there is no linked status, or it belongs to
                        // another job, the unlink stops with nothing changed.
                        if (existingJobTaskStatus == null || !existingJobTaskStatus.JobHeaderId.Equals(jobHeaderId))
                        {
                            throw new InvalidOperationException(
                                $"Agent Inventory record [{agentInventoryId}] is not linked to Job [{jobHeaderId}]. Nothing to unlink");
                        }

                        // The old status is reset to incomplete and soft-deleted; its row stays in
                        // the table.
                        m_Logger.Debug(x => x.Message($"Setting JobTaskStatus with ID [{existingJobTaskStatus.JobTaskStatusId}] to incomplete"));
                        existingJobTaskStatus.IsCompleted = false;
                        existingJobTaskStatus.CompletedBy = null;
                        existingJobTaskStatus.CompletedOn = null;
                        // A null credential leaves Guid.Empty as the modifier instead of throwing.
                        existingJobTaskStatus.ModifiedBy = userCredential?.UserId ?? Guid.Empty;
                        existingJobTaskStatus.ModifiedOn = DateTime.Now;
                        existingJobTaskStatus.RowVersion = existingJobTaskStatus.RowVersion + 1;
                        existingJobTaskStatus.IsDeleted = true;

                        // Update existing job task status
                        db.Update(existingJobTaskStatus);

                        // Both link rows are hard-deleted. The job-inventory row goes only for
                        // this job, but every task-status link of this inventory goes, whatever
                        // job it belongs to.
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
                        // ValueInjecter copies same-named properties from the old row after it was
                        // reset, so the copy inherits its job, task, display order, creation
                        // stamps and incomplete state. The id, IsDeleted (which came over as true)
                        // and RowVersion are then overwritten, leaving one active status for the
                        // task with no inventory link.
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
            // Has no try/catch of its own, so exceptions reach the caller without being logged
            // here.
            using (IDatabase db = m_DatabaseProvider.GetDatabase())
            {
                using (db.Enlist())
                {
                    // FirstOrDefault takes the first status found through a non-deleted
                    // JobTaskStatusDeclaration row for this declaration, so a declaration with
                    // several links updates only one of them.
                    var jobTaskStatusDeclarationPoco =
                        db.FirstOrDefault<JobTaskStatusPoco>(
                            Sql.Builder
                                .Select("*")
                                .From("[Job].[JobTaskStatus] [JTS]")
                                .InnerJoin("[Job].[JobTaskStatusDeclaration] [JTSD]")
                                .On("[JTSD].[JobTaskStatusID] = [JTS].[JobTaskStatusID]")
                                .Where("[JTSD].[DeclarationID] = @0 AND [JTSD].[IsDeleted] = @1", declarationId /*Guid*/, false));

                    // A declaration with no linked status is not an error: it is logged and
                    // nothing is written.
                    if (jobTaskStatusDeclarationPoco == null)
                    {
                        m_Logger.Debug(x => x.Message(@"No JobTaskStatus was found associated with DeclarationID: [{0}]. No need to proceed with updating IsCompleted", declarationId));
                        return;
                    }

                    // Only IsCompleted and RowVersion change; CompletedBy, CompletedOn and the
                    // modified stamps keep their stored values.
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
            // Same flow as SetDeclarationCompletionStateOfJobTask, but the status is reached
            // through JobTaskStatusCdsOfflineExport by CdsOfflineExportDeclarationID, and the
            // query filters on no IsDeleted column.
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

        /// <summary>
        /// ExecuteScalar returns the JobHeaderID of the first matching row, or null when no
        /// non-deleted status is linked to this DEP header.
        /// </summary>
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

namespace CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco
{
    /// <summary>
    /// Provides a data provider to get job association
    /// </summary>
    public partial class JobAssociationDataProvider : IJobAssociationDataProvider
    {
        #region Job Task Helper Methods




        /// <summary>
        /// Links an offline import declaration to a job. It reuses or creates a status for the task
        /// whose key GetJobTaskKey gives for the job type, then inserts a
        /// JobTaskStatusCdsOfflineImport row for that status. All writes go through the caller's
        /// database.
        /// </summary>
        private void CreateOrUpdateJobTaskStatusCdsOfflineImportDeclarationRecord(IDatabase database, Guid jobHeaderId, Guid jobTypeId, Guid cdsOfflineImportDeclarationId, ICredential userCredential)
        {

            // get the job task
            string jobTaskKey = GetJobTaskKey(jobTypeId);
            // Null when no task has the key; the paths that create a status read
            // jobTask.JobTaskId.
            JobTaskPoco jobTask = GetJobTask(database, jobTaskKey);
            // job task status


            // first determine if the job task is completed or it's the first time
            var sqlGetJobTaskStatusesForJobTaskKeyAndJobHeaderId = Sql.Builder.Select(new object[] { "[JTS].*" }).
                From(new object[] { "[Job].[JobTaskStatus] [JTS]" }).
                InnerJoin("[Job].[JobTask] [TASK]").On("[TASK].[JobTaskID] = [JTS].[JobTaskID]").
                Where("[JTS].[JobHeaderID] = @0 AND [JTS].[IsDeleted] = 0 AND [TASK].[TaskKey] = @1", jobHeaderId, jobTaskKey);

            // Only non-deleted statuses of this job whose task has the same key are candidates.
            IEnumerable<JobTaskStatusPoco> availableJobTasksStatuses = database.Fetch<JobTaskStatusPoco>(sqlGetJobTaskStatusesForJobTaskKeyAndJobHeaderId);

            // With candidates, GetJobTaskStatusToUseForAnyDeclarationType picks the first one when
            // none has a declaration link of any of its six kinds. Otherwise it picks the first
            // one without any such link, or returns null.
            if (availableJobTasksStatuses.Any())
            {
                // get the job task status if available to use for this job task
                // get the job task status to update, if any
                JobTaskStatusPoco jobTaskStatusToUpdate = GetJobTaskStatusToUseForAnyDeclarationType(database, availableJobTasksStatuses);

                // A reused status only gets new modified stamps and a new RowVersion; its
                // completion state is left alone.
                if (jobTaskStatusToUpdate != null)
                {
                    m_Logger.Trace(x => x.Message("Found an available JobTaskStatus record linked with a JobTask key [{0}]", jobTask.TaskKey));

                    jobTaskStatusToUpdate.ModifiedBy = userCredential.UserId;
                    jobTaskStatusToUpdate.ModifiedOn = DateTime.Now;
                    jobTaskStatusToUpdate.RowVersion++;

                    m_Logger.Trace(x => x.Message("Updating existing JobTaskStatus record with ID [{0}]", jobTaskStatusToUpdate.JobTaskStatusId));
                    database.Update(jobTaskStatusToUpdate);
                }
                else
                {
                    // not available: we create a new JobTaskStatus
                    m_Logger.Trace(x => x.Message("No available JobTaskStatus records linked with a JobTask key [{0}]", jobTask.TaskKey));

                    // The new status sorts after the candidates: DisplayOrder is their highest
                    // value plus 50, so 100 and 150 give 200.
                    jobTaskStatusToUpdate = CreateNewJobTaskStatus(jobHeaderId, jobTask, userCredential.UserId, availableJobTasksStatuses);

                    m_Logger.Trace(x => x.Message("Creating new JobTaskStatus record with ID [{0}]", jobTaskStatusToUpdate.JobTaskStatusId));
                    database.Insert(jobTaskStatusToUpdate);
                }

                // add realtion between JobTaskStatus and CdsOfflineDeclaration
                var newJobTaskStatusCdsOfflineImportDeclarationPoco = new JobTaskStatusCdsOfflineImportPoco()
                {
                    JobTaskStatusCdsOfflineImportId = GuidComb.NewComb(),
                    CdsOfflineImportDeclarationId = cdsOfflineImportDeclarationId,
                    JobTaskStatusId = jobTaskStatusToUpdate.JobTaskStatusId
                };

                // The link row is inserted after the status, whether reused or new, and points at
                // its JobTaskStatusId.
                m_Logger.Trace(x => x.Message("Creating new JobTaskStatusCdsOfflineImport record with ID [{0}]", newJobTaskStatusCdsOfflineImportDeclarationPoco.JobTaskStatusCdsOfflineImportId));
                database.Insert(newJobTaskStatusCdsOfflineImportDeclarationPoco);
            }
            else
            {
                // no history at all, first time
                JobTaskStatusPoco newJobTaskStatus = CreateNewJobTaskStatus(jobHeaderId, jobTask, userCredential.UserId, new JobTaskStatusPoco[] { });
                // With no candidates, the empty array makes CreateNewJobTaskStatus use the task's
                // DefaultDisplayLocation as DisplayOrder, and the status starts incomplete.
                m_Logger.Trace(x => x.Message("Creating new JobTaskStatus record with ID [{0}]", newJobTaskStatus.JobTaskStatusId));
                database.Insert(newJobTaskStatus);

                // add realtion between JobTaskStatus and CdsOfflineDeclaration
                var newJobTaskStatusCdsOfflineImportDeclarationPoco = new JobTaskStatusCdsOfflineImportPoco()
                {
                    JobTaskStatusCdsOfflineImportId = GuidComb.NewComb(),
                    CdsOfflineImportDeclarationId = cdsOfflineImportDeclarationId,
                    JobTaskStatusId = newJobTaskStatus.JobTaskStatusId
                };

                m_Logger.Trace(x => x.Message("Creating new JobTaskStatusCdsOfflineImport record with ID [{0}]", newJobTaskStatusCdsOfflineImportDeclarationPoco.JobTaskStatusCdsOfflineImportId));
                database.Insert(newJobTaskStatusCdsOfflineImportDeclarationPoco);
            }
        }



        #endregion
    }
}

namespace CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco
{
	public partial class JobAssociationDataProvider : IJobAssociationDataProvider
	{

		#region Private Methods

		/// <summary>
		/// Keeps one non-deleted status per job and task. SingleOrDefault finds it by JobHeaderID
		/// and JobTaskID and throws if several exist; a new one is inserted only when none does.
		/// Either way the saved row is returned so the caller can link to it.
		/// </summary>
		private JobTaskStatusPoco CreateOrUpdateJobTaskStatusRecord(IDatabase database, Guid jobHeaderId, Guid userId, JobTaskPoco jobTask, bool isTaskCompleted)
		{
			var existingJobTaskStatus = database.SingleOrDefault<JobTaskStatusPoco>(Sql.Builder
																	.Append("SELECT *")
																	.From("[Job].[JobTaskStatus] [JTS]")
																	.Where("JobHeaderID = @0 AND JobTaskID = @1 AND IsDeleted = @2", jobHeaderId, jobTask.JobTaskId, false));

			if (existingJobTaskStatus != null)
			{
				// Existing job task status record
				m_Logger.Trace(x => x.Message("Updating existing JobTaskStatus record with ID [{0}]", existingJobTaskStatus.JobTaskStatusId));

				existingJobTaskStatus.IsCompleted = isTaskCompleted;
				
				// Completion stamps are written only when completing; setting the status
				// incomplete leaves any earlier CompletedBy and CompletedOn in place.
				if (isTaskCompleted)
				{
					existingJobTaskStatus.CompletedBy = userId;
					existingJobTaskStatus.CompletedOn = DateTime.Now;
				}

				existingJobTaskStatus.ModifiedBy = userId;
				existingJobTaskStatus.ModifiedOn = DateTime.Now;
				// As in every update in this file, RowVersion is raised by one in code before the
				// row is saved.
				existingJobTaskStatus.RowVersion = (existingJobTaskStatus.RowVersion + 1);

				database.Update(existingJobTaskStatus);

				return existingJobTaskStatus;
			}

			// The empty array gives DisplayOrder the task's DefaultDisplayLocation, and
			// isTaskCompleted also sets the completion stamps.
			var newJobTaskStatus = CreateNewJobTaskStatus(jobHeaderId, jobTask, userId, new List<JobTaskStatusPoco>().ToArray(), isTaskCompleted);
			
			m_Logger.Trace(x => x.Message("Creating new JobTaskStatus record with ID [{0}]", newJobTaskStatus.JobTaskStatusId));
			database.Insert(newJobTaskStatus);

			return newJobTaskStatus;
		}

		/// <summary>
		/// This builder and the next three only create link objects with a fresh id; nothing is
		/// saved here, and the caller inserts them.
		/// </summary>
		private JobTaskStatusCollectionNotePoco CreateNewJobTaskStatusCollectionNote(Guid collectionNoteId, Guid jobTaskStatusId)
		{
			return new JobTaskStatusCollectionNotePoco()
			{
				JobTaskStatusCollectionNoteId = GuidComb.NewComb(),
				JobTaskStatusId = jobTaskStatusId,
				CollectionNoteId = collectionNoteId
			};
		}

		private JobTaskStatusDeliveryNotePoco CreateNewJobTaskStatusDeliveryNote(Guid deliveryNoteId, Guid jobTaskStatusId)
		{
			return new JobTaskStatusDeliveryNotePoco()
			{
				JobTaskStatusDeliveryNoteId = GuidComb.NewComb(),
				JobTaskStatusId = jobTaskStatusId,
				DeliveryNoteId = deliveryNoteId
			};
		}

		/// <summary>
		/// Unlike the other builders, takes the status object and reads its JobTaskStatusId.
		/// </summary>
		private JobTaskStatusStockHeaderPoco CreateNewJobTaskStatusStockHeader(Guid stockHeaderId, JobTaskStatusPoco jobTaskStatus)
		{
			return new JobTaskStatusStockHeaderPoco()
			{
				JobTaskStatusStockHeaderId = GuidComb.NewComb(),
				JobTaskStatusId = jobTaskStatus.JobTaskStatusId,
				StockHeaderId = stockHeaderId
			};
		}

		private JobTaskStatusJobCostingPoco CreateNewJobTaskStatusJobCostingHeader(Guid jobCostingHeaderId, Guid jobTaskStatusId)
		{
			return new JobTaskStatusJobCostingPoco()
			{
				JobTaskStatusJobCostingId = GuidComb.NewComb(),
				JobTaskStatusId = jobTaskStatusId,
				JobCostingHeaderId = jobCostingHeaderId
			};
		}

		private JobTaskPoco GetJobTask(IDatabase database, string taskKey)
		{
			m_Logger.Trace(x => x.Message("Looking for JobTask with TaskKey [{0}]", taskKey));
			// Null when no task has the key; PetaPoco's SingleOrDefault throws if several do.
			return database.SingleOrDefault<JobTaskPoco>("WHERE TaskKey = @0", taskKey);
		}

		#endregion

		#region Nested Types

		/// <summary>
		/// Plain property bag implementing IJobTaskStatusData; unlike JobTaskStatusPoco, it has no
		/// RowVersion.
		/// </summary>
		private class JobTaskStatusData : IJobTaskStatusData
		{
			public Guid JobTaskStatusId { get; set; }

			public Guid JobHeaderId { get; set; }

			public Guid JobTaskId { get; set; }

			public int DisplayOrder { get; set; }

			public bool IsCompleted { get; set; }

			public DateTime? CompletedOn { get; set; }

			public Guid? CompletedBy { get; set; }

			public DateTime CreatedOn { get; set; }

			public Guid CreatedBy { get; set; }

			public DateTime ModifiedOn { get; set; }

			public Guid ModifiedBy { get; set; }

			public bool IsDeleted { get; set; }
		}

		#endregion
	}
}
