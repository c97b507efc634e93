/*
 * Requires a VAT code to have a non-empty Code, reporting an error-level message for Edit, Commit
 * and Send validation. The Code length rule returns true for an empty Code, so emptiness is caught
 * by this check instead.
 */
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.JobCosting
{
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
    using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

    public class VatCodeMandatoryCodeValidationRule : OnDemandValidationRuleBase<IVatCode>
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

        public override ValidationLevel ValidationLevel => ValidationLevel.Error;

        public override string ErrorMessage => Resources.VatCodeMandatoryCodeValidationRuleErrorMessage;

        public override bool DoValidation(IVatCode objectToValidate, IValidationContext context)
        {
            // A Code made only of spaces has a nonzero length and returns true.
            return !string.IsNullOrEmpty(objectToValidate.Code);
        }
    }
}
