/*
 * Forbids a prepaid valuation charge on an air waybill header unless the routing's
 * weight/valuation indicator is true, and reports an error during Edit and Commit validation.
 */
using System.Collections;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;


namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    public class AirWaybillWeightValCollectThenPrepaidValuationChargeShouldBeBlankValidationRule :
      OnDemandValidationRuleBase<IAirWaybillHeader>
    {
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get { yield return ValidationType.Edit; yield return ValidationType.Commit; }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            get { return Resources.AirWaybillWeightValCollectThenPrepaidValuationChargeShouldBeBlankValidationRuleErrorMessage; }
        }

        public override bool DoValidation(IAirWaybillHeader objectToValidate, IValidationContext context)
        {
            // A header without routing or without charges passes straight away, and this also
            // keeps the dereferences below safe from null.
            if (objectToValidate.Routing == null || (objectToValidate.Charges == null))
                return true;

            // Only an indicator equal to true skips the charge check; every other indicator value
            // goes on to the next line.
            if (objectToValidate.Routing.WeightValuationIndicator == true)
                return true;

            // Any stored charge fails, even 0, because HasValue tests whether a value is present,
            // not its size; only an empty PrepaidValuationCharge passes.
            return !(objectToValidate.Charges.PrepaidValuationCharge.HasValue);
        }
    }
}
