/*
 * Rejects a rating detail line that carries both a charge and a per-kilo rate, during edit and
 * commit validation. The overrides supply the validation types the rule applies to, its severity
 * and its message. DoValidation returns false only when both values are non-null.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    /// <summary>
    /// 005. If RatingDetailLine.Rate is non blank then  RatingDetailLine.Charge MUST be blank.
    /// </summary>
    public class AirWaybillRatingDetailLineRateAndChargeAreMutuallyExclusiveValidationRule : OnDemandValidationRuleBase<IRatingDetailLine>
    {
        #region Overrides of ValidationRuleBase<IRatingDetailLine>

        /// <summary>
        /// Yielded lazily, so the rule applies during Edit and Commit but not during other
        /// validation types such as Send.
        /// </summary>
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
            get { return Resources.AirWaybillRatingDetailLineRateAndChargeAreMutuallyExclusiveValidationRuleErrorMessage; }
        }

        public override bool DoValidation(IRatingDetailLine objectToValidate, IValidationContext context)
        {
            // Only non-null counts as filled here, so a zero charge together with a rate still
            // fails. A line with neither value passes.
            if (objectToValidate.Charge != null && objectToValidate.RatePerKilo != null)
            {
                return false;
            }
            return true;
        }

        #endregion
    }
}
