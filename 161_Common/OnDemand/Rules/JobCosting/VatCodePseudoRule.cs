/*
 * Never fails; it stores the vat code being validated in RuleStateBag under the key "IVatCode",
 * the same key VatCodeRateValidFromValidToShouldBeUniqueValidationRule reads to reach the parent
 * of a rate.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.JobCosting
{
    public class VatCodePseudoRule : OnDemandValidationRuleBase<IVatCode>
    {
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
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
            // Empty because DoValidation always returns true.
            get { return string.Empty; }
        }

        public override bool DoValidation(IVatCode objectToValidate, IValidationContext context)
        {
            // Must run before the rate uniqueness rule, which fails when this entry is missing.
            RuleStateBag.Add(typeof(IVatCode).Name, objectToValidate);
            return true;
        }
    }
}
