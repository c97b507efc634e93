using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    /// <summary>
    /// Rule to validate whether the amount within an other charge winthin an outbound master Air Waybill is larger than zero.
    /// </summary>
    public class MasterAirWaybillOtherChargeAmountLowerBoundaryRule : OnDemandValidationRuleBase<IOtherCharge>
    {
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;

                yield return ValidationType.Commit;
            }
        }

        public override ValidationLevel ValidationLevel { get { return ValidationLevel.Error; } }

        public override string ErrorMessage
        {
            get { return Resources.MasterAirWaybillOtherChargeAmountLowerBoundaryRuleMessage; }
        }

        public override bool DoValidation(IOtherCharge objectToValidate, IValidationContext context)
        {
            // If the due code is not provided, no validation is to be performed.
            if (string.IsNullOrEmpty(objectToValidate.Due))
                return true;

            var awbHeader = (IAirWaybillHeader)RuleStateBag[typeof(IAirWaybillHeader).Name];

            // For now, this validation should only be applied in case of an (outbound) Master Air Waybill
            // that still has to be fully transmitted.
            if (awbHeader.AirWaybillType != Domain.Enum.AirWaybillType.Master || !awbHeader.SendFwbMessage)
                return true;

            if (!objectToValidate.Amount.HasValue)
                return false;

            return objectToValidate.Amount.Value > decimal.Zero;
        }
    }
}
