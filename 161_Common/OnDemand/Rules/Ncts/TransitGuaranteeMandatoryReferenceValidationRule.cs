namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Ncts
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;

    /// <summary>
    /// Ncts Transit Guarantee reference is mandatory.
    /// </summary>
    public class TransitGuaranteeMandatoryReferenceValidationRule : OnDemandValidationRuleBase<ITransitGuarantee>
    {
        /// <summary>
        /// Gets the validation types.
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
        /// Gets the validation level.
        /// </summary>
        public override ValidationLevel ValidationLevel
        {
            get
            {
                return ValidationLevel.Error;
            }
        }

        /// <summary>
        /// Gets the error message.
        /// </summary>
        public override string ErrorMessage
        {
            get
            {
                return "Ncts Transit Guarantee reference is mandatory";
            }
        }

        /// <summary>
        /// Does the validation.
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="context">The context.</param>
        /// <returns>the result of validation</returns>
        public override bool DoValidation(ITransitGuarantee objectToValidate, IValidationContext context)
        {
            return !string.IsNullOrEmpty(objectToValidate.GuaranteeReference);
        }
    }
}
