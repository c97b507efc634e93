/*
 * Rejects a next job number that has more digits than the configured job number length allows. The
 * check needs a real format, non-empty criteria and values for both NextJobNumber and
 * JobNumberLength. If any of these is missing, it returns null, which means no failure.
 */
#region Using Directives

using System;
using CYRETIX.Sequoia.SecurityObjectModel.Properties;
using CYRETIX.Sequoia.SecurityObjectModel.Validation;

#endregion

namespace CYRETIX.Sequoia.SecurityObjectModel.Validation.JobReferenceFormatValidation
{
    /// <summary>
    /// The next job number should be less than to zero padded job number length
    /// </summary>
    internal class JobReferenceFormatValidateNextJobNumberShouldBeInRange : IValidationRule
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

            if (!objectToTest.NextJobNumber.HasValue)
            {
                return null;
            }

            if (!objectToTest.JobNumberLength.HasValue)
            {
                return null;
            }

            // The ceiling is the largest number with that many digits, built as a string of nines
            // and parsed as a decimal. A length of 4 gives "9999", so 9999 passes and 10000 fails.
            var maxRange = Convert.ToDecimal(string.Empty.PadLeft(objectToTest.JobNumberLength.Value, '9'));
            // Only the upper end is tested here; zero and negative numbers are left to
            // JobReferenceFormatValidateNextJobNumberShouldBeGreaterThanZero.
            if (objectToTest.NextJobNumber.Value > maxRange)
            {
                return new FailedValidationDetail()
                           {
                               ErrorMessage =
                                   Resources.
                                   JobReferenceFormatValidateNextJobNumberShouldBeInRangeMessage,
                               RuleName = "JobReferenceFormatValidateNextJobNumberShouldBeInRange",
                               ErrorType = FailedValidationType.Error
                           };
            }

            return null;
        }
      

        #endregion Validation logic
    }
}
