/*
 * Validates a routing's first destination port, when one is given, as exactly three uppercase
 * letters, and reports an error for Send, Edit and Commit validation.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    public class AirWaybillFirstDestinationPortMustBeThreeUpperAlphaIfSpecifiedRule : OnDemandValidationRuleBase<IRouting>
    {
        public override System.Collections.Generic.IEnumerable<ValidationType> ValidationTypes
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
            get
            {
                return Properties.Resources.AirWaybillFirstDestinationPortMustBeThreeUpperAlphaIfSpecifiedRuleMessage;
            }
        }

        public override bool DoValidation(IRouting objectToValidate, IValidationContext context)
        {
            // A null or empty port counts as valid, because the value is only checked if
            // specified.
            if (string.IsNullOrEmpty(objectToValidate.FirstDestinationPort))
            {
                return true;
            }

            // The anchored pattern needs exactly three characters from A to Z: "LHR" matches,
            // while "lhr", "LH", "LHR1" and "L R" do not.
            return CYRETIX.Sequoia.Common.RegexLibrary.TestValid(
                "^[A-Z]{3}$",
                objectToValidate.FirstDestinationPort);
        }
    }
}
