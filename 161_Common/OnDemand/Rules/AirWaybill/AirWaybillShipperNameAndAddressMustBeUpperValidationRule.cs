/*
 * Requires the shipper free text on an air waybill header to hold no lowercase letter a to z, and
 * reports an error during Edit and Commit validation; a missing shipper or empty text passes.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    public class AirWaybillShipperNameAndAddressMustBeUpperValidationRule : OnDemandValidationRuleBase<IAirWaybillHeader>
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
                return Properties.Resources.AirWaybillShipperNameAndAddressMustBeUpperValidationRuleErrorMessage;
            }
        }

        public override bool DoValidation(IAirWaybillHeader objectToValidate, IValidationContext context)
        {
            // Shipper is checked before its FreeText is read, so a header without a shipper does
            // not throw here.
            if(objectToValidate.Shipper == null || string.IsNullOrEmpty(objectToValidate.Shipper.FreeText))
            {
                return true; // Let a different rule handle the "Required" case.
            }

            // Digits, punctuation and line breaks all match the pattern, so a two-line "ABC
            // TRADING" and "12 HIGH ST" passes while "Abc Trading" fails.
            return CYRETIX.Sequoia.Common.RegexLibrary.TestValid(
                "^[^a-z]*$", 
                objectToValidate.Shipper.FreeText);
        }
    }
}
