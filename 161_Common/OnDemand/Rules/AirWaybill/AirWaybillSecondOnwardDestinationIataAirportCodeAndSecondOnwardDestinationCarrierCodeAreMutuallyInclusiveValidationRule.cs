/*
 * Requires the second onward destination port and carrier of a routing to be either both filled or
 * both blank. It runs only for send validation, not for edit or commit, so this rule reports a
 * half-completed pair only when sending.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    /// <summary>
    /// 147b. Second onward destination IATA port code and second onward destination carrier Code are mutually inclusive
    /// </summary>
    public class AirWaybillSecondOnwardDestinationIataAirportCodeAndSecondOnwardDestinationCarrierCodeAreMutuallyInclusiveValidationRule : OnDemandValidationRuleBase<IRouting>
    {
        #region Overrides of ValidationRuleBase<IRouting>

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
            get { return "Second onward destination details cannot be partially completed"; }
        }

        public override bool DoValidation(IRouting objectToValidate, IValidationContext context)
        {
            // Comparing the two emptiness flags acts as an equality test. Both empty gives true ==
            // true and passes, both filled gives false == false and passes, and only one filled
            // gives a mismatch and fails. Null and empty count alike.
            return string.IsNullOrEmpty(objectToValidate.SecondOnwardDestinationPort) == string.IsNullOrEmpty(objectToValidate.SecondOnwardDestinationCarrier);
        }

        #endregion
    }
}
