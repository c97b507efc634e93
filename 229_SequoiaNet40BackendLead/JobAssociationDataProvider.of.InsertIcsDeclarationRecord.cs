/*
 * Links job task statuses to ICS declarations, collection notes and delivery notes, and finds the
 * status used for job costing. Each path looks up a JobTask by its task key, loads the job
 * header's non-deleted JobTaskStatus rows for that task, and then either reuses one of those rows
 * or inserts a new one through CreateNewJobTaskStatus. For ICS declarations, the code then inserts
 * a link row that points at the chosen status. For collection and delivery notes, the chosen
 * status is marked completed and returned to the caller. Every write goes through the IDatabase
 * passed in, and any change to a row increments RowVersion in code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco.Models;
using PetaPoco;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco {
    public partial class JobAssociationDataProvider {
        /// <summary>
        /// The job type picks the customs action task key. An existing status is reused when
        /// GetJobTaskStatusToUseForAnyDeclarationType picks one; otherwise a new status is
        /// inserted. Both branches end by inserting a JobTaskStatusIcsDeclaration row that ties
        /// icsDeclarationId to the status that was just updated or inserted.
        /// </summary>
        private void CreateOrUpdateJobTaskStatusIcsDeclarationRecord(IDatabase database, Guid jobHeaderId, Guid jobTypeId, Guid icsDeclarationId, ICredential userCredential) {
            var taskKey = GetJobTaskKey(jobTypeId);
            var jobTask = GetJobTask(database, taskKey);
            // Joining JobTask lets the filter match on TaskKey instead of a JobTaskID. Deleted
            // statuses are left out, so they are never reused.
            var existingJobTaskStatusSql = Sql.Builder
                .Select("[JTS].*")
                .From("[Job].[JobTaskStatus] [JTS]")
                .InnerJoin("[Job].[JobTask] [TASK]")
                .On("[TASK].[JobTaskID] = [JTS].[JobTaskID]")
                .Where("[JTS].[JobHeaderID] = @0 AND [JTS].[IsDeleted] = 0 AND [TASK].[TaskKey] = @1", jobHeaderId, taskKey);
            var existingJobTaskStatusPocos = database.Fetch<JobTaskStatusPoco>(existingJobTaskStatusSql);
            if (existingJobTaskStatusPocos.Any()) {
                // A null result means none of the existing statuses can take this declaration, so
                // the else branch creates an extra status rather than failing.
                var jobTaskStatusToUpdate = GetJobTaskStatusToUseForAnyDeclarationType(database, existingJobTaskStatusPocos);
                if (jobTaskStatusToUpdate != null) {
                    m_Logger.Trace(x => x.Message("Found an available JobTaskStatus record linked with a JobTask key [{0}]", jobTask.TaskKey));
                    jobTaskStatusToUpdate.ModifiedBy = userCredential.UserId;
                    jobTaskStatusToUpdate.ModifiedOn = DateTime.Now;
                    // Only audit fields and RowVersion change on a reused status; its completion
                    // fields are left as they were.
                    jobTaskStatusToUpdate.RowVersion = jobTaskStatusToUpdate.RowVersion + 1;
                    m_Logger.Trace(x => x.Message("Updating existing JobTaskStatus record with ID [{0}]", jobTaskStatusToUpdate.JobTaskStatusId));
                    database.Update(jobTaskStatusToUpdate);
                }
                else {
                    m_Logger.Trace(x => x.Message("No available JobTaskStatus records linked with a JobTask key [{0}]", jobTask.TaskKey));
                    // The existing statuses are passed to CreateNewJobTaskStatus here, unlike the
                    // branch below, which has none to pass.
                    jobTaskStatusToUpdate = CreateNewJobTaskStatus(jobHeaderId, jobTask, userCredential.UserId, existingJobTaskStatusPocos);
                    m_Logger.Trace(x => x.Message("Creating new JobTaskStatus record with ID [{0}]", jobTaskStatusToUpdate.JobTaskStatusId));
                    database.Insert(jobTaskStatusToUpdate);
                }

                // Each link row gets a fresh GuidComb id. The status must already be written
                // above, because its JobTaskStatusId is copied into the link.
                var newJobTaskStatusIcsDeclarationPoco = new JobTaskStatusIcsDeclarationPoco()
                {
                    JobTaskStatusIcsDeclarationId = GuidComb.NewComb(),
                    IcsDeclarationId = icsDeclarationId,
                    JobTaskStatusId = jobTaskStatusToUpdate.JobTaskStatusId
                };
                m_Logger.Trace(x => x.Message("Creating new JobTaskStatusIcsDeclaration record with ID [{0}]", newJobTaskStatusIcsDeclarationPoco.JobTaskStatusIcsDeclarationId));
                database.Insert(newJobTaskStatusIcsDeclarationPoco);
            }
            else {
                // No status exists yet for this header and task key, so an empty array is passed
                // as the existing list.
                var newJobTaskStatus = CreateNewJobTaskStatus(jobHeaderId, jobTask, userCredential.UserId, new JobTaskStatusPoco[0]);
                m_Logger.Trace(x => x.Message("Creating new JobTaskStatus record with ID [{0}]", newJobTaskStatus.JobTaskStatusId));
                database.Insert(newJobTaskStatus);

                var newJobTaskStatusIcsDeclarationPoco = new JobTaskStatusIcsDeclarationPoco()
                {
                    JobTaskStatusIcsDeclarationId = GuidComb.NewComb(),
                    IcsDeclarationId = icsDeclarationId,
                    JobTaskStatusId = newJobTaskStatus.JobTaskStatusId
                };
                m_Logger.Trace(x => x.Message("Creating new JobTaskStatusIcsDeclaration record with ID [{0}]", newJobTaskStatusIcsDeclarationPoco.JobTaskStatusIcsDeclarationId));
                database.Insert(newJobTaskStatusIcsDeclarationPoco);
            }
        }

        /// <summary>
        /// Maps six known job type ids to customs action task keys for import or export by air,
        /// ocean or road. Any other id yields String.Empty, which the caller passes on as the
        /// TaskKey filter unchanged.
        /// </summary>
        private string GetJobTaskKey(Guid jobTypeId) {
            if (jobTypeId == new Guid("A851D7FB-E561-49A0-BAF8-9E0700BC5C19")) {
                return "jobTask://imports.air.customsAction";
            }
            else if (jobTypeId == new Guid("D2B00043-D838-4D5C-8E39-9E0700BCAE40")) {
                return "jobTask://exports.air.customsAction";
            }
            else if (jobTypeId == new Guid("EA5E49E6-3270-42AD-8C69-9E0700BD40FD")) {
                return "jobTask://imports.ocean.customsAction";
            }
            else if (jobTypeId == new Guid("6D8611C7-AB74-4781-B78B-9E0700BD4E15")) {
                return "jobTask://exports.ocean.customsAction";
            }
            else if (jobTypeId == new Guid("6E8E5E62-5646-497A-BE01-A0CC99628EC4")) {
                return "jobTask://imports.road.customsAction";
            }
            else if (jobTypeId == new Guid("F99CE6B5-70BB-45A3-B909-04B782CA7331")) {
                return "jobTask://exports.road.customsAction";
            }
            else {
                return String.Empty;
            }
        }

        /// <summary>
        /// Reuses a collection note status only if no JobTaskStatusCollectionNote row points at it
        /// yet. That status is then marked completed by userId at the current time, its modified
        /// fields and RowVersion are updated, and it is saved. If there is none, a new status is
        /// inserted already completed. Either way the status is returned.
        /// </summary>
        private JobTaskStatusPoco GetJobTaskStatusForCollectionNote(IDatabase database, Guid jobHeaderId, Guid userId) {
            var jobTask = GetJobTask(database, "jobTask://collectionNote");
            var existingJobTaskStatusPocos = GetExistingJobTaskStatusPocos(database, jobHeaderId, jobTask);
            var availableJobTaskStatus = GetAssignableJobTaskStatus<JobTaskStatusCollectionNotePoco>(database, existingJobTaskStatusPocos);
            if (availableJobTaskStatus != null) {
                availableJobTaskStatus.IsCompleted = true;
                availableJobTaskStatus.CompletedOn = DateTime.Now;
                availableJobTaskStatus.CompletedBy = userId;
                availableJobTaskStatus.ModifiedOn = DateTime.Now;
                availableJobTaskStatus.ModifiedBy = userId;
                availableJobTaskStatus.RowVersion = availableJobTaskStatus.RowVersion + 1;
                database.Update(availableJobTaskStatus);
                return availableJobTaskStatus;
            }
            var newJobTaskStatus = CreateNewJobTaskStatus(jobHeaderId, jobTask, userId, existingJobTaskStatusPocos, isCompleted: true);
            m_Logger.Trace(x => x.Message("Creating new JobTaskStatus record with ID [{0}]", newJobTaskStatus.JobTaskStatusId));
            database.Insert(newJobTaskStatus);
            return newJobTaskStatus;
        }

        /// <summary>
        /// Walks the statuses in ascending DisplayOrder and returns the first one that has no
        /// TJobTaskStatusLink row with its JobTaskStatusID. Example: with DisplayOrder 1 linked and
        /// DisplayOrder 2 unlinked, 1 is skipped and 2 is returned. If every status is linked, the
        /// result is null. One query runs per status checked, and the loop stops at the first free
        /// one.
        /// </summary>
        private JobTaskStatusPoco GetAssignableJobTaskStatus<TJobTaskStatusLink>(
            IDatabase database,
            IList<JobTaskStatusPoco> existingJobTaskStatuses
            )
            where TJobTaskStatusLink : class {
            // An empty list returns null without querying, which both callers take as the signal
            // to create a new status.
            if (!existingJobTaskStatuses.Any()) {
                return null;
            }

            foreach (var existingJobTaskStatus in existingJobTaskStatuses.OrderBy(x => x.DisplayOrder)) {
                var jobTaskStatusLink = database.SingleOrDefault<TJobTaskStatusLink>("WHERE [JobTaskStatusID] = @0", existingJobTaskStatus.JobTaskStatusId);
                if (jobTaskStatusLink == null) {
                    return existingJobTaskStatus;
                }
            }

            return null;
        }

        /// <summary>
        /// Same flow as the collection note path, but it uses the delivery note task and checks
        /// JobTaskStatusDeliveryNote links.
        /// </summary>
        private JobTaskStatusPoco GetJobTaskStatusForDeliveryNote(IDatabase database, Guid jobHeaderId, Guid userId) {
            var jobTask = GetJobTask(database, "jobTask://deliveryNote");
            var existingJobTaskStatusPocos = GetExistingJobTaskStatusPocos(database, jobHeaderId, jobTask);
            var availableJobTaskStatus = GetAssignableJobTaskStatus<JobTaskStatusDeliveryNotePoco>(database, existingJobTaskStatusPocos);
            if (availableJobTaskStatus != null) {
                availableJobTaskStatus.IsCompleted = true;
                availableJobTaskStatus.CompletedOn = DateTime.Now;
                availableJobTaskStatus.CompletedBy = userId;
                availableJobTaskStatus.ModifiedOn = DateTime.Now;
                availableJobTaskStatus.ModifiedBy = userId;
                availableJobTaskStatus.RowVersion = availableJobTaskStatus.RowVersion + 1;
                database.Update(availableJobTaskStatus);
                return availableJobTaskStatus;
            }
            var newJobTaskStatus = CreateNewJobTaskStatus(jobHeaderId, jobTask, userId, existingJobTaskStatusPocos, isCompleted: true);
            m_Logger.Trace(x => x.Message("Creating new JobTaskStatus record with ID [{0}]", newJobTaskStatus.JobTaskStatusId));
            database.Insert(newJobTaskStatus);
            return newJobTaskStatus;
        }

        /// <summary>
        /// Matches on JobTaskID and leaves out deleted rows. The null-coalescing fallback means
        /// GetAssignableJobTaskStatus always receives a list it can call Any() on.
        /// </summary>
        private IList<JobTaskStatusPoco> GetExistingJobTaskStatusPocos(
            IDatabase database,
            Guid jobHeaderId,
            JobTaskPoco jobTask
            ) {
            var sql = Sql.Builder
                .Append("SELECT *")
                .From("[Job].[JobTaskStatus] [JTS]")
                .Where("JobHeaderID = @0 AND JobTaskID = @1 AND IsDeleted = @2", jobHeaderId, jobTask.JobTaskId, false);
            var existingJobTaskStatuses = database.Fetch<JobTaskStatusPoco>(sql);
            return existingJobTaskStatuses ?? new List<JobTaskStatusPoco>();
        }

        /// <summary>
        /// Job costing does not check a link table here. It hands the task straight to
        /// CreateOrUpdateJobTaskStatusRecord.
        /// </summary>
        private JobTaskStatusPoco GetJobTaskStatusForJobCosting(IDatabase database, Guid jobHeaderId, Guid userId) {
            var jobTask = GetJobTask(database, "jobTask://jobCosting");
            return CreateOrUpdateJobTaskStatusRecord(database, jobHeaderId, userId, jobTask, false);
        }
    }
}
