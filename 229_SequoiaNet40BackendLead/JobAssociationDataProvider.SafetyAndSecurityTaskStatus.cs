/*
 * Attaches a safety and security declaration to a job, working on a database the caller supplies
 * so all reads and writes share its connection. The job task is found from the job type, and the
 * job's non-deleted statuses for that task key are fetched. If some exist,
 * GetJobTaskStatusToUseForAnyDeclarationType may pick one to reuse, which then only gets new audit
 * fields. Otherwise a new status is built by CreateNewJobTaskStatus and inserted. In every path a
 * new link row is then inserted that ties the declaration to the chosen or new status.
 * userCredential must not be null, because its UserId is read without a check.
 */
using System;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco.Models;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco
{
    public partial class JobAssociationDataProvider : IJobAssociationDataProvider
    {
        private void CreateOrUpdateJobTaskStatusSafetyAndSecurityDeclarationRecord(
            IDatabase database,
            Guid jobHeaderId,
            Guid jobTypeId,
            Guid safetyAndSecurityDeclarationId,
            ICredential userCredential)
        {
            // The key is found from the job type. The JobTask row is loaded through the same
            // database and is passed on to CreateNewJobTaskStatus.
            var jobTaskKey = GetJobTaskKey(jobTypeId);
            var jobTask = GetJobTask(database, jobTaskKey);

            // Matches statuses on the job and task key rather than on any declaration, so a status
            // is found whether or not it already carries links.
            var jobTaskStatusAndSecurityLookupSql =
                Sql.Builder.Select("[JTS].*")
                    .From("[Job].[JobTaskStatus] [JTS]")
                    .InnerJoin("[Job].[JobTask] [TASK]")
                    .On("[TASK].[JobTaskID] = [JTS].[JobTaskID]")
                    .Where("[JTS].[JobHeaderID] = @0 AND [JTS].[IsDeleted] = 0 AND [TASK].[TaskKey] = @1",
                           jobHeaderId,
                           jobTaskKey);

            var availableJobTaskStatusRecords =
                database.Fetch<JobTaskStatusPoco>(jobTaskStatusAndSecurityLookupSql);

            if (availableJobTaskStatusRecords.Any())
            {
                // A null result means none of the existing records can be reused, and control
                // falls to the else branch that creates a new status.
                var jobTaskStatusToUpdate = GetJobTaskStatusToUseForAnyDeclarationType(database, availableJobTaskStatusRecords);

                if (jobTaskStatusToUpdate != null)
                {
                    m_Logger.Trace(x => x.Message("Found an available JobTaskStatus record linked with a JobTask key [{0}]", jobTask.TaskKey));

                    // Only the audit fields and RowVersion change. The completion fields of the
                    // reused status are left as they were.
                    jobTaskStatusToUpdate.ModifiedBy = userCredential.UserId;
                    jobTaskStatusToUpdate.ModifiedOn = DateTime.Now;
                    jobTaskStatusToUpdate.RowVersion = (jobTaskStatusToUpdate.RowVersion + 1);

                    m_Logger.Trace(x => x.Message("Updating existing JobTaskStatus record with ID [{0}]", jobTaskStatusToUpdate.JobTaskStatusId));
                    database.Update(jobTaskStatusToUpdate);
                }
                else
                {
                    m_Logger.Trace(x => x.Message("No available JobTaskStatus records linked with a JobTask key [{0}]", jobTask.TaskKey));

                    // Unlike the branch with no existing records, the helper here receives the
                    // records already found for this task.
                    jobTaskStatusToUpdate = CreateNewJobTaskStatus(jobHeaderId, jobTask, userCredential.UserId, availableJobTaskStatusRecords, false);

                    m_Logger.Trace(x => x.Message("Creating new JobTaskStatus record with ID [{0}]", jobTaskStatusToUpdate.JobTaskStatusId));
                    database.Insert(jobTaskStatusToUpdate);
                }

                // The status has already been inserted or updated above, so its JobTaskStatusId is
                // valid for the link row.
                var newJobTaskStatusSafetyAndSecurityDeclarationPoco = new JobTaskStatusSafetyAndSecurityPoco
                    {
                        JobTaskStatusSafetyAndSecurityDeclarationId = GuidComb.NewComb(),
                        SafetyAndSecurityDeclarationId = safetyAndSecurityDeclarationId,
                        JobTaskStatusId = jobTaskStatusToUpdate.JobTaskStatusId
                    };

                m_Logger.Trace(x => x.Message("Creating new JobTaskStatusSafetyAndSecurity record with ID [{0}]",
                                              newJobTaskStatusSafetyAndSecurityDeclarationPoco.JobTaskStatusSafetyAndSecurityDeclarationId));
                database.Insert(newJobTaskStatusSafetyAndSecurityDeclarationPoco);
            }
            else
            {
                // With no existing statuses for this task, an empty sequence is passed in place of
                // the fetched records.
                var newJobTaskStatus = CreateNewJobTaskStatus(jobHeaderId,
                                                              jobTask,
                                                              userCredential.UserId,
                                                              Enumerable.Empty<JobTaskStatusPoco>(),
                                                              false);

                m_Logger.Trace(x => x.Message(string.Format("Creating new JobTaskStatus record with ID [{0}]", newJobTaskStatus.JobTaskStatusId)));
                database.Insert(newJobTaskStatus);

                var newJobTaskStatusSafetyAndSecurityDeclarationPoco = new JobTaskStatusSafetyAndSecurityPoco
                    {
                        JobTaskStatusSafetyAndSecurityDeclarationId = GuidComb.NewComb(),
                        SafetyAndSecurityDeclarationId = safetyAndSecurityDeclarationId,
                        JobTaskStatusId = newJobTaskStatus.JobTaskStatusId
                    };

                m_Logger.Trace(x => x.Message("Creating new JobTaskStatusSafetyAndSecurity record with ID [{0}]",
                                              newJobTaskStatusSafetyAndSecurityDeclarationPoco.JobTaskStatusSafetyAndSecurityDeclarationId));
                // Inserting this link row completes the attachment, and lookups such as
                // GetJobLinkedToSafetyAndSecurityDeclaration can then find the job.
                database.Insert(newJobTaskStatusSafetyAndSecurityDeclarationPoco);
            }
        }
    }
}
