/*
 * Requires a guarantee type once any fallback field is filled in, and reports a failure as an
 * error for Edit, Commit and Send. A missing type passes only when all fallback fields are blank.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.NctsFallback
{
    public class NctsFallbackGuaranteeTypeMandatoryValidationRule : OnDemandValidationRuleBase<INctsProfileFallback>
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
            get { return Resources.NctsFallbackGuaranteeTypeMandatoryValidationRuleErrorMessage; }
        }

        public override bool DoValidation(INctsProfileFallback objectToValidate, IValidationContext context)
        {
            // GuaranteeType is tested against null rather than as a string, so any non-null value
            // counts as given.
            if (objectToValidate.GuaranteeType != null)
            {
                return true;
            }
            // Reached only when GuaranteeType is null. If any string fallback field is non-empty,
            // the result is false.
            return objectToValidate.FallbackPropertiesAllNullOrEmpty();
        }
    }
}
