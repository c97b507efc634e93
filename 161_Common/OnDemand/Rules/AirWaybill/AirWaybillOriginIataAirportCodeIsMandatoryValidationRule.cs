/*
 * Makes the airport code mandatory when an air waybill is sent. Negotiated waybills are exempt and
 * always pass. A missing code is reported as an error.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    public class AirWaybillOriginIataAirportCodeIsMandatoryValidationRule : OnDemandValidationRuleBase<IAirWaybillHeader>
    {
        public override System.Collections.Generic.IEnumerable<ValidationType> ValidationTypes
        {
            // This rule only runs for Send, so an edit or commit without an airport is not flagged
            // here.
            get { yield return ValidationType.Send; }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            get { return Resources.AirWaybillOriginIataAirportCodeIsMandatoryValidationRuleErrorMessage; }
        }

        public override bool DoValidation(IAirWaybillHeader objectToValidate, IValidationContext context)
        {
            // A negotiated waybill skips the airport check entirely.
            if (objectToValidate.AirWaybillType == AirWaybillType.Negotiated)
            {
                return true;
            }

            // Null or empty fails, but any other text passes because the format is not checked
            // here.
            return !string.IsNullOrEmpty(objectToValidate.Airport);
        }
    }
}
