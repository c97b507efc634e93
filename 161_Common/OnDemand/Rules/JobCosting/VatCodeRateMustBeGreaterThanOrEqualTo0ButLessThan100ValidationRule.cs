/*
 * Checks that a vat code rate lies between 0 and 99.99 inclusive for edit, commit and send,
 * reporting a message from the resource file.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.JobCosting
{
    public class VatCodeRateMustBeGreaterThanOrEqualTo0ButLessThan100ValidationRule : OnDemandValidationRuleBase<IVatCodeRate>
    {
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
                yield return ValidationType.Send;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            get { return Resources.VatCodeRateMustBeGreaterThanOrEqualTo0ButLessThan100ValidationRuleErrorMessage; }
        }

        public override bool DoValidation(IVatCodeRate objectToValidate, IValidationContext context)
        {
            // Both bounds are inclusive: 0 and 99.99 pass, while -1 and 100 fail; any value above
            // 99.99, even one below 100, fails.
            return objectToValidate.Rate >= 0 && objectToValidate.Rate <= 99.99m;
        }
    }
}
