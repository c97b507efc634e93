/*
 * Requires the prepaid total of other charges due agent to stay unset when the routing's other
 * charges indicator is false. The check runs on edit and commit and fails at error level. It
 * mirrors the rule that clears the collect total when the indicator is true.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    public class AirWaybillOtherCollectThenPrepaidChargesDueAgentShouldBeBlankValidationRule : OnDemandValidationRuleBase<IAirWaybillHeader>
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
            get { return Resources.AirWaybillOtherCollectThenPrepaidChargesDueAgentShouldBeBlankValidationRuleErrorMessage ; }
        }

        public override bool DoValidation(IAirWaybillHeader objectToValidate, IValidationContext context)
        {
            // With no routing or no charges there is nothing to compare, so the rule passes. A
            // true indicator also passes, since this rule covers only the false case.
            if (objectToValidate.Routing == null || objectToValidate.Charges == null ||
                objectToValidate.Routing.OtherChargesIndicator)
            {
                return true;
            }

            // Only a null amount passes. An amount of 0 still has a value and is rejected, just
            // like 125.
            return (!objectToValidate.Charges.PrepaidTotalOtherChargesDueAgent.HasValue);
        }

    }
}
