/*
 * Reports a job header as invalid when its Customer is a business-object null, exposing a fixed
 * type number, a shared rule name and a resource message; Execute checks the argument before
 * passing it to the private test.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.JobValidation
{
    /// <summary>
    /// Validates that Job Header Customer is set.
    /// </summary>
    public class JobHeaderCustomerIsMandatoryRule : IValidationRule
    {
        /// <inheritdoc cref="IValidationRule{TValidant}.InvalidMessage" />
        public string InvalidMessage
        {
            get { return Properties.Resources.JobHeaderCustomerIsMandatoryRuleInvalidMessage; }
        }

        /// <inheritdoc cref="IValidationRule{TValidant}.RuleType" />
        public int RuleType
        {
            get
            {
                return 40;
            }
        }

        /// <inheritdoc cref="IValidationRule{TValidant}.RuleName" />
        public string RuleName
        {
            get
            {
                return JobValidationConstants.JobHeaderCustomerIsMandatoryRuleName;
            }
        }

        /// <inheritdoc cref="IValidationRule{TValidant}.RulePropertyPath" />
        [System.Obsolete]
        public string RulePropertyPath
        {
            // Any read of this obsolete property throws NotSupportedException, so callers must not
            // read it.
            get { throw new System.NotSupportedException(); }
        }

        /// <inheritdoc cref="IValidationRule{TValidant}.Execute(object)" />
        public bool Execute(object objectToValidate)
        {
            // The as cast turns an argument of any other type into null before the guard sees it,
            // and the next line repeats the same cast.
            Guard.Check.ArgumentIsValidBusinessObject<JobHeader>(objectToValidate as JobHeader, JobValidationConstants.ObjectToValidateParameterName);

            return ValidateRule(objectToValidate as JobHeader);
        }

        private static bool ValidateRule(JobHeader jobHeader)
        {
            // Returns true exactly when IsBusinessObjectNull reports false for the header's
            // Customer.
            return !jobHeader.Customer.IsBusinessObjectNull();
        }
    }
}
