/*
 * Fails a vat code rate whose start date falls after its end date, for edit, commit and send; a
 * rate with no end date is open-ended and always passes.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.JobCosting
{
    public class VatCodeRateValidFromShouldNotBeGreaterThanValidToValidationRule : OnDemandValidationRuleBase<IVatCodeRate>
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
            get { return Resources.VatCodeRateValidFromShouldNotBeGreaterThanValidToValidationRuleErrorMessage; }
        }

        public override bool DoValidation(IVatCodeRate objectToValidate, IValidationContext context)
        {
            if (!objectToValidate.ValidTo.HasValue)
            {
                return true;
            }

            // Only the date parts are compared, so a start at 17:00 and an end at 09:00 on the
            // same day pass; an end one day before the start fails.
            return objectToValidate.ValidFrom.Date <= objectToValidate.ValidTo.GetValueOrDefault().Date;
        }
    }
}
