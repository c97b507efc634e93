/*
 * Fails a vat code whose end is earlier than its start, for edit, commit and send; a vat code
 * without an end always passes.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.JobCosting
{
    public class VatCodeValidToCannotBeEarlierThanValidFromValidationRule : OnDemandValidationRuleBase<IVatCode>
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
            get { return Resources.VatCodeValidToCannotBeEarlierThanValidFromValidationRuleErrorMessage; }
        }

        public override bool DoValidation(IVatCode objectToValidate, IValidationContext context)
        {
            if (objectToValidate.ValidTo.HasValue)
            {
                // Unlike the rate rule, full date and time values are compared, so with a start at
                // 17:00 an end at 09:00 on the same day fails; equal values pass.
                return objectToValidate.ValidTo.Value >= objectToValidate.ValidFrom;
            }

            return true;
        }
    }
}
