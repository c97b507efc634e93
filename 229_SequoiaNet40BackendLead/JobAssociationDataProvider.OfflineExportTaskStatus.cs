/*
 * Links a CDS offline export declaration to a job's task status for the task that the job type
 * maps to. It finds the non-deleted status rows for that job header and task key, and then does
 * one of two things. It either reuses and touches one of those rows or inserts a new one. After
 * that it inserts a link row that ties the declaration to the chosen status. All reads and writes
 * go through the database handle the caller passes in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco.Models;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco
{
    public partial class JobAssociationDataProvider : IJobAssociationDataProvider
    {
        /// <summary>
        /// Each call inserts exactly one JobTaskStatusCdsOfflineExport row, and before that either
        /// updates one existing JobTaskStatus row or inserts one new one.
        /// </summary>
        private void CreateOrUpdateJobTaskStatusCdsOfflineExportDeclarationRecord(IDatabase database, Guid jobHeaderId, Guid jobTypeId, Guid cdsOfflineExportDeclarationId, ICredential userCredential)
        {
            string jobTaskKey = GetJobTaskKey(jobTypeId);
            // The fetched task is used for log messages and is handed to CreateNewJobTaskStatus
            // when a new status row is needed.
            JobTaskPoco jobTask = GetJobTask(database, jobTaskKey);

            // Parameters @0 and @1 bind jobHeaderId and jobTaskKey in order, and soft-deleted rows
            // are excluded.
            Sql sqlQuery = Sql.Builder
                .Select("[JTS].*")
                .From("[Job].[JobTaskStatus] [JTS]")
                .InnerJoin("[Job].[JobTask] [TASK]").On("[TASK].[JobTaskID] = [JTS].[JobTaskID]")
                .Where("[JTS].[JobHeaderID] = @0 AND [JTS].[IsDeleted] = 0 AND [TASK].[TaskKey] = @1", jobHeaderId, jobTaskKey);

            List<JobTaskStatusPoco> existingJobTaskStatusResults = database.Fetch<JobTaskStatusPoco>(sqlQuery);

            // If we have a JobTaskStatus record for the JobTask, then lets update it
            if (existingJobTaskStatusResults.Any())
            {
                // A null result means none of the fetched rows can be reused, so the else branch
                // inserts a fresh status row instead.
                var jobTaskStatusToUpdate = GetJobTaskStatusToUseForAnyDeclarationType(database, existingJobTaskStatusResults);

                if (jobTaskStatusToUpdate != null)
                {
                    m_Logger.Trace(x => x.Message("Found an available JobTaskStatus record linked with a JobTask key [{0}]", jobTask.TaskKey));

                    // Update record
                    jobTaskStatusToUpdate.ModifiedBy = userCredential.UserId;
                    jobTaskStatusToUpdate.ModifiedOn = DateTime.Now;
                    // RowVersion is incremented here in code before the update is sent, so each
                    // reuse of a row raises it by one.
                    jobTaskStatusToUpdate.RowVersion = jobTaskStatusToUpdate.RowVersion + 1;

                    m_Logger.Trace(x => x.Message("Updating existing JobTaskStatus record with ID [{0}]", jobTaskStatusToUpdate.JobTaskStatusId));
                    database.Update(jobTaskStatusToUpdate);
                }
                else
                {
                    m_Logger.Trace(x => x.Message("No available JobTaskStatus records linked with a JobTask key [{0}]", jobTask.TaskKey));
                    // The existing rows are passed to CreateNewJobTaskStatus here, whereas the
                    // no-rows path below passes an empty array.
                    var newJobTaskStatus = CreateNewJobTaskStatus(jobHeaderId, jobTask, userCredential.UserId, existingJobTaskStatusResults, false);

                    // Insert new record
                    m_Logger.Trace(x => x.Message("Creating new JobTaskStatus record with ID [{0}]", newJobTaskStatus.JobTaskStatusId));
                    database.Insert(newJobTaskStatus);

                    // Update jobTaskStatusToUpdate variable to newJobTaskStatus for JobTaskStatusCdsOfflineExportDeclaration
                    // record creation
                    jobTaskStatusToUpdate = newJobTaskStatus;
                }

                // The link row gets its own GuidComb id and refers to the status row that was just
                // updated or inserted, so the status write happens first.
                var newJobTaskStatusCdsOfflineExportDeclarationPoco = new JobTaskStatusCdsOfflineExportPoco
                {
                    JobTaskStatusCdsOfflineExportId = GuidComb.NewComb(),
                    CdsOfflineExportDeclarationId = cdsOfflineExportDeclarationId,
                    JobTaskStatusId = jobTaskStatusToUpdate.JobTaskStatusId
                };

                m_Logger.Trace(x => x.Message("Creating new JobTaskStatusCdsOfflineExport record with ID [{0}]", newJobTaskStatusCdsOfflineExportDeclarationPoco.JobTaskStatusCdsOfflineExportId));
                database.Insert(newJobTaskStatusCdsOfflineExportDeclarationPoco);
            }
            // Otherwise, we need to create a new one
            else
            {
                // No status rows were found for this header and task key, so there are no existing
                // rows to pass along.
                var newJobTaskStatus = CreateNewJobTaskStatus(jobHeaderId, jobTask, userCredential.UserId, new JobTaskStatusPoco[0], false);

                // Insert new record
                m_Logger.Trace(x => x.Message(string.Format("Creating new JobTaskStatus record with ID [{0}]", newJobTaskStatus.JobTaskStatusId)));
                database.Insert(newJobTaskStatus);

                // This mirrors the link creation in the reuse branch but points at the newly
                // inserted status row.
                var newJobTaskStatusCdsOfflineExportDeclarationPoco = new JobTaskStatusCdsOfflineExportPoco
                {
                    JobTaskStatusCdsOfflineExportId = GuidComb.NewComb(),
                    CdsOfflineExportDeclarationId = cdsOfflineExportDeclarationId,
                    JobTaskStatusId = newJobTaskStatus.JobTaskStatusId
                };

                m_Logger.Trace(x => x.Message("Creating new JobTaskStatusCdsOfflineExport record with ID [{0}]", newJobTaskStatusCdsOfflineExportDeclarationPoco.JobTaskStatusCdsOfflineExportId));
                database.Insert(newJobTaskStatusCdsOfflineExportDeclarationPoco);
            }
        }
    }
}
