/*
 * Requires a job number length whenever a criteria is present. Formats without criteria,
 * non-formats and null entities all pass. A format with criteria whose JobNumberLength has no
 * value fails with an error.
 */
#region Using Directives

using CYRETIX.Sequoia.SecurityObjectModel.Properties;
using CYRETIX.Sequoia.SecurityObjectModel.Validation;

#endregion

namespace CYRETIX.Sequoia.SecurityObjectModel.Validation.JobReferenceFormatValidation
{
    /// <summary>
    /// Digits in job number cannot be null if criteria is specified
    /// </summary>
    internal class JobReferenceFormatValidateDigitsInJobNumberMandatory : IValidationRule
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

            // This rule is the one that catches a missing length. Without a length,
            // GenerateExampleJobReference returns an empty string, so the 18-character length rule
            // passes, and the range rule skips the case entirely.
            if (!objectToTest.JobNumberLength.HasValue)
            {
                return new FailedValidationDetail()
                           {
                               ErrorMessage =
                                   Resources.
                                   JobReferenceFormatValidateDigitsInJobNumberMandatoryMessage,
                               RuleName = "JobReferenceFormatValidateDigitsInJobNumberMandatory",
                               ErrorType = FailedValidationType.Error
                           };
            }

            // Only the presence of a length is checked; any value passes here, including 0.
            return null;
        }
        

        #endregion Validation logic
    }
}
