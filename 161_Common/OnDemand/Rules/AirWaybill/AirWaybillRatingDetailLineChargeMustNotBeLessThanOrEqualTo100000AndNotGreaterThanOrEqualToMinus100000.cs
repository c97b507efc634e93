using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    /// <summary>
    /// A on-demand validation rule to check the air waybill rating detail line
    /// charge amount value boundary.
    /// </summary>
    public class AirWaybillRatingDetailLineChargeMustNotBeLessThanOrEqualTo100000AndNotGreaterThanOrEqualToMinus100000ValidationRule : OnDemandValidationRuleBase<IRatingDetailLine>
    {
        /// <summary>
        /// Gets the validation types supported by this on demand rule.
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
        /// Gets the validation level.
        /// </summary>
        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        /// <summary>
        /// Gets the validation error message.
        /// </summary>
        public override string ErrorMessage
        {
            get { return Resources.AirWaybillRatingDetailLineChargeMustNotBeLessThanOrEqualTo100000AndNotGreaterThanOrEqualToMinus100000ValidationRuleErrorMessage; }
        }

        /// <summary>
        /// Executes the on-demand validation occurrence.
        /// </summary>
        /// <param name="objectToValidate">The air waybill rating detail line to validate.</param>
        /// <param name="context">The validation context.</param>
        /// <returns>True if the validation was successful; otherwise false.</returns>
        public override bool DoValidation(IRatingDetailLine objectToValidate, IValidationContext context)
        {
            if (!objectToValidate.Charge.HasValue)
            {
                return true;
            }

            return objectToValidate.Charge <= 99999.99m && objectToValidate.Charge >= -99999.99m;
        }
    }
}
