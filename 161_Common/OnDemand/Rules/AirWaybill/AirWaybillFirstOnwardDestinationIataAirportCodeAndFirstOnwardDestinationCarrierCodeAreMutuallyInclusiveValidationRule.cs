/*
 * During Send validation, requires the first onward destination port and the first onward
 * destination carrier of a routing to be either both filled or both empty, reporting a partial
 * entry as an error with a hard-coded message.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    public class AirWaybillFirstOnwardDestinationIataAirportCodeAndFirstOnwardDestinationCarrierCodeAreMutuallyInclusiveValidationRule : OnDemandValidationRuleBase<IRouting>
    {
        #region Overrides

        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Send;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            get { return "First onward destination details cannot be partially completed"; }
        }

        public override bool DoValidation(IRouting objectToValidate, IValidationContext context)
        {
            // Comparing the two emptiness flags for equality gives true when both are empty or
            // both are set, and false when only one is set, such as a port with no carrier.
            return string.IsNullOrEmpty(objectToValidate.FirstOnwardDestinationPort)
                == string.IsNullOrEmpty(objectToValidate.FirstOnwardDestinationCarrier);
        }

        #endregion
    }
}
