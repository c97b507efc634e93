/*
 * Checks that a routing's destination port name has no lowercase letter a to z, and reports an
 * error during Edit and Commit validation; an empty name is left to other rules.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
	public class AirWaybillAirportOfDestinationMustBeUpperValidationRule : OnDemandValidationRuleBase<IRouting>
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
            get
            {
                return ValidationLevel.Error;
            }
        }

        public override string ErrorMessage
        {
            get
            {
                return Properties.Resources.AirWaybillAirportOfDestinationMustBeUpperValidationRuleErrorMessage;
            }
        }

        public override bool DoValidation(IRouting objectToValidate, IValidationContext context)
        {
            // Null and empty names are treated the same here.
            if (string.IsNullOrEmpty(objectToValidate.DestinationPortName))
            {
                return true; // Let a different rule handle the Required scenario.
            }

            // Only ASCII a to z are excluded, so digits, spaces, punctuation and accented
            // lowercase letters such as "é" still match; "LONDON" passes and "London" fails.
            return CYRETIX.Sequoia.Common.RegexLibrary.TestValid(
                "^[^a-z]*$", 
                objectToValidate.DestinationPortName);
        }
	}
}
