namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Ncts
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;

    /// <summary>
    /// when  the amount valid from date should be less than or equal to  valid to date
    /// </summary>
    public class TransitGuaranteeAmountValidFromShouldNotBeGreaterThanValidToValidationRule : OnDemandValidationRuleBase<ITransitGuaranteeAmount>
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
                return "Ncts Transit Guarantee Amount Valid To date cannot be earlier than the Valid From date";
            }
        }

        /// <summary>
        /// Does the validation.
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="context">The context.</param>
        /// <returns>the result of validation</returns>
        public override bool DoValidation(ITransitGuaranteeAmount objectToValidate, IValidationContext context)
        {
            if (!objectToValidate.ValidTo.HasValue)
            {
                return true;
            }

            return objectToValidate.ValidFrom.Date <= objectToValidate.ValidTo.Value.Date;
        }
    }
}
