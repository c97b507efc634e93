/*
 * Flags an air waybill address that has no FWB data, and only when validating for Send.
 * DoValidation passes whenever FwbData is set, and a failure is reported at Error level with the
 * resource message.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill.Fwb
{
    /// <summary>
    /// AirWaybillAddress rule used for verifyting if FwbData is specified.
    /// </summary>
    public class AirWaybillAddressFwbDataIsMandatoryRule : OnDemandValidationRuleBase<IAirWaybillAddress>
    {
        /// <summary>
        /// Send is the single validation type yielded, so the rule is not evaluated for other
        /// validation types that filter on this list.
        /// </summary>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Send;
            }
        }

        public override ValidationLevel ValidationLevel { get { return ValidationLevel.Error; } }

        public override string ErrorMessage
        {
            get { return Resources.AirWaybillAddressFwbDataIsMandatoryRuleMessage; }
        }

        public override bool DoValidation(IAirWaybillAddress objectToValidate, IValidationContext context)
        {
            // Only a null check: an FwbData object whose fields are all empty still passes.
            return objectToValidate.FwbData != null;
        }
    }
}
