/*
 * Rejects a criteria made of the [JOBNO] token alone when the job number length is below 8.
 * Execute passes through non-formats and null entities, and DoValidation returns null for empty
 * criteria. Only a real format with criteria reaches the two nested checks.
 */
#region Using Directives

using CYRETIX.Sequoia.SecurityObjectModel.Properties;
using CYRETIX.Sequoia.SecurityObjectModel.Validation;

#endregion

namespace CYRETIX.Sequoia.SecurityObjectModel.Validation.JobReferenceFormatValidation
{
    /// <summary>
    /// You cannot use job no criteria only because the default criteria uses it all in some form
    /// </summary>
    internal class JobReferenceFormatValidateJobNoOnly : IValidationRule
    {
        #region Constants

        /// <summary>
        /// Lowest job number length accepted when the criteria is the bare [JOBNO] token.
        /// </summary>
        private const int MinimumLengthExpected = 8;

        #endregion Constants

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

            // This is exact, case-sensitive string equality, so "[JOBNO] " with a trailing space,
            // or "A[JOBNO]", skips this rule entirely.
            if (objectToTest.Criteria == "[JOBNO]")
            {
                // JobNumberLength is nullable, so a missing length makes the lifted comparison
                // false and the rule passes. A length of 6 fails and a length of 8 passes.
                if (objectToTest.JobNumberLength < MinimumLengthExpected)
                {
                    return new FailedValidationDetail()
                               {
                                   ErrorMessage =
                                       Resources.
                                       JobReferenceFormatValidateJobNoOnlyMessage,
                                   RuleName = "JobReferenceFormatValidateJobNoOnly",
                                   ErrorType = FailedValidationType.Error,

                               };
                    
                }
            }

            return null;
        }
       
        #endregion Validation logic
    }
}
