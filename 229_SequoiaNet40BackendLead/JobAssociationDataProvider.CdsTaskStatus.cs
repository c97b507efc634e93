/*
 * Links a CDS declaration to a job header through a job task status row, reusing an existing
 * status row when one is available and inserting a new one otherwise. The job type gives a task
 * key, which loads the task and filters the non-deleted status rows for this header. A helper
 * picks which existing row to reuse, and when it returns none, or no rows exist at all, a new
 * status row is built and inserted. Either way, a fresh link row pointing at the chosen status
 * row's ID is then inserted, all through the passed-in database.
 */
using System;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco.Models;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco
{
    public partial class JobAssociationDataProvider : IJobAssociationDataProvider
    {
        /// <summary>
        ///     Creates the or update job task status CDS declaration record.
        /// </summary>
        /// <param name="database">The database.</param>
        /// <param name="jobHeaderId">The job header identifier.</param>
        /// <param name="jobTypeId">The job type identifier.</param>
        /// <param name="cdsDeclarationId">The CDS declaration identifier.</param>
        /// <param name="userCredential">The user credential.</param>
        private void CreateOrUpdateJobTaskStatusCdsDeclarationRecord(IDatabase database,
                                                                     Guid jobHeaderId,
                                                                     Guid jobTypeId,
                                                                     Guid cdsDeclarationId,
                                                                     ICredential userCredential)
        {
            // The same key drives both the task lookup and the SQL filter below, so the two refer
            // to the same task.
            var taskKey = GetJobTaskKey(jobTypeId);

            var jobTask = GetJobTask(database, taskKey);

            // Joining JobTask lets the filter match on task key rather than task ID; @0 binds
            // jobHeaderId and @1 binds taskKey, and rows with IsDeleted set are excluded.
            var jobTaskStatusValidationSql = Sql.Builder.Select("[JTS].*")
                                                       .From("[Job].[JobTaskStatus] [JTS]")
                                                       .InnerJoin("[Job].[JobTask] [TASK]")
                                                       .On("[TASK].[JobTaskID] = [JTS].[JobTaskID]")
                                                       .Where(
                                                           "[JTS].[JobHeaderID] = @0 AND [JTS].[IsDeleted] = 0 AND [TASK].[TaskKey] = @1",
                                                           jobHeaderId, taskKey);

            // Fetch returns every matching row as a list, and an empty list sends control to the
            // final else branch.
            var jobTaskStatusToUse = database.Fetch<JobTaskStatusPoco>(jobTaskStatusValidationSql);

            if (jobTaskStatusToUse.Any())
            {
                // A null result means no fetched row was chosen for reuse and sends control to the
                // insert branch.
                var jobTaskStatusToUpdate = GetJobTaskStatusToUseForAnyDeclarationType(database, jobTaskStatusToUse);

                if (jobTaskStatusToUpdate != null)
                {
                    m_Logger.Trace(x => x.Message("Found an available JobTaskStatus record linked with a JobTask key [{0}]",
                                                  jobTask.TaskKey));

                    // Reusing a row only touches its audit fields and bumps RowVersion by one, for
                    // example 3 becomes 4, before the update is written.
                    jobTaskStatusToUpdate.ModifiedBy = userCredential.UserId;
                    jobTaskStatusToUpdate.ModifiedOn = DateTime.Now;
                    jobTaskStatusToUpdate.RowVersion++;

                    m_Logger.Trace(
                        x => x.Message("Updating existing JobTaskStatus record with ID [{0}]",
                                       jobTaskStatusToUpdate.JobTaskStatusId));

                    database.Update(jobTaskStatusToUpdate);
                }
                else
                {
                    m_Logger.Trace(x => x.Message("No available JobTaskStatus records linked with a JobTask key [{0}]",
                                                  jobTask.TaskKey));

                    // This call receives the rows already fetched, while the no-rows branch passes
                    // an empty array; both pass false.
                    jobTaskStatusToUpdate = CreateNewJobTaskStatus(jobHeaderId, jobTask, userCredential.UserId,
                                                                   jobTaskStatusToUse, false);

                    m_Logger.Trace(
                        x => x.Message("Creating new JobTaskStatus record with ID [{0}]",
                                       jobTaskStatusToUpdate.JobTaskStatusId));

                    database.Insert(jobTaskStatusToUpdate);
                }

                // The link row gets its own comb GUID and uses the ID of whichever status row was
                // updated or inserted just above.
                var jobTaskStatusCdsDeclaration = new JobTaskStatusCdsDeclarationPoco
                    {
                        JobTaskStatusCdsDeclarationId = GuidComb.NewComb(),
                        CdsDeclarationId = cdsDeclarationId,
                        JobTaskStatusId = jobTaskStatusToUpdate.JobTaskStatusId
                    };

                m_Logger.Trace(
                    x => x.Message("Creating new JobTaskStatusCdsDeclaration record with ID [{0}]",
                                   jobTaskStatusCdsDeclaration.JobTaskStatusCdsDeclarationId));

                database.Insert(jobTaskStatusCdsDeclaration);
            }
            else
            {
                // With no status rows for this header and key, an empty array is passed as the
                // existing set.
                var jobTaskStatusToInsert = CreateNewJobTaskStatus(jobHeaderId, jobTask, userCredential.UserId,
                                                                   new JobTaskStatusPoco[0], false);

                m_Logger.Trace(
                    x => x.Message("Creating new JobTaskStatus record with ID [{0}]", jobTaskStatusToInsert.JobTaskStatusId));

                // The status row is inserted before the link row that refers to its ID.
                database.Insert(jobTaskStatusToInsert);

                var jobTaskStatusCdsDeclaration = new JobTaskStatusCdsDeclarationPoco
                    {
                        JobTaskStatusCdsDeclarationId = GuidComb.NewComb(),
                        CdsDeclarationId = cdsDeclarationId,
                        JobTaskStatusId = jobTaskStatusToInsert.JobTaskStatusId
                    };

                m_Logger.Trace(x => x.Message("Creating new JobTaskStatusCdsDeclaration record with ID [{0}]", jobTaskStatusCdsDeclaration.JobTaskStatusCdsDeclarationId));

                database.Insert(jobTaskStatusCdsDeclaration);
            }
        }
    }
}
