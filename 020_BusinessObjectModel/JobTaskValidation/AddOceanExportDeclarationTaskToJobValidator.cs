/*
 * Stops an ocean export customs task from being added to a job whose community transit status is
 * C. The method is an iterator, so it yields one error or none when enumerated, and it reuses the
 * same error message as the air validator.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.JobTaskValidation
{
    internal class AddOceanExportDeclarationTaskToJobValidator : IAddSpecificTaskTypeToJobValidator
    {
        public IEnumerable<IFailedValidationResult> CanAddTaskToJob(JobHeader jobToAddTo)
        {
            // The C status row is looked up through the job's own persistence manager.
            if (jobToAddTo.CommunityTransitStatus == CommunityTransitDataRow.C(((FensaFen.Persistence.Entity)jobToAddTo).PersistenceManager))
            {
                yield return new FailedValidationResult
                {
                    RuleName = "AddOceanExportTaskToJobValidatorCannotAddDeclarationToStatusJob",
                    ErrorMessage = Resources.AddTaskToJobValidatorCannotAddCStatusJobToDeclarationTask,
                    ErrorType = FailedValidationType.Error
                };
            }
        }
    }
}
