/*
 * Limits a rating detail line's per-kilo rate to the closed range -999.99 to 999.99 during edit
 * and commit validation, and lets an absent rate pass. DoValidation holds the only logic; the
 * other overrides fix the validation types, the error severity and the resource message.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    /// <summary>
    /// 039e: If RatingDetailLine.Rate is non blank then its value must fall between -999.99 and 999.99 (including these values)
    /// </summary>
    public class AirWaybillRatingDetailLineRateMustNotBeLessThanOrEqualTo1000AndNotGreaterThanOrEqualToMinus1000ValidationRule : OnDemandValidationRuleBase<IRatingDetailLine>
    {
        #region Overrides of ValidationRuleBase<IRatingDetailLine>

        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            get { return Resources.AirWaybillRatingDetailLineRateMustNotBeLessThanOrEqualTo1000AndNotGreaterThanOrEqualToMinus1000ValidationRuleErrorMessage; }
        }

        public override bool DoValidation(IRatingDetailLine objectToValidate, IValidationContext context)
        {
            // A null rate is treated as blank and accepted, so the range check applies only to a
            // supplied value.
            if (objectToValidate.RatePerKilo == null)
            {
                return true;
            }
            // Both bounds are inclusive decimal comparisons, so 999.99 and -999.99 pass while
            // 999.991 or 1000 fail. Digits beyond two decimal places are not rounded before the
            // comparison.
            return objectToValidate.RatePerKilo <= 999.99M && objectToValidate.RatePerKilo >= -999.99M;
        }

        #endregion
    }
}
