namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Job
{
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities.Job;
    using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

    /// <summary>
    /// Checks that a customer account is assigned to a job
    /// </summary>
    public class JobCustomerIsMandatoryRule : OnDemandValidationRuleBase<IJobHeader>
    {
        #region IValidationRule Members

        /// <summary>
        /// Gets the validation types
        /// </summary>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
            }
        }

        /// <summary>
        /// Gets the validation level
        /// </summary>
        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        /// <summary>
        /// Gets the error message
        /// </summary>
        public override string ErrorMessage
        {
            get { return Resources.JobHeaderCustomerMandatoryValidationRuleErrorMessage; }
        }

        /// <summary>
        /// Validates the specified job.
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="context">The context.</param>
        /// <returns>
        /// true if a job is valid, false otherwise
        /// </returns>
        public override bool DoValidation(IJobHeader objectToValidate, IValidationContext context)
        {
            return objectToValidate.CustomerAccountId != System.Guid.Empty;
        }

        #endregion
    }
}
