/*
 * Applies bounds to CollectTotalOtherChargesDueAgent on an air waybill's charges during edit and
 * commit. A missing charges object or an unset amount passes. Otherwise the amount must be above
 * zero and no more than 999,999,999.99.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    public class AirWaybillCollectTotalOtherChargesDueAgentBoundaryValidationRule : OnDemandValidationRuleBase<ICharges>
    {
        public override IEnumerable<ValidationType> ValidationTypes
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
            get { return Resources.AirWaybillCollectTotalOtherChargesDueAgentBoundaryValidationRuleMessage; }
        }

        public override bool DoValidation(ICharges objectToValidate, IValidationContext context)
        {
            // Leaving the amount unset is allowed; only a value that is actually entered is
            // bounded.
            if (objectToValidate == null || !objectToValidate.CollectTotalOtherChargesDueAgent.HasValue)
            {
                return true;
            }

            // Zero and negative amounts fail. Any positive amount, such as 0.01, goes on to the
            // upper check.
            if (objectToValidate.CollectTotalOtherChargesDueAgent.Value <= 0)
            {
                return false;
            }

            // The upper bound is inclusive: 999999999.99 passes, while 999999999.991 fails.
            return objectToValidate.CollectTotalOtherChargesDueAgent.Value <= 999999999.99m;
        }
    }
}
