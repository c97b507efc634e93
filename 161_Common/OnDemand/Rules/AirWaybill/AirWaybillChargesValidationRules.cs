/*
 * Four boundary rules over ICharges, one for each prepaid amount: tax, other charges due agent,
 * other charges due carrier and valuation charge. Each subclasses OnDemandValidationRuleBase, runs
 * at Edit and Commit, and reports at Error level with its own resource message. Each DoValidation
 * skips a null charges object or an unset amount, then accepts only amounts above zero and at most
 * 999999999.99. The classes differ only in the property read and the message, so any change to the
 * limits has to be repeated in all four.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    public class AirWaybillPrepaidTaxBoundaryValidationRule : OnDemandValidationRuleBase<ICharges>
    {
        /// <summary>
        /// Iterator getter: each enumeration yields Edit then Commit, so the rule is offered for
        /// these two validation types and not for Send.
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
            get { return Resources.AirWaybillPrepaidTaxBoundaryValidationRuleMessage; }
        }

        public override bool DoValidation(ICharges objectToValidate, IValidationContext context)
        {
            // Missing data passes: a null charges object or a PrepaidTax with no value returns
            // true, so this rule never requires the tax to be entered.
            if (objectToValidate == null || !objectToValidate.PrepaidTax.HasValue)
                return true;

            // Zero is rejected along with negatives, so an entered amount must be positive; for
            // example 0.00 returns false while 0.01 goes on to the upper check.
            if (objectToValidate.PrepaidTax.Value <= 0)
                return false;

            // The upper bound is inclusive and compared as a decimal: 999999999.99 returns true
            // and 1000000000.00 returns false.
            return objectToValidate.PrepaidTax.Value <= 999999999.99m;
        }
    }

    public class AirWaybillPrepaidTotalOtherChargesDueAgentBoundaryValidationRule : OnDemandValidationRuleBase<ICharges>
    {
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
            get { return Resources.AirWaybillPrepaidTotalOtherChargesDueAgentBoundaryValidationRuleMessage; }
        }

        public override bool DoValidation(ICharges objectToValidate, IValidationContext context)
        {
            // Same shape as the tax rule: a null object or unset amount passes, and otherwise the
            // amount must lie above 0 and at most 999999999.99.
            if (objectToValidate == null || !objectToValidate.PrepaidTotalOtherChargesDueAgent.HasValue)
                return true;

            if (objectToValidate.PrepaidTotalOtherChargesDueAgent.Value <= 0)
                return false;

            return objectToValidate.PrepaidTotalOtherChargesDueAgent.Value <= 999999999.99m;
        }
    }

    public class AirWaybillPrepaidTotalOtherChargesDueCarrierBoundaryValidationRule : OnDemandValidationRuleBase<ICharges>
    {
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
            get { return Resources.AirWaybillPrepaidTotalOtherChargesDueCarrierBoundaryValidationRuleMessage; }
        }

        public override bool DoValidation(ICharges objectToValidate, IValidationContext context)
        {
            // An unset carrier amount passes; a set one such as -5.00 fails here at the positivity
            // check before the upper bound is reached.
            if (objectToValidate == null || !objectToValidate.PrepaidTotalOtherChargesDueCarrier.HasValue)
                return true;

            if (objectToValidate.PrepaidTotalOtherChargesDueCarrier.Value <= 0)
                return false;

            return objectToValidate.PrepaidTotalOtherChargesDueCarrier.Value <= 999999999.99m;
        }
    }

    public class AirWaybillPrepaidValuationChargeBoundaryValidationRule : OnDemandValidationRuleBase<ICharges>
    {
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
            get { return Resources.AirWaybillPrepaidValuationChargeBoundaryValidationRuleMessage; }
        }

        public override bool DoValidation(ICharges objectToValidate, IValidationContext context)
        {
            // The valuation charge follows the same range: 500.00 passes, while 0 and -1.00 fail.
            if (objectToValidate == null || !objectToValidate.PrepaidValuationCharge.HasValue)
                return true;

            if (objectToValidate.PrepaidValuationCharge.Value <= 0)
                return false;

            return objectToValidate.PrepaidValuationCharge.Value <= 999999999.99m;
        }
    }
}
