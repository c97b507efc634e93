/*
 * Validation rule that fails a stock record item whose ValueRemaining has gone below zero,
 * reported as an Error during Edit, Commit and Send validation.
 */
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CustomsWarehouse
{
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
    using Properties;

    public class StockRecordItemValueRemainingCannotBeLessThanZeroValidationRule
        : OnDemandValidationRuleBase<IStockRecordItem>
    {
        /// <summary>
        /// Gets a list of validation type that is supported by this validation rule.
        /// </summary>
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
            get { return Resources.StockRecordItemValueRemainingCannotBeLessThanZeroValidationRuleErrorMessage; }
        }

        public override bool DoValidation(IStockRecordItem objectToValidate, IValidationContext context)
        {
            // Zero is allowed, so a record with no value left passes; only a strictly negative
            // amount such as -0.01 fails. The context argument is not read.
            return objectToValidate.ValueRemaining >= decimal.Zero;
        }
    }
}
