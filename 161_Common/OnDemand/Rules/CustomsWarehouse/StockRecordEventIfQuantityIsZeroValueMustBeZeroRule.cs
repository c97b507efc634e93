/*
 * Error rule checked on commit, edit and send for stock record events whose type code is "SA": a
 * zero quantity must come with a zero value. Other event types pass, as do events with a missing
 * or negative quantity or value, so only non-negative pairs are judged.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CustomsWarehouse
{
    public class StockRecordEventIfQuantityIsZeroValueMustBeZeroRule : OnDemandValidationRuleBase<IStockRecordEvent>
    {
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Commit;
                yield return ValidationType.Edit;
                yield return ValidationType.Send;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            get { return Resources.StockRecordEventIfQuantityIsZeroValueMustBeZeroRuleMessage; }
        }

        public override bool DoValidation(IStockRecordEvent objectToValidate, IValidationContext context)
        {
            // The match ignores case, so "sa" also applies. Code is read straight from the lookup,
            // so both the lookup and its Code must be set.
            if (!objectToValidate.StockRecordEventTypeLookup.Code.Equals("SA", StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            if (!objectToValidate.Quantity.HasValue || objectToValidate.Quantity < 0 ||
                !objectToValidate.Value.HasValue || objectToValidate.Value < 0)
            {
                return true;
            }

            // A positive quantity passes whatever the value, so quantity 3 with value 0 returns
            // true.
            if (objectToValidate.Quantity > 0)
            {
                return true;
            }

            // Only a quantity of exactly 0 gets here. Quantity 0 with value 5 returns false, while
            // quantity 0 with value 0 returns true.
            if (objectToValidate.Value != 0)
            {
                return false;
            }

            if (objectToValidate.Value.HasValue)
            {
                return true;
            }

            return false;
        }
    }
}
