namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Ncts
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;

    /// <summary>
    /// Ncts Transit Guarantee Amount should be in the range 1 and 9999999999.99
    /// </summary>
    public class TransitGuaranteeMandatoryAmountRangeValidationRule : OnDemandValidationRuleBase<ITransitGuaranteeAmount>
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
                return "Ncts Transit Guarantee amount must be between 1 and 9999999999.99";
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
            return objectToValidate.Amount >= 1.00M && objectToValidate.Amount <= 9999999999.99M;
        }
    }
}
