/*
 * Flags a job reference format whose criteria uses the [JOBTYPE] token more than once.
 * Non-formats, null entities and empty criteria pass with a null result. Otherwise the token is
 * counted through Utilities, and a count above 1 returns an error detail with the resource message
 * and this class name as RuleName.
 */
#region Using Directives

using CYRETIX.Common;
using CYRETIX.Sequoia.SecurityObjectModel.Properties;
using CYRETIX.Sequoia.SecurityObjectModel.Validation;

#endregion

namespace CYRETIX.Sequoia.SecurityObjectModel.Validation.JobReferenceFormatValidation
{
    /// <summary>
    /// Job type criteria should only be used once
    /// </summary>
    internal class JobReferenceFormatValidateJobTypeCriteriaOnlyUsedOnce : IValidationRule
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

        private static IFailedValidationDetail DoValidation(JobReferenceFormat objectToTest)
        {
            // If there is no Job Reference Format given then there is nothing to validate
            if (string.IsNullOrEmpty(objectToTest.Criteria))
            {
                return null;
            }
            // test the job type
            if (Utilities.CountInstancesOfStringOccuringWithinString(objectToTest.Criteria, "[JOBTYPE]") > 1)
            {
                // "[JOBTYPE][JOBNO]" counts 1 and passes, and "[JOBTYPE]-[JOBTYPE]" counts 2 and
                // reaches this error. A criteria without the token passes too.
                return new FailedValidationDetail()
                           {
                               ErrorMessage =
                                   Resources.
                                   JobReferenceFormatValidateJobTypeCriteriaOnlyUsedOnceMessage,
                               RuleName = "JobReferenceFormatValidateJobTypeCriteriaOnlyUsedOnce",
                               ErrorType = FailedValidationType.Error
                           };
            }
            // Null is the pass result that every rule here returns.
            return null;
        }
        #endregion Validation logic
    }
}
