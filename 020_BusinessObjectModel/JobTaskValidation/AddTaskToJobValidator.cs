/*
 * Picks the validator that matches a task key and passes along whatever failures it yields. Only
 * the air and ocean export customs keys have validators. Any other key, including null, gives an
 * empty sequence, so the task is allowed.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.JobTaskValidation
{
    /// <summary>
    /// Validator that validates whether we can add a task to a job.
    /// </summary>
    public class AddTaskToJobValidator
    {
        public IEnumerable<IFailedValidationResult> CanAddTaskToJob(JobHeader jobToAddTo, string keyOfTaskToAddToJob)
        {
            IAddSpecificTaskTypeToJobValidator validator = null;
            // Keys are matched exactly and with case sensitivity.
            switch (keyOfTaskToAddToJob)
            {
                case "jobTask://exports.air.customsAction":
                    validator = new AddAirExportDeclarationTaskToJobValidator();
                    break;
                case "jobTask://exports.ocean.customsAction":
                    validator = new AddOceanExportDeclarationTaskToJobValidator();
                    break;
            }

            // An unmatched key ends the iterator without results, which callers read as "no
            // objections".
            if (validator == null) yield break;

            foreach (IFailedValidationResult result in validator.CanAddTaskToJob(jobToAddTo))
                yield return result;
        }
    }
}
