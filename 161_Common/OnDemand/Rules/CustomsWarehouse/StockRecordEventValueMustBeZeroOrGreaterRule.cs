/*
 * Rejects a stock record event whose value is negative, as an error with the resource message at
 * Edit, Commit and Send. A missing value passes, so only a present value below zero fails.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CustomsWarehouse
{
    public class StockRecordEventValueMustBeZeroOrGreaterRule : OnDemandValidationRuleBase<IStockRecordEvent>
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
            get { return Resources.StockRecordEventValueMustBeZeroOrGreaterRuleMessage; }
        }

        public override bool DoValidation(IStockRecordEvent objectToValidate, IValidationContext context)
        {
            // A null Value passes. With a value, 0 and 12 pass and -0.5 fails.
            return !objectToValidate.Value.HasValue || objectToValidate.Value >= 0;
        }
    }
}
