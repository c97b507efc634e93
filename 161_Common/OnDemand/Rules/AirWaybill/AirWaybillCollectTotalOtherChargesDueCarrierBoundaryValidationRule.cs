/*
 * Range-checks the collect total other charges due carrier amount of an air waybill's charges,
 * reporting failures as errors with a resource message during Edit and Commit validation.
 * DoValidation treats a missing charges object or an unset amount as valid, so only an entered
 * amount is checked, and that amount must be above zero and no more than 999,999,999.99.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    /// <summary>
    /// Collect Total Other Charges Due Carrier boundary value must be greater than 0.00 
    /// and less than or equal to 999,999,999.99.
    /// </summary>
    public class AirWaybillCollectTotalOtherChargesDueCarrierBoundaryValidationRule : OnDemandValidationRuleBase<ICharges>
    {
        #region Overrides

        /// <summary>
        /// Only Edit and Commit are yielded here; Send is not among them.
        /// </summary>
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
            get { return Resources.AirWaybillCollectTotalOtherChargesDueCarrierBoundaryValidationRuleMessage; }
        }

        public override bool DoValidation(ICharges objectToValidate, IValidationContext context)
        {
            // The amount is optional, so a null object or a null amount passes before any bound is
            // tested.
            if (objectToValidate == null || objectToValidate.CollectTotalOtherChargesDueCarrier == null)
            {
                return true;
            }

            // The lower bound is exclusive, so 0.00 fails as well as negatives such as -5.00.
            if (objectToValidate.CollectTotalOtherChargesDueCarrier.Value <= decimal.Zero)
            {
                return false;
            }

            // The upper bound is inclusive, so 999999999.99 passes and 1000000000.00 fails.
            return (objectToValidate.CollectTotalOtherChargesDueCarrier.Value <= 999999999.99m);
        }

        #endregion
    }
}
