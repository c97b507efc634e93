/*
 * Applies the same optional, bounded range check to the collect valuation charge of an air
 * waybill's charges. An absent charges object or an unset charge passes. A set value must be
 * strictly positive and at most 999,999,999.99, and any failure is reported as an error using a
 * resource message, for Edit and Commit validation only.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    /// <summary>
    /// Collect Valuation Charge boundary value must be greater than 0.00 
    /// and less than or equal to 999,999,999.99.
    /// </summary>
    // ReSharper disable InconsistentNaming
    public class AirWaybillCollectValuationChargeBoundaryValidationRule : OnDemandValidationRuleBase<ICharges>
    // ReSharper restore InconsistentNaming
    {
        #region Overrides

        /// <summary>
        /// Send is not yielded, which matches the other collect charge boundary rules.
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
            get { return Resources.AirWaybillCollectValuationChargeBoundaryValidationRuleMessage; }
        }

        public override bool DoValidation(ICharges objectToValidate, IValidationContext context)
        {
            // A null charge means nothing has been entered, and the rule accepts it rather than
            // treating it as zero.
            if (objectToValidate == null || objectToValidate.CollectValuationCharge == null)
            {
                return true;
            }

            // A value of exactly zero is rejected here, because the check uses <= rather than <.
            if (objectToValidate.CollectValuationCharge.Value <= decimal.Zero)
            {
                return false;
            }

            // Values up to and including 999999999.99 pass, and 999999999.991 would fail.
            return (objectToValidate.CollectValuationCharge.Value <= 999999999.99m);
        }

        #endregion
    }
}
