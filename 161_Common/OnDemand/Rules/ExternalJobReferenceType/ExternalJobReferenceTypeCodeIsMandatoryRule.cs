namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.ExternalJobReferenceType
{
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities.Job;
    using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

    /// <summary>
    /// Checks that the External Ref. Type code is supplied
    /// </summary>
    public class ExternalJobReferenceTypeCodeIsMandatoryRule : OnDemandValidationRuleBase<IExternalJobReferenceType>
    {
        #region IValidationRule Members

        /// <summary>
        /// Gets the validation types
        /// </summary>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Commit;
                yield return ValidationType.Edit;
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
            get { return Resources.ExternalJobReferenceTypeCodeIsMandatoryRuleErrorMessage; }
        }

        /// <summary>
        /// Validates the specified object to validate.
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="context">The context.</param>
        /// <returns>
        /// true if valid, false otherwise
        /// </returns>
        public override bool DoValidation(IExternalJobReferenceType objectToValidate, IValidationContext context)
        {
            return !string.IsNullOrEmpty(objectToValidate.Code);
        }

        #endregion
    }
}
