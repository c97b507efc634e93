#region Using Directives

using CYRETIX.Common;
using CYRETIX.Sequoia.SecurityObjectModel.Properties;
using CYRETIX.Sequoia.SecurityObjectModel.Validation;

#endregion

namespace CYRETIX.Sequoia.SecurityObjectModel.Validation.JobReferenceFormatValidation
{
    /// <summary>
    /// Job no criteria must be specified in the criteria
    /// </summary>
    internal class JobReferenceFormatValidateJobNoCriteriaMandatory : IValidationRule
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

            // If the criteria do not contain [JOBNO]
            if (Utilities.CountInstancesOfStringOccuringWithinString(objectToTest.Criteria, "[JOBNO]") == 0)
            {
                // then it is a failed validation
                return new FailedValidationDetail()
                           {
                               ErrorMessage =
                                   Resources.
                                   JobReferenceFormatValidateJobNoCriteriaMandatoryMessage,
                               RuleName = "JobReferenceFormatValidateJobNoCriteriaMandatory",
                               ErrorType = FailedValidationType.Error
                           };
            }

            return null;
        }

        #endregion Validation logic
    }
}
