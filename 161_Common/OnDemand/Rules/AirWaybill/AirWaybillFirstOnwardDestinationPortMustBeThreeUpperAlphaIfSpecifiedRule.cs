/*
 * Checks a routing's first onward destination port on send, edit and commit. A blank port passes,
 * and any other value must be exactly three uppercase letters A to Z. A failure is reported at
 * error level with the resource message.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    public class AirWaybillFirstOnwardDestinationPortMustBeThreeUpperAlphaIfSpecifiedRule : OnDemandValidationRuleBase<IRouting>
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
            get { return Resources.AirWaybillFirstOnwardDestinationPortMustBeThreeUpperAlphaIfSpecifiedRuleMessage; }
        }

        public override bool DoValidation(IRouting objectToValidate, IValidationContext context)
        {
            // A missing port is allowed, so both null and empty pass without any pattern check.
            if (string.IsNullOrEmpty(objectToValidate.FirstOnwardDestinationPort))
            {
                return true;
            }

            // The pattern is anchored at both ends and takes only A to Z, so "LHR" passes while
            // "lhr", "LH" and "LHRX" fail.
            return RegexLibrary.TestValid("^[A-Z]{3}$", objectToValidate.FirstOnwardDestinationPort);
        }
    }
}
