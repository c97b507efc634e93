/*
 * Caps an other charge's per-kilogram amount at 999.99, reporting an error during edit and commit
 * validation when the amount is higher; an unset amount is not checked.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
	/// <summary>
	/// AirWaybill rule that validates that the other charge per kilo value does not exceed boundaries
	/// </summary>
    public class AirWaybillOtherChargePerKiloBoundaryRule : OnDemandValidationRuleBase<CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill.IOtherCharge>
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
            get { return CYRETIX.Sequoia.Common.Domain.Validation.Properties.Resources.AirWaybillOtherChargePerKiloBoundaryRuleMessage; }
        }

        public override bool DoValidation(CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill.IOtherCharge objectToValidate, IValidationContext context)
        {
            // A charge with no per-kilogram amount has nothing to bound and passes.
            if (!objectToValidate.PerKilogram.HasValue)
            {
                return true;
            }

            // The bound is inclusive and applies only above: 999.99 passes and 1000.00 fails,
            // while zero or a negative amount passes.
            return objectToValidate.PerKilogram.Value <= 999.99m;
        }
    }
}
