/*
 * Internal check for adding one task type to a job header that returns any failed validation
 * results.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.JobTaskValidation
{
    internal interface IAddSpecificTaskTypeToJobValidator
    {
        IEnumerable<IFailedValidationResult> CanAddTaskToJob(JobHeader jobToAddTo);
    }
}
