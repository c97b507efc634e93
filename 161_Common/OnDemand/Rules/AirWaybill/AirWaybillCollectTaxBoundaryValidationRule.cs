/*
 * Bounds the collect tax on an air waybill's charges during edit and commit. When set, the tax
 * must be above zero and at most 999,999,999.99. A missing charges object or an unset tax passes.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    public class AirWaybillCollectTaxBoundaryValidationRule : OnDemandValidationRuleBase<ICharges>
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
            get { return Resources.AirWaybillCollectTaxBoundaryValidationRuleMessage; }
        }

        public override bool DoValidation(ICharges objectToValidate, IValidationContext context)
        {
            if(objectToValidate == null || !objectToValidate.CollectTax.HasValue)
            {
                return true;
            }

            // Zero and negative amounts are out of range, so 0 fails but 0.01 passes.
            if (objectToValidate.CollectTax.Value <= 0)
            {
                return false;
            }

            // The upper bound is inclusive: 999999999.99 passes and 1000000000.00 fails.
            return objectToValidate.CollectTax.Value <= 999999999.99m;
        }
    }
}
