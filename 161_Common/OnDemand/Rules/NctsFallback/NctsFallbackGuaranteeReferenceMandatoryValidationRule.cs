/*
 * Requires a guarantee reference once any fallback field is filled in, and reports a failure as an
 * error for Edit, Commit and Send. A blank reference passes only when every fallback field is
 * blank, so a profile without fallback data is not flagged.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.NctsFallback
{
    public class NctsFallbackGuaranteeReferenceMandatoryValidationRule : OnDemandValidationRuleBase<INctsProfileFallback>
    {
        public override System.Collections.Generic.IEnumerable<ValidationType> ValidationTypes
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
            get { return Resources.NctsFallbackGuaranteeReferenceMandatoryValidationRuleErrorMessage; }
        }

        public override bool DoValidation(INctsProfileFallback objectToValidate, IValidationContext context)
        {
            if (!string.IsNullOrEmpty(objectToValidate.GuaranteeReference))
            {
                return true;
            }
            // Reached only for a blank reference. If any other fallback field holds a value, the
            // result is false.
            return objectToValidate.FallbackPropertiesAllNullOrEmpty();
        }
    }
}
