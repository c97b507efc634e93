/*
 * Runs the validation of up to eight other charge lines on an air waybill's charges and reports
 * their errors under this one rule. Validate walks OtherCharge1 to OtherCharge8 in order and lets
 * each present charge validate itself with the shared context and state bag. It then rewrites
 * every error so that its message names the line it came from. The rule's own DoValidation and
 * ErrorMessage are not used on this path.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
	/// <summary>
	/// Air Waybill rule that validates that all other charges rules pass validation
	/// </summary>
    public class AirWaybillOtherChargesPsuedoRule : OnDemandValidationRuleBase<CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill.ICharges>
    {
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                // Unlike the per-charge rules, this rule is also listed for Send validation.
                yield return ValidationType.Send;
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
            // This is empty because every reported message is taken from the wrapped other charge
            // errors.
            get { return string.Empty; }
        }

        public override bool DoValidation(CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill.ICharges objectToValidate, IValidationContext context)
        {
            // Validate is overridden below and never calls this method, so a direct call throws
            // NotSupportedException.
            throw new NotSupportedException();
        }

        /// <summary>
        /// The behavior of this rule depends on our special knowledge of the fact that otherCharge validation rule messages
        /// are embedded into the message for AirWaybillOtherChargesPsuedoRule.  Note that this rule overrides the base
        /// implementation of Validate.
        /// </summary>
        public override IEnumerable<IValidationError> Validate(object objectToValidate, IValidationContext context, Dictionary<string, object> ruleStateBag)
        {
            // Any object that is not an ICharges, including null, yields no errors.
            var charges = objectToValidate as CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill.ICharges;
            if (charges == null)
                yield break;
            foreach (var x in ValidateOtherCharge(charges.OtherCharge1, context, ruleStateBag))
                yield return SanitizeErrorMessage(1, x);
            foreach (var x in ValidateOtherCharge(charges.OtherCharge2, context, ruleStateBag))
                yield return SanitizeErrorMessage(2, x);
            foreach (var x in ValidateOtherCharge(charges.OtherCharge3, context, ruleStateBag))
                yield return SanitizeErrorMessage(3, x);
            foreach (var x in ValidateOtherCharge(charges.OtherCharge4, context, ruleStateBag))
                yield return SanitizeErrorMessage(4, x);
            foreach (var x in ValidateOtherCharge(charges.OtherCharge5, context, ruleStateBag))
                yield return SanitizeErrorMessage(5, x);
            foreach (var x in ValidateOtherCharge(charges.OtherCharge6, context, ruleStateBag))
                yield return SanitizeErrorMessage(6, x);
            foreach (var x in ValidateOtherCharge(charges.OtherCharge7, context, ruleStateBag))
                yield return SanitizeErrorMessage(7, x);
            foreach (var x in ValidateOtherCharge(charges.OtherCharge8, context, ruleStateBag))
                yield return SanitizeErrorMessage(8, x);
        }


        private IEnumerable<IValidationError> ValidateOtherCharge(CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill.IOtherCharge otherCharge, IValidationContext context, Dictionary<string, object> ruleStateBag)
        {
            // An empty slot is skipped and adds no errors.
            if (otherCharge != null)
                foreach (var x in otherCharge.Validate(context, ruleStateBag))
                    yield return x;
        }

        private IValidationError SanitizeErrorMessage(int otherChargeLine, IValidationError error)
        {
            string msg = string.Format("Other Charge line {0}: {1}", otherChargeLine, error.ErrorMessage);
            // The error type and rule name are carried over unchanged, and only the message text
            // is replaced.
            return new ValidationError(error.ErrorType, msg, error.RuleName);
        }
}
}
