/*
 * Rejects a next job number that is zero or negative. The check runs only for a real
 * JobReferenceFormat with non-empty criteria and a NextJobNumber that has a value. Every other
 * case returns null, which means no failure.
 */
#region Using Directives

using CYRETIX.Sequoia.SecurityObjectModel.Properties;
using CYRETIX.Sequoia.SecurityObjectModel.Validation;

#endregion

namespace CYRETIX.Sequoia.SecurityObjectModel.Validation.JobReferenceFormatValidation
{
    /// <summary>
    /// Next Job Number should be greater than zero
    /// </summary>
    internal class JobReferenceFormatValidateNextJobNumberShouldBeGreaterThanZero : IValidationRule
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

            // A missing next job number is allowed here. GetExampleJobNumber then shows it as "0",
            // and the range rule skips it as well.
            if (!objectToTest.NextJobNumber.HasValue)
            {
                return null;
            }

            // At the boundary, 0 and -3 fail and 1 passes. There is no upper bound here;
            // JobReferenceFormatValidateNextJobNumberShouldBeInRange checks the number against the
            // job number length.
            if (objectToTest.NextJobNumber.Value <= 0)
            {
                return new FailedValidationDetail()
                           {
                               ErrorMessage =
                                   Resources.
                                   JobReferenceFormatValidateNextJobNumberShouldBeGreaterThanZeroMessage,
                               RuleName = "JobReferenceFormatValidateNextJobNumberShouldBeGreaterThanZero",
                               ErrorType = FailedValidationType.Error

                           };
            }

            return null;
        }

       
        #endregion Validation logic
    }
}
