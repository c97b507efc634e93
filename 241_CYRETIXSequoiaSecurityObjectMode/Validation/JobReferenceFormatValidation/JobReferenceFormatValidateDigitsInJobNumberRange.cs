/*
 * Flags a job reference format whose job number length falls outside 5 to 12. Execute casts the
 * input and skips anything that is not a JobReferenceFormat or is a null entity. DoValidation then
 * checks the length only when both the criteria text and a length are present. A null result means
 * the rule passed; otherwise it returns an error-type FailedValidationDetail.
 */
#region Using Directives

using CYRETIX.Sequoia.SecurityObjectModel.Properties;
using CYRETIX.Sequoia.SecurityObjectModel.Validation;

#endregion

namespace CYRETIX.Sequoia.SecurityObjectModel.Validation.JobReferenceFormatValidation
{
    /// <summary>
    /// The digits in job number should be in range 5 - 12
    /// </summary>
    internal class JobReferenceFormatValidateDigitsInJobNumberRange : IValidationRule
    {
        #region Implementation of IValidationRule

        /// <summary>
        /// The "as" cast yields null for other types instead of throwing, so passing any object
        /// simply counts as a pass.
        /// </summary>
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

            // If there is no Job Number Length specified then
            if (!objectToTest.JobNumberLength.HasValue)
            {
                // nothing to test
                return null;
            }

            // The bounds are inclusive: lengths 5 and 12 pass, while 4 or 13 fail.
            if (objectToTest.JobNumberLength.Value < 5 ||
                objectToTest.JobNumberLength.Value > 12)
            {
                // RuleName repeats the class name as a literal, so renaming the class leaves this
                // string unchanged.
                return new FailedValidationDetail()
                           {
                               ErrorMessage =
                                   Resources.
                                   JobReferenceFormatValidateDigitsInJobNumberRangeMessage,
                               RuleName = "JobReferenceFormatValidateDigitsInJobNumberRange",
                               ErrorType = FailedValidationType.Error
                           };
            }
            return null;
        }
       
        #endregion Validation logic
    }
}
