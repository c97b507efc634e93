/*
 * Checks at commit time that the value a stock record item brings into the warehouse is positive,
 * and reports an Error-level message from resources otherwise.
 */
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CustomsWarehouse
{
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
    using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

    public class StockRecordItemValueIntoWarehouseValidationRule : OnDemandValidationRuleBase<IStockRecordItem>
    {
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Commit;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get
            {
                return ValidationLevel.Error;
            }
        }

        public override string ErrorMessage
        {
            get
            {
                return Resources.StockRecordItemValueIntoWarehouseValidationRuleErrorMessage;
            }
        }

        public override bool DoValidation(IStockRecordItem objectToValidate, IValidationContext context)
        {
            // The test is strictly greater than zero, so a value of 0 fails, as does any negative
            // amount, while any positive value passes. The item is dereferenced directly, so it
            // must not be null.
            return objectToValidate.ValueIntoWarehouse > 0;
        }
    }
}
