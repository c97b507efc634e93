using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    /// <summary>
    /// A on-demand validation rule to validate air waybill prepaid weight charge boundaries.
    /// </summary>
    public class AirWaybillPrepaidWeightChargeBoundaryValidationRule : OnDemandValidationRuleBase<ICharges>
    {
        /// <summary>
        /// Gets the validation types supported by this on-demand rule.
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
            get { return Resources.AirWaybillPrepaidWeightChargeBoundaryValidationRuleMessage; }
        }

        /// <summary>
        /// Executes the on-demand validation occurrence.
        /// </summary>
        /// <param name="objectToValidate">The air waybill charges to validate.</param>
        /// <param name="context">The validation context.</param>
        /// <returns>True if the validation was successful; otherwise false.</returns>
        public override bool DoValidation(ICharges objectToValidate, IValidationContext context)
        {
            if (objectToValidate == null || !objectToValidate.PrepaidWeightCharge.HasValue)
            {
                return true;
            }

            return objectToValidate.PrepaidWeightCharge.Value > 0 && objectToValidate.PrepaidWeightCharge.Value <= 999999999.99m;
        }
    }
}
