/*
 * Links a declaration to a job header and records that against the job's task statuses, all on one
 * PetaPoco database. LinkJobToDeclaration refuses a declaration already tied to another job and
 * does nothing when it is already tied to this job. Otherwise it writes the job-declaration row,
 * then either completes an open task status, or inserts a completed one when none of the open
 * statuses is picked, or inserts a fresh status when there are no open ones. In every branch a
 * JobTaskStatusDeclaration row then ties the declaration to the status used.
 */
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models;
using PetaPoco;
using System;
using System.Linq;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco
{
    /// <summary>
    /// Class which actually connects to PetaPoco and executes queries against the Entity Linking database
    /// </summary>
    public partial class DataProvider : IEntityLinkingDataProvider
    {

        /// <summary>
        /// This method will link a JobHeader record to a Declaration record if the declaration is not already linked.
        /// </summary>
        /// <param name="declarationId">ID of Declaration record to link</param>
        /// <param name="jobHeaderId">ID of JobHeader record to link</param>
        /// <param name="userId">ID of the current user</param>
        public void LinkJobToDeclaration(Guid declarationId, Guid jobHeaderId, Guid userId)
        {
            // Any failure, including the InvalidOperationException for a conflicting link, is
            // logged with both ids and rethrown.
            try
            {
                m_Logger.Debug(x => x.Message("Linking DeclarationID [{0}] to JobHeader ID [{1}]", declarationId, jobHeaderId));

                using (var pocoDb = m_DatabaseProvider.GetDatabase())
                using (pocoDb.Enlist())
                {
                    // A declaration can belong to only one job header, so the existing link
                    // decides whether to stop, reject or continue.
                    var isAlreadyLinked = GetJobDeclarationLinkFromDeclarationId(pocoDb, declarationId);

                    if (isAlreadyLinked != null)
                    {
                        // Example: declaration D already linked to job A and now requested for job
                        // B throws, and nothing is written.
                        if (!isAlreadyLinked.JobHeaderId.Equals(jobHeaderId))
                        {
                            throw new InvalidOperationException(string.Format("Declaration with ID [{0}] is associated to another JobHeader with ID [{1}]", declarationId, isAlreadyLinked.JobHeaderId));
                        }
                    }

                    if (isAlreadyLinked != null)
                    {
                        // Linking to the same job again is a no-op, so repeated calls do not
                        // create duplicate rows.
                        if (isAlreadyLinked.JobHeaderId.Equals(jobHeaderId))
                        {
                            m_Logger.Trace(x => x.Message("Declaration with ID [{0}] is already associated to JobHeader with ID [{1}]", declarationId, jobHeaderId));
                            return;
                        }
                    }

                    // The job task found here scopes the status query below and is passed to any
                    // new status created.
                    var jobTask = GetJobTaskBasedOnJobHeader(pocoDb, jobHeaderId);

                    CreateNewJobDeclarationRecord(pocoDb, declarationId, jobHeaderId);
                  
                    // Only statuses for this job and task that are neither completed nor deleted
                    // are candidates for completion.
                    var jobTaskStatuses = pocoDb.Fetch<JobTaskStatusPoco>("WHERE JobHeaderID = @0 AND JobTaskID = @1 AND IsCompleted = @2 AND IsDeleted = @3", jobHeaderId, jobTask.JobTaskId, false, false);

                    //update existing task
                    if (jobTaskStatuses.Any())
                    {
                        // Even with open statuses, the helper may pick none, which sends the flow
                        // to the insert branch.
                        var jobTaskStatusToUpdate = GetJobTaskStatusToUpdate(pocoDb, jobTaskStatuses);

                        if (jobTaskStatusToUpdate != null)
                        {
                            m_Logger.Trace(x => x.Message("Found an available JobTaskStatus record linked with a JobTask key [{0}]", jobTask.TaskKey));
                            // Completion and modification are stamped with the same user and the
                            // local time.
                            jobTaskStatusToUpdate.CompletedBy = userId;
                            jobTaskStatusToUpdate.CompletedOn = DateTime.Now;
                            jobTaskStatusToUpdate.ModifiedBy = userId;
                            jobTaskStatusToUpdate.ModifiedOn = DateTime.Now;
                            jobTaskStatusToUpdate.IsCompleted = true;
                            // RowVersion is bumped by hand before Update: a row at version 3 is
                            // saved as 4.
                            jobTaskStatusToUpdate.RowVersion += 1;
                            m_Logger.Trace(x => x.Message("Updating existing JobTaskStatus record with ID [{0}] to 'Complete'", jobTaskStatusToUpdate.JobTaskStatusId));
                            pocoDb.Update(jobTaskStatusToUpdate);
                        }
                        else //create a new task
                        {
                            m_Logger.Trace(x => x.Message("No available JobTaskStatus records linked with a JobTask key [{0}]", jobTask.TaskKey));
                            // The existing open statuses and true are passed when creating the
                            // completed replacement entry.
                            jobTaskStatusToUpdate = CreateNewJobTaskStatus(jobHeaderId, jobTask, userId, jobTaskStatuses, true);
                            m_Logger.Trace(x => x.Message("Creating new JobTaskStatus record with ID [{0}] and setting to 'Complete'", jobTaskStatusToUpdate.JobTaskStatusId));
                            pocoDb.Insert(jobTaskStatusToUpdate);
                        }

                        // The link row is built only after the status is settled, from whichever
                        // status was updated or inserted.
                        var newJobTaskStatusDeclaration = CreateNewJobTaskStatusDeclaration(declarationId, jobTaskStatusToUpdate);
                        m_Logger.Trace(x => x.Message("Creating new JobTaskStatusDeclaration record with ID [{0}]", newJobTaskStatusDeclaration.JobTaskStatusDeclarationId));
                        pocoDb.Insert(newJobTaskStatusDeclaration);
                    }
                    else //create a new task
                    {
                        // With no open statuses, an empty array and false are passed, so the new
                        // status is created for the declaration without being marked complete.
                        var newJobTaskStatus = CreateNewJobTaskStatus(jobHeaderId, jobTask, userId, new JobTaskStatusPoco[0], false);

                        m_Logger.Trace(x => x.Message("Creating new JobTaskStatus record with ID [{0}]", newJobTaskStatus.JobTaskStatusId));
                        pocoDb.Insert(newJobTaskStatus);
                        var newJobTaskStatusDeclaration = CreateNewJobTaskStatusDeclaration(declarationId, newJobTaskStatus);
                        m_Logger.Trace(x => x.Message("Creating new JobTaskStatusDeclaration record with ID [{0}]", newJobTaskStatusDeclaration.JobTaskStatusDeclarationId));
                        pocoDb.Insert(newJobTaskStatusDeclaration);
                    }
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Unexpected error occurred when attempting to link Declaration record with DeclarationID [{0}] to JobHeader ID [{1}]", declarationId, jobHeaderId).Exception(ex));
                throw;
            }
        }
    }
}
