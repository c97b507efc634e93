/*
 * Reports an error when a job reference format has no criteria at all. Execute lets non-formats
 * and null entities through with a null result. DoValidation reads only Criteria, so the rule
 * fails every real format whose Criteria is null or empty, whatever its other settings are.
 */
#region Using Directives

using CYRETIX.Sequoia.SecurityObjectModel.Properties;
using CYRETIX.Sequoia.SecurityObjectModel.Validation;

#endregion

namespace CYRETIX.Sequoia.SecurityObjectModel.Validation.JobReferenceFormatValidation
{
    /// <summary>
    /// If you checked auto generate job number then you must provide the criteria
    /// </summary>
    internal class JobReferenceFormatValidateCriteriaMandatoryIfAutoGenerating : IValidationRule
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
            // If the criteria is not specified
            if (string.IsNullOrEmpty(objectToTest.Criteria))
            {
                // Then it is a failed validation
                return new FailedValidationDetail()
                       {
                           ErrorMessage = Resources.JobReferenceFormatValidateCriteriaMandatoryIfAutoGeneratingMessage,
                           RuleName = "JobReferenceFormatValidateCriteriaMandatoryIfAutoGenerating",
                           ErrorType = FailedValidationType.Error
                       };
            }

            // Any non-empty criteria passes here, even one with no tokens such as "ABC"; the
            // sibling rules check tokens, characters and length.
            return null;
        }
       

        #endregion Validation logic
    }
}
