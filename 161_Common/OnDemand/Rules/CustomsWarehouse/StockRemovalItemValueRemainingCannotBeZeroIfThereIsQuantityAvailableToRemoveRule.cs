/*
 * Validation rule for a stock removal that fails when taking its Value would leave the linked
 * stock item with no value while some quantity would still remain. It mirrors the gross mass rule
 * above but reads the stock item's ValueRemaining. Its only early pass before the comparisons is
 * for a missing stock item.
 */
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CustomsWarehouse
{
    using System;
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
    using Properties;

    /// <summary>
    /// Validates the value remaining should not be empty(zero) if there is any quantity available to remove
    /// </summary>
    public class StockRemovalItemValueRemainingCannotBeZeroIfThereIsQuantityAvailableToRemoveRule : OnDemandValidationRuleBase<IStockRemoval>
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
            get { return Resources.StockRemovalItemValueRemainingCannotBeZeroIfThereIsQuantityAvailableToRemoveRuleMessage; }
        }

        public override bool DoValidation(IStockRemoval objectToValidate, IValidationContext context)
        {
            // Removals with a non-empty Id pass at once; only those whose Id is Guid.Empty are
            // judged.
            if (objectToValidate.Id != Guid.Empty)
            {
                return true;
            }

            if (objectToValidate.StockItem == null)
            {
                return true;
            }

            // A removal worth more than the value remaining passes here; this rule only judges
            // removals that fit within the remaining value.
            if (objectToValidate.Value > objectToValidate.StockItem.ValueRemaining)
            {
                return true;
            }

            var valueRemainingAfterRemoval = objectToValidate.StockItem.ValueRemaining - objectToValidate.Value;

            // Removing the entire remaining quantity makes zero value left acceptable, so the rule
            // stops here.
            if (objectToValidate.StockItem.QuantityRemaining - objectToValidate.Quantity == 0)
            {
                return true;
            }
            
                // Example: value remaining is 100 and the removal takes value 100 with 2 of 5
                // units, leaving 0 with 3 units, so the rule fails. A removal value of 60 leaves
                // 40 and passes.
                if (valueRemainingAfterRemoval <= 0)
                {
                    return false;
                }
            return true;
        }
    }
}
