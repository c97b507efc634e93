/*
 * Flags a job reference format whose criteria uses the [JOBMODE] token more than once.
 * Non-formats, null entities and empty criteria return null, which means no failure. Otherwise
 * Utilities counts the token, and any count above 1 produces an error detail with the resource
 * message.
 */
#region Using Directives

using CYRETIX.Common;
using CYRETIX.Sequoia.SecurityObjectModel.Properties;
using CYRETIX.Sequoia.SecurityObjectModel.Validation;

#endregion

namespace CYRETIX.Sequoia.SecurityObjectModel.Validation.JobReferenceFormatValidation
{
    /// <summary>
    /// Job mode criteria should only be used once
    /// </summary>
    internal class JobReferenceFormatValidateJobModeCriteriaOnlyUsedOnce : IValidationRule
    {
        #region Implementation of IValidationRule

        public IFailedValidationDetail Execute(object objectToValidate)
        {
            var tmp = objectToValidate as JobReferenceFormat;

            if ((tmp == null) || (tmp.IsNullEntity))
            {
                return null;
            }

            return DoValidation(tmp);
        }

        #endregion Implementation of IValidationRule

        #region Validation logic

        private IFailedValidationDetail DoValidation(JobReferenceFormat objectToTest)
        {
            // If there is no Job Reference Format given then there is nothing to validate
            if (string.IsNullOrEmpty(objectToTest.Criteria))
            {
                return null;
            }

            // The search string includes the brackets, so "[JOBMODE]A[JOBMODE]" counts 2 and
            // fails, while a criteria with one token, or none, passes.
            if (Utilities.CountInstancesOfStringOccuringWithinString(objectToTest.Criteria, "[JOBMODE]") > 1)
            {
                // Like every rule shown here, it reports FailedValidationType.Error, and its
                // RuleName equals the class name.
                return new FailedValidationDetail()
                           {
                               ErrorMessage =
                                   Resources.
                                   JobReferenceFormatValidateJobModeCriteriaOnlyUsedOnceMessage,
                               RuleName = "JobReferenceFormatValidateJobModeCriteriaOnlyUsedOnce",
                               ErrorType = FailedValidationType.Error,
                               
                           };
            }
            return null;
        }
        

        #endregion Validation logic
    }
}
