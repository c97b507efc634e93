/*
 * Validates a stock record by handing the work to each of its stock items. Validate walks
 * record.StockItems and forwards every error that each item's own Validate yields, passing the
 * same context and rule state bag through. The rule is reported at commit time only, at the System
 * level, with an empty message. Its typed DoValidation check never fails.
 */
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CustomsWarehouse
{
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
    using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

    public class RunStockItemRules : OnDemandValidationRuleBase<IStockRecord>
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
                return ValidationLevel.System;
            }
        }

        public override string ErrorMessage
        {
            get
            {
                return string.Empty;
            }
        }

        public override bool DoValidation(IStockRecord objectToValidate, IValidationContext context)
        {
            return true;
        }

        public override IEnumerable<IValidationError> Validate(
            object objectToValidate,
            IValidationContext context,
            Dictionary<string, object> ruleStateBag)
        {
            // Input that is null or not an IStockRecord produces no errors. Because this is an
            // iterator, nothing runs until the caller enumerates the result.
            if (objectToValidate is IStockRecord)
            {
                var record = (IStockRecord)objectToValidate;
                foreach (var stockRecordItem in record.StockItems)
                {
                    // The explicit cast throws InvalidCastException for any item that does not
                    // implement ISequoiaEntity.
                    foreach (var validationError in ((ISequoiaEntity)stockRecordItem).Validate(context, ruleStateBag))
                    {
                        yield return validationError;
                    }
                }
            }
        }
    }
}
