using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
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
        /// Gets a JobTaskStatus to use if a Declaration is being linked to a JobTask first stage (i.e. Import Declaration at Import Clearance Initiation, or Export Declaration at export 2 stage). This will be via NCTS, ICS, Safety & Security, or CDS Declaration Parent Table.
        /// </summary>
        /// <param name="database">Database connection to use. Should have transaction already going</param>
        /// <param name="existingJobTaskStatuses">List of existing, non-deleted JobTaskStatuses that might be used</param>
        private JobTaskStatusPoco GetJobTaskStatusToUseForAnyDeclarationType(IDatabase database, IEnumerable<JobTaskStatusPoco> existingJobTaskStatuses)
        {
            var existingJobTaskStatusIds = existingJobTaskStatuses.Select(x => x.JobTaskStatusId).ToArray();

            var existingJobTaskStatusCdsDeclarations = database.Fetch<JobTaskStatusCdsDeclarationPoco>("WHERE [JobTaskStatusID] In (@0)", existingJobTaskStatusIds);
            var existingJobTaskStatusDeclarations = database.Fetch<JobTaskStatusDeclarationPoco>("WHERE [JobTaskStatusID] In (@0)", existingJobTaskStatusIds);
            var existingJobTaskStatusCdsOfflineImportDeclarations = database.Fetch<JobTaskStatusCdsOfflineImportPoco>("WHERE [JobTaskStatusID] In (@0)", existingJobTaskStatusIds);
            var existingJobTaskStatusCdsOfflineExportDeclarations = database.Fetch<JobTaskStatusCdsOfflineExportPoco>("WHERE [JobTaskStatusID] In (@0)", existingJobTaskStatusIds);
            var existingJobTaskStatusSafetyAndSecurityDeclarations = database.Fetch<JobTaskStatusSafetyAndSecurityPoco>("WHERE [JobTaskStatusID] In (@0)", existingJobTaskStatusIds);
            var existingJobTaskStatusIcsDeclarations = database.Fetch<JobTaskStatusIcsDeclarationPoco>("WHERE [JobTaskStatusID] In (@0)", existingJobTaskStatusIds);

            //If there are no existing Job Task Statuses that already contain a Declaration - use the first one - else if we find one not contained then use it
            JobTaskStatusPoco jobTaskStatusToUse =
                (!existingJobTaskStatusCdsDeclarations.Any()
                && !existingJobTaskStatusDeclarations.Any()
                && !existingJobTaskStatusCdsOfflineImportDeclarations.Any()
                && !existingJobTaskStatusCdsOfflineExportDeclarations.Any()
                && !existingJobTaskStatusSafetyAndSecurityDeclarations.Any()
                && !existingJobTaskStatusIcsDeclarations.Any()) ?
                existingJobTaskStatuses.First() : //Use the first one we find which exists
                existingJobTaskStatuses.FirstOrDefault(existingJobTaskStatus =>
                    existingJobTaskStatusCdsDeclarations.All(x => x.JobTaskStatusId != existingJobTaskStatus.JobTaskStatusId) &&
                    existingJobTaskStatusDeclarations.All(x => x.JobTaskStatusId != existingJobTaskStatus.JobTaskStatusId) &&
                    existingJobTaskStatusCdsOfflineImportDeclarations.All(x => x.JobTaskStatusId != existingJobTaskStatus.JobTaskStatusId) &&
                    existingJobTaskStatusCdsOfflineExportDeclarations.All(x => x.JobTaskStatusId != existingJobTaskStatus.JobTaskStatusId) &&
                    existingJobTaskStatusSafetyAndSecurityDeclarations.All(x => x.JobTaskStatusId != existingJobTaskStatus.JobTaskStatusId) &&
                    existingJobTaskStatusIcsDeclarations.All(x => x.JobTaskStatusId != existingJobTaskStatus.JobTaskStatusId));  //Which isn't contained in the list of ones which already have Declarations or null if none could be found

            return jobTaskStatusToUse;
        }

        private JobTaskStatusPoco CreateNewJobTaskStatus(Guid jobHeaderId, JobTaskPoco jobTask, Guid userId, IEnumerable<JobTaskStatusPoco> currentJobTaskStatuses, bool isCompleted = false)
        {
            var currentJobTaskStatusesArray = currentJobTaskStatuses.ToArray();

            var dateTimeNow = DateTime.Now;
            var newJobTaskStatus = new JobTaskStatusPoco
            {
                JobTaskStatusId = GuidComb.NewComb(),
                JobHeaderId = jobHeaderId,
                JobTaskId = jobTask.JobTaskId,
                DisplayOrder = currentJobTaskStatusesArray.Any() ? currentJobTaskStatusesArray.Max(x => x.DisplayOrder) + 50 : jobTask.DefaultDisplayLocation,
                IsCompleted = isCompleted,
                CreatedBy = userId,
                CreatedOn = dateTimeNow,
                ModifiedBy = userId,
                ModifiedOn = dateTimeNow,
                IsDeleted = false,
                RowVersion = 0
            };

            if (isCompleted)
            {
                newJobTaskStatus.CompletedBy = userId;
                newJobTaskStatus.CompletedOn = dateTimeNow;
            }

            return newJobTaskStatus;
        }

        private JobTaskStatusDeclarationPoco CreateNewJobTaskStatusDeclaration(Guid declarationId, JobTaskStatusPoco jobTaskStatus)
        {
            return new JobTaskStatusDeclarationPoco
            {
                JobTaskStatusDeclarationId = GuidComb.NewComb(),
                JobTaskStatusId = jobTaskStatus.JobTaskStatusId,
                DeclarationId = declarationId,
                IsDeleted = false,
            };
        }

        #region IJobAssociationDataProvider

        public void UnlinkDeclarationFromJob(Guid declarationId, ICredential userCredential)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Unlinking Declaration with ID [{0}] from a Job", declarationId));
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    //Get the Job Declaration Link from the Declaration ID
                    var jobDeclarationLink = GetJobDeclarationLinkFromDeclarationId(database, declarationId);

                    if (jobDeclarationLink == null) return; //This means the Declaration is not linked to a Job - return out

                    using (database.Enlist())
                    {
                        //Soft Delete the Job Declaration
                        jobDeclarationLink.IsDeleted = true;
                        m_Logger.Trace(x => x.Message("Soft deleting JobDeclaration ID [{0}]", jobDeclarationLink.JobDeclarationId));
                        database.Update(jobDeclarationLink);

                        //Get the Job Task Status Declaration Hyperlink Poco using the Job Task Status ID
                        var jobTaskStatusDeclaration = database.SingleOrDefault<JobTaskStatusDeclarationPoco>("WHERE IsDeleted = @0 AND DeclarationID = @1", false, declarationId);
                        if (jobTaskStatusDeclaration == null) return; //This means the Declaration is not linked to a Job Task - return out
                        
                        //Soft Delete the Job Task Status Declaration
                        jobTaskStatusDeclaration.IsDeleted = true;
                        m_Logger.Trace(x => x.Message("Soft deleting JobTaskStatusDeclaration ID [{0}]", jobTaskStatusDeclaration.JobTaskStatusDeclarationId));
                        database.Update(jobTaskStatusDeclaration);

                        //Get the Job Task Status from the Job Task Status Declaration
                        var jobTaskStatus = database.SingleOrDefault<JobTaskStatusPoco>("WHERE IsDeleted = @0 AND JobTaskStatusID = @1", false, jobTaskStatusDeclaration.JobTaskStatusId);
                        if (jobTaskStatus == null) return; //This means the Job is not linked to a Job Task - return out (strange state to be in - would require investigation if happens)

                        //Update the Job Task Status to be incomplete
                        jobTaskStatus.IsCompleted = false;
                        jobTaskStatus.CompletedBy = null;
                        jobTaskStatus.CompletedOn = null;
                        jobTaskStatus.ModifiedOn = DateTime.Now;
                        jobTaskStatus.ModifiedBy = userCredential.UserId;
                        jobTaskStatus.RowVersion += 1;
                        m_Logger.Trace(x => x.Message("Updating JobTaskStatus ID [{0}] to incomplete", jobTaskStatus.JobTaskStatusId));
                        database.Update(jobTaskStatus);
                    }
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Unexpected error occurred when attempting to get unlink DeclarationID [{0}] from a Job", declarationId).Exception(ex));
                throw;
            }
        }

        #endregion
    }
}
