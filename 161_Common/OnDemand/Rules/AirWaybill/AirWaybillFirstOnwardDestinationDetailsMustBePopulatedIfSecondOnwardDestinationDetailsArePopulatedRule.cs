/*
 * Enforces the order of routing onward legs during Send validation. If any second onward
 * destination detail is set, both the first onward port and the first onward carrier must be
 * non-empty. When neither second onward field is set, the rule passes whatever the first leg
 * holds. Failures are errors with a hard-coded message.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    public class AirWaybillFirstOnwardDestinationDetailsMustBePopulatedIfSecondOnwardDestinationDetailsArePopulatedRule : OnDemandValidationRuleBase<IRouting>
    {
        #region Overrides

        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                // Only Send is yielded, so a partly entered routing can still be edited and
                // committed.
                yield return ValidationType.Send;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            get { return "Second onward destination details can only be completed when first onward destination details have been completed"; }
        }

        public override bool DoValidation(IRouting objectToValidate, IValidationContext context)
        {
            // The rule triggers when either second onward field is set, not only when both are.
            if (string.IsNullOrEmpty(objectToValidate.SecondOnwardDestinationPort) && string.IsNullOrEmpty(objectToValidate.SecondOnwardDestinationCarrier))
            {
                return true;
            }

            // Both first onward fields are required. For example, if the second port is set and
            // the first carrier is empty, the result is false.
            return !string.IsNullOrEmpty(objectToValidate.FirstOnwardDestinationPort)
                && !string.IsNullOrEmpty(objectToValidate.FirstOnwardDestinationCarrier);
        }

        #endregion
    }
}
