/*
 * Validation rule for a stock removal that fails when the removal would use up the linked stock
 * item's remaining quantity but leave some gross mass behind. It takes the same early exits as the
 * cannot-be-zero gross mass rule above and differs only in the final comparison. For a removal
 * that fits within both the remaining quantity and the remaining mass, the two rules together
 * require the mass to reach zero exactly when the quantity does.
 */
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CustomsWarehouse
{
    using System;
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
    using Properties;

    /// <summary>
    /// Validates the gross mass remaining should be zero if there is no quantity left after the removal
    /// </summary>
    public class StockRemovalItemGrossMassRemainingMustBeZeroIfThereIsNoQuantityAvailableToRemoveRule : OnDemandValidationRuleBase<IStockRemoval>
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
            get { return Resources.StockRemovalItemGrossMassRemainingMustBeZeroIfThereIsNoQuantityAvailableToRemoveRuleMessage; }
        }

        public override bool DoValidation(IStockRemoval objectToValidate, IValidationContext context)
        {
            // As in the other removal rules, only removals with an empty Id are judged.
            if (objectToValidate.Id != Guid.Empty)
            {
                return true;
            }

            if (objectToValidate.StockItem == null
                || (!objectToValidate.StockItem.ItemGrossMassRemaining.HasValue || !objectToValidate.GrossMass.HasValue))
            {
                return true;
            }

            // Over-heavy removals are left alone, which also keeps massRemainingAfterRemoval below
            // at zero or above.
            if (objectToValidate.GrossMass > objectToValidate.StockItem.ItemGrossMassRemaining)
            {
                return true;
            }

            decimal massRemainingAfterRemoval = objectToValidate.StockItem.ItemGrossMassRemaining.Value - objectToValidate.GrossMass.Value;

            // If any quantity is left after the removal, some mass may stay, so this rule has
            // nothing to require.
            if (objectToValidate.StockItem.QuantityRemaining - objectToValidate.Quantity > 0)
            {
                return true;
            }

            // Example: with 8 units and 10 kg remaining, removing 8 units and 10 kg passes.
            // Removing 8 units and 9 kg leaves 1 kg and fails. A removal of more units than remain
            // also reaches this check.
            if (massRemainingAfterRemoval == 0)
            {
                return true;
            }
            return false;
        }
    }
}
