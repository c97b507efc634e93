/*
 * Checks that the end serial number is not below the next serial number, and reports a failure as
 * an error for Edit, Commit and Send. Both numbers must be present and parse as Int32 before they
 * are compared; otherwise the rule passes.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.NctsFallback
{
    public class NctsFallbackEndSerialNoLessThanNextSerialNoValidationRule : OnDemandValidationRuleBase<INctsProfileFallback>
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

        public override ValidationLevel ValidationLevel { get { return ValidationLevel.Error; } }

        public override string ErrorMessage
        {
            get { return Resources.NctsFallbackEndSerialNoLessThanNextSerialNoValidationRuleErrorMessage; }
        }

        public override bool DoValidation(INctsProfileFallback objectToValidate, IValidationContext context)
        {
            // Missing values pass, so a half-filled range is not reported as an ordering failure.
            if (string.IsNullOrEmpty(objectToValidate.NextSerialNumber)) return true;
            if (string.IsNullOrEmpty(objectToValidate.EndSerialNumber)) return true;

            int intNextSerial;
            int intEndSerial;
            // Unparsable values also pass instead of being compared.
            if (!int.TryParse(objectToValidate.NextSerialNumber, out intNextSerial)) return true;
            if (!int.TryParse(objectToValidate.EndSerialNumber, out intEndSerial)) return true;

            // Equal values pass. With next 5 and end 5 the result is true, and with next 6 and end
            // 5 it is false. A negative value is compared exactly as it parses.
            return intEndSerial >= intNextSerial;
        }
    }
}
