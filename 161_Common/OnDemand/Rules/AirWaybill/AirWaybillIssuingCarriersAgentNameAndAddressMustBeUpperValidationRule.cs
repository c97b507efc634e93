/*
 * Requires that the issuing carrier agent detail text on an air waybill header contain no
 * lowercase letter a to z. It produces an error during Edit and Commit validation and leaves empty
 * text to another rule.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
	public class AirWaybillIssuingCarriersAgentNameAndAddressMustBeUpperValidationRule : OnDemandValidationRuleBase<IAirWaybillHeader>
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
                return Properties.Resources.AirWaybillIssuingCarriersAgentNameAndAddressMustBeUpperValidationRuleErrorMessage;
            }
        }

        public override bool DoValidation(IAirWaybillHeader objectToValidate, IValidationContext context)
        {
            // Here the text is a plain string on the header, not a nested object as in the shipper
            // and accounting rules, so only null or empty needs checking.
            if (string.IsNullOrEmpty(objectToValidate.IssuingCarrierAgentDetail))
            {
                return true; // Let a different rule handle the Required case.
            }

            // Multi-line name and address text can still match, because the negated class also
            // accepts line breaks.
            return CYRETIX.Sequoia.Common.RegexLibrary.TestValid(
                "^[^a-z]*$",
                objectToValidate.IssuingCarrierAgentDetail);
        }
	}
}
