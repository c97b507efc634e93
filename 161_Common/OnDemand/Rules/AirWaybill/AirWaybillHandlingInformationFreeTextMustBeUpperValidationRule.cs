/*
 * Requires the header's handling information free text to contain no lowercase letters a to z. The
 * check runs on edit and commit, and a failure is reported as an error.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    public class AirWaybillHandlingInformationFreeTextMustBeUpperValidationRule : OnDemandValidationRuleBase<IAirWaybillHeader>
    {

        public override System.Collections.Generic.IEnumerable<ValidationType> ValidationTypes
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
            get { return Resources.AirWaybillHandlingInformationFreeTextMustBeUpperValidationRuleMessage; }
        }

        public override bool DoValidation(IAirWaybillHeader objectToValidate, IValidationContext context)
        {
            // Absent handling information and blank free text both pass before the pattern is
            // tried.
            if (objectToValidate.HandlingInformation == null || string.IsNullOrEmpty(objectToValidate.HandlingInformation.FreeText))
            {
                return true;
            }

            // Only a to z is excluded, so uppercase, digits, spaces and punctuation are accepted.
            // "FRAGILE 2X" passes and "Fragile" fails.
            return RegexLibrary.TestValid("^[^a-z]*$", objectToValidate.HandlingInformation.FreeText);
        }
    }
}
