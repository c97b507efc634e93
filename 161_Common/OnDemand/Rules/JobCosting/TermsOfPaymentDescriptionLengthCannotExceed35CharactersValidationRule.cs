namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.JobCosting
{
    using System.Collections.Generic;

    using Sequoia.Common.Domain.Entities.JobCosting;
    using Validation.Properties;

    /// <summary>
    /// Attribute based validation rule for validating a <see cref="ITermsOfPayment"/>.
    /// </summary>
    /// <remarks>
    /// Show which validation type this rule applies, the validation level and the error message.
    /// </remarks>
    public class TermsOfPaymentDescriptionLengthCannotExceed35CharactersValidationRule : OnDemandValidationRuleBase<ITermsOfPayment>
    {
        /// <summary>
        /// Gets the validation types to which this validation rule applies.
        /// </summary>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
                yield return ValidationType.Send;
            }
        }

        /// <summary>
        /// Gets the validation level of this Validation Rule.
        /// </summary>
        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        /// <summary>
        /// Gets the TermsOfPaymentDescriptionLengthCannotExceed35CharactersValidationRuleErrorMessage <see cref="Resources.TermsOfPaymentDescriptionLengthCannotExceed35CharactersValidationRuleErrorMessage"/>".
        /// </summary>
        public override string ErrorMessage
        {
            get { return Resources.TermsOfPaymentDescriptionLengthCannotExceed35CharactersValidationRuleErrorMessage; }
        }

        /// <summary>
        /// Performs the Validation
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="context">Validation context.</param>
        /// <returns>Returns a value indicating whether the objectToValidate is valid.</returns>
        public override bool DoValidation(ITermsOfPayment objectToValidate, IValidationContext context)
        {
            if (string.IsNullOrEmpty(objectToValidate.Description))
            {
                return true;
            }

            return objectToValidate.Description.Length <= 35;
        }
    }
}
