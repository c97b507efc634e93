/*
 * Requires a stock removal's sale-in-warehouse value and its currency to be either both set or
 * both empty. The check runs at edit, commit and send. It reports a fixed English message rather
 * than a resource string.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;


namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CustomsWarehouse
{
    public class StockRemovalWarehouseValueAndCurrencyShouldBeMutuallyInclusiveRule : OnDemandValidationRuleBase<IStockRemoval>
    {
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
                yield return ValidationType.Send;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            get { return "Both sale in warehouse value and currency must be completed or empty"; }
        }

        public override bool DoValidation(IStockRemoval objectToValidate, IValidationContext context)
        {
            // This branch is reached only when at least one of the two fields is set. When both
            // are null, the rule passes below.
            if (objectToValidate.WarehouseValueCurrency != null || objectToValidate.WarehouseValue != null)
            {
                // If the currency is set, the rule passes only when the value is also set.
                // Otherwise only the value is set, which fails.
                if (objectToValidate.WarehouseValueCurrency != null)
                {
                    return objectToValidate.WarehouseValue != null;
                }
                return false;
            }
            return true;
        }
    }
}
