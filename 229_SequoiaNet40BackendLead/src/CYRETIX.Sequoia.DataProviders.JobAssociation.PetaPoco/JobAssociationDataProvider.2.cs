#region using

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsOffline;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco.Models;
using Omu.ValueInjecter;
using PetaPoco;

#endregion

namespace CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco
{
    /// <summary>
    /// Provides a data provider to get job association
    /// </summary>
    public partial class JobAssociationDataProvider : IJobAssociationDataProvider
    {
        #region Job Task Helper Methods




        private void CreateOrUpdateJobTaskStatusCdsOfflineImportDeclarationRecord(IDatabase database, Guid jobHeaderId, Guid jobTypeId, Guid cdsOfflineImportDeclarationId, ICredential userCredential)
        {

            // get the job task
            string jobTaskKey = GetJobTaskKey(jobTypeId);
            JobTaskPoco jobTask = GetJobTask(database, jobTaskKey);
            // job task status


            // first determine if the job task is completed or it's the first time
            var sqlGetJobTaskStatusesForJobTaskKeyAndJobHeaderId = Sql.Builder.Select(new object[] { "[JTS].*" }).
                From(new object[] { "[Job].[JobTaskStatus] [JTS]" }).
                InnerJoin("[Job].[JobTask] [TASK]").On("[TASK].[JobTaskID] = [JTS].[JobTaskID]").
                Where("[JTS].[JobHeaderID] = @0 AND [JTS].[IsDeleted] = 0 AND [TASK].[TaskKey] = @1", jobHeaderId, jobTaskKey);

            IEnumerable<JobTaskStatusPoco> availableJobTasksStatuses = database.Fetch<JobTaskStatusPoco>(sqlGetJobTaskStatusesForJobTaskKeyAndJobHeaderId);

            if (availableJobTasksStatuses.Any())
            {
                // get the job task status if available to use for this job task
                // get the job task status to update, if any
                JobTaskStatusPoco jobTaskStatusToUpdate = GetJobTaskStatusToUseForAnyDeclarationType(database, availableJobTasksStatuses);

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

                m_Logger.Trace(x => x.Message("Creating new JobTaskStatusCdsOfflineImport record with ID [{0}]", newJobTaskStatusCdsOfflineImportDeclarationPoco.JobTaskStatusCdsOfflineImportId));
                database.Insert(newJobTaskStatusCdsOfflineImportDeclarationPoco);
            }
            else
            {
                // no history at all, first time
                JobTaskStatusPoco newJobTaskStatus = CreateNewJobTaskStatus(jobHeaderId, jobTask, userCredential.UserId, new JobTaskStatusPoco[] { });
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
