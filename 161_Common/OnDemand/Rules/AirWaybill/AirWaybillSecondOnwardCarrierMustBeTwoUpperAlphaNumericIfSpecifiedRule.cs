/*
 * Checks a routing's second onward destination carrier, when present, as exactly two uppercase
 * letters or digits, and raises an error for Send, Edit and Commit validation.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    public class AirWaybillSecondOnwardCarrierMustBeTwoUpperAlphaNumericIfSpecifiedRule : OnDemandValidationRuleBase<IRouting>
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
            get
            {
                return ValidationLevel.Error;
            }
        }

        public override string ErrorMessage
        {
            get
            {
                return Properties.Resources.AirWaybillSecondOnwardCarrierMustBeTwoUpperAlphaNumericIfSpecifiedRuleMessage;
            }
        }

        public override bool DoValidation(IRouting objectToValidate, IValidationContext context)
        {
            // A null or empty carrier is accepted, matching the "if specified" part of the rule.
            if(string.IsNullOrEmpty(objectToValidate.SecondOnwardDestinationCarrier))
            {
                return true;
            }

            // Exactly two characters from A to Z or 0 to 9 are needed: "BA" and "U2" match, while
            // "ba", "B" and "BAW" fail.
            return CYRETIX.Sequoia.Common.RegexLibrary.TestValid(
                "^[A-Z0-9]{2}$", 
                objectToValidate.SecondOnwardDestinationCarrier);
        }
    }
}
